// A stand-in for the Unity engine: bodies, contacts, sound and vectors. No collision detection: the host says which contacts happen.
namespace UnityEngine
{
	/// <summary>
	/// Unlike Unity's, this body has no gravity and moves only by the forces added to it.
	/// </summary>
	public class Rigidbody2D : Component
	{
		public float mass = 1;
		Vector2 velocity;

		public void AddForce(Vector2 force)
		{
			velocity.x += force.x / mass * Time.deltaTime;
			velocity.y += force.y / mass * Time.deltaTime;
		}

		internal override void Step(float seconds) => transform.Translate(velocity.x * seconds, velocity.y * seconds, 0);
	}

	public class Rigidbody : Component
	{
		public bool useGravity = true;
		Vector3 velocity;

		/// <summary>
		/// No mass is used here, while Unity's default force mode divides the force by the body's
		/// mass.
		/// </summary>
		public void AddForce(float x, float y, float z)
		{
			velocity.x += x * Time.deltaTime;
			velocity.y += y * Time.deltaTime;
			velocity.z += z * Time.deltaTime;
		}

		internal override void Step(float seconds)
		{
			if (useGravity)
				velocity.y -= 9.81f * seconds;
			transform.Translate(velocity.x * seconds, velocity.y * seconds, velocity.z * seconds);
		}
	}

	public class Collider : Component { }

	public class Collider2D : Component { }

	public class Collision
	{
		public GameObject gameObject;

		public Collision(GameObject other) => gameObject = other;
	}

	public class Collision2D
	{
		public GameObject gameObject;

		public Collision2D(GameObject other) => gameObject = other;
	}

	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip) => System.Console.WriteLine("[audio] " + clip.name);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static float Distance(Vector2 a, Vector2 b) => (float)System.Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));

		public static Vector2 MoveTowards(Vector2 current, Vector2 target, float maxDistanceDelta)
		{
			float distance = Distance(current, target);
			if (distance <= maxDistanceDelta)
				return target;
			return new Vector2(current.x + (target.x - current.x) / distance * maxDistanceDelta, current.y + (target.y - current.y) / distance * maxDistanceDelta);
		}

		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);

		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
	}

	public struct Quaternion { }
}
