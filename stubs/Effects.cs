// Stand-in for the game engine's effects (ParticleSystem, Animation): nothing is drawn; a particle
// system keeps whether it emits and an animation the last clip it was told to play.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        bool emitting;

        public EmissionModule emission => new EmissionModule(this);

        /// <summary>A handle: setting enabled writes through to its system.</summary>
        public struct EmissionModule
        {
            readonly ParticleSystem system;

            internal EmissionModule(ParticleSystem system)
            {
                this.system = system;
            }

            public bool enabled
            {
                get => system.emitting;
                set => system.emitting = value;
            }
        }
    }

    public class Animation : Behaviour
    {
        public string lastClip;

        public void Play(string animation)
        {
            lastClip = animation;
        }
    }
}
