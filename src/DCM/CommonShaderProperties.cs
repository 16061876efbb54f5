/*
 * Serializable names of common Unity shader properties, with Other for anything else.
 */
using System;

namespace DCM
{
    [Serializable]
    public enum CommonShaderProperties
    {
        _MainTex,
        _BumpMap,
        _Cube,
        _DecalTex,
        _Detail,
        _ParallaxMap,
        Other
    }
}
