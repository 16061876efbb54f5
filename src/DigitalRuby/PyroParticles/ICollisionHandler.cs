using UnityEngine;

namespace DigitalRuby.PyroParticles
{
    /// <summary>
    /// Interface for a class that handles collisions
    /// </summary>
    public interface ICollisionHandler
    {
        /// <summary>
        /// Handle collision for an object
        /// </summary>
        /// <param name="obj">Game object</param>
        /// <param name="c">Collision</param>
        void HandleCollision(GameObject obj, Collision c);
    }
}
