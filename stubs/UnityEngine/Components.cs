// Stand-in for the Unity engine's audio, animation and 2D physics components (UnityEngine).
// There is no sound device and no clip data: audio plays nothing and an animation clip lasts a
// fixed 1 s of game time. A Rigidbody2D falls under gravity each fixed step.
namespace UnityEngine
{
	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public float pitch = 1f;

		public void Play()
		{
		}

		public void PlayOneShot(AudioClip clip)
		{
		}
	}

	public class Animation : Behaviour
	{
		public const float ClipLength = 1f;
		float endTime = -1f;

		public bool isPlaying
		{
			get { return Time.time < endTime; }
		}

		public bool Play(string animation)
		{
			endTime = Time.time + ClipLength;
			return true;
		}
	}

	public class Rigidbody2D : Component
	{
		public const float Gravity = -9.81f;

		public Vector2 velocity;
		public float angularVelocity;
		public float gravityScale = 1f;

		internal void Step(float dt)
		{
			velocity.y += Gravity * gravityScale * dt;
			transform.position = transform.position + (Vector3)velocity * dt;
		}
	}

	public class Collider2D : Behaviour
	{
		public Bounds bounds;
	}
}
