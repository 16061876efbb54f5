using UnityEngine;
using System;

namespace DigitalRuby.PyroParticles
{
    /// <summary>
    /// A range of integers
    /// </summary>
    [Serializable]
    public struct RangeOfIntegers
    {
        /// <summary>
        /// Minimum value
        /// </summary>
        public int Minimum;

        /// <summary>
        /// Maximum value
        /// </summary>
        public int Maximum;
    }
}
