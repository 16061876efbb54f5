using UnityEngine;
using System;

namespace DigitalRuby.PyroParticles
{
    /// <summary>
    /// A range of floats
    /// </summary>
    [Serializable]
    public struct RangeOfFloats
    {
        /// <summary>
        /// Minimum value
        /// </summary>
        public float Minimum;

        /// <summary>
        /// Maximum value
        /// </summary>
        public float Maximum;
    }
}
