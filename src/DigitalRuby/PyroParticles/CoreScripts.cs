using System;
using UnityEngine;

namespace DigitalRuby.PyroParticles
{
    /// <summary>
    /// Attach to fire projectile to be notified when it hits something
    /// </summary>
    /// <param name="script">Script</param>
    /// <param name="pos">Position the fire projectile hit something</param>
    public delegate void FireProjectileCollisionDelegate(FireProjectileScript script, Vector3 pos);

    /// <summary>
    /// Attach to meteor swarm to be notified when any meteor hits something
    /// </summary>
    /// <param name="script">Script</param>
    /// <param name="meteor">Meteor that hit</param>
    public delegate void MeteorSwarmCollisionDelegate(MeteorSwarmScript script, GameObject meteor);

    /// <summary>
    /// Interface for receieving collision information
    /// </summary>
    public interface ICollisionHandler
    {
        /// <summary>
        /// Handle a collision
        /// </summary>
        /// <param name="obj">GameObject owning the handler</param>
        /// <param name="c">Collision</param>
        void HandleCollision(GameObject obj, Collision c);
    }

    /// <summary>
    /// Range of floats (inclusive minimum and maximum)
    /// </summary>
    [Serializable]
    public struct RangeOfFloats
    {
        /// <summary>
        /// Inclusive minimum value
        /// </summary>
        public float Minimum;

        /// <summary>
        /// Inclusive maximum value
        /// </summary>
        public float Maximum;
    }

    /// <summary>
    /// Range of integers (inclusive minimum and maximum)
    /// </summary>
    [Serializable]
    public struct RangeOfIntegers
    {
        /// <summary>
        /// Inclusive minimum value
        /// </summary>
        public int Minimum;

        /// <summary>
        /// Inclusive maximum value
        /// </summary>
        public int Maximum;
    }
}
