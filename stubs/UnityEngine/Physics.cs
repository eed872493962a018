// Stand-in for the Unity engine's audio and 2D physics: a sound is only logged, and a body
// moves under its forces and gravity, with no collisions.
namespace UnityEngine
{
    /// <summary>Placeholder sound: a clip that only has a name.</summary>
    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public AudioClip clip;

        public void Play()
        {
            Engine.Log("sound " + clip?.name);
        }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            Engine.Log("sound " + clip?.name);
        }
    }

    public class PhysicsMaterial2D : Object
    {
        public float bounciness;
    }

    public class Collider2D : Component
    {
        public PhysicsMaterial2D sharedMaterial;
    }

    /// <summary>A body of mass 1.</summary>
    public class Rigidbody2D : Component
    {
        public float gravityScale = 1;
        Vector2 velocity;

        /// <summary>A force acting over one step.</summary>
        public void AddForce(Vector2 force)
        {
            velocity.x += force.x * Time.deltaTime;
            velocity.y += force.y * Time.deltaTime;
        }

        internal void Step()
        {
            velocity.y -= 9.81f * gravityScale * Time.deltaTime;
            transform.position = transform.position + new Vector3(velocity.x * Time.deltaTime, velocity.y * Time.deltaTime, 0);
        }
    }
}
