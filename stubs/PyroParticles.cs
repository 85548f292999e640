// Stand-in for Pyro Particles' FireProjectileScript and MeteorSwarmScript: only their delegates
// name them, so they are empty.
using UnityEngine;

namespace DigitalRuby.PyroParticles
{
    public class FireProjectileScript : MonoBehaviour
    {
    }

    public class MeteorSwarmScript : MonoBehaviour
    {
    }
}
