// Stand-in for Unity's built-in components and assets (physics, animation, audio, rendering), which are not
// rebuilt here: each keeps the state the game's scripts set and read, and nothing is drawn or heard.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum Space { World, Self }
	public enum WrapMode { Default = 0, Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }
	public enum KeyCode { Escape = 27 }
	public enum ScreenOrientation { Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, LandscapeRight = 4 }

	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0,
		FreezePositionX = 2,
		FreezePositionY = 4,
		FreezePositionZ = 8,
		FreezeRotationX = 16,
		FreezeRotationY = 32,
		FreezeRotationZ = 64,
		FreezeRotation = 112,
	}

	/// <summary>A sphere of radius about the object, the stand-in's own shape for ray tests.</summary>
	public class Collider : Component
	{
		public float radius = 0.5f;

		internal virtual Vector3 Centre { get { return transform.position; } }
		internal virtual float Reach { get { return radius; } }

		/// <summary>Distance along the ray to where it enters, or -1 if it misses or starts inside.</summary>
		internal float Cast(Vector3 origin, Vector3 direction)
		{
			Vector3 o = origin - Centre;
			float b = Vector3.Dot(o, direction), c = Vector3.Dot(o, o) - Reach * Reach, d = b * b - c;
			if (c <= 0 || d < 0)
				return -1;
			float t = -b - (float)Math.Sqrt(d);
			return t >= 0 ? t : -1;
		}
	}

	/// <summary>Its ray-test shape is the sphere about center that holds the capsule.</summary>
	public class CapsuleCollider : Collider
	{
		public Vector3 center;
		public float height = 2f;
		public int direction = 1;

		internal override Vector3 Centre { get { return transform.position + transform.rotation * center; } }
		internal override float Reach { get { return Math.Max(radius, height / 2); } }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	public static class Physics
	{
		/// <summary>The nearest active collider that the ray enters.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit { distance = float.PositiveInfinity };
			Vector3 dir = direction.normalized;
			foreach (var c in Engine.Live<Collider>())
			{
				float t = c.Cast(origin, dir);
				if (t >= 0 && t < hitInfo.distance)
					hitInfo = new RaycastHit { collider = c, distance = t };
			}
			return hitInfo.collider != null;
		}
	}

	public class Rigidbody : Component
	{
		public bool useGravity = true;
		public Vector3 velocity;
		public RigidbodyConstraints constraints;

		public Vector3 position { get { return transform.position; } set { transform.position = value; } }

		public void MovePosition(Vector3 p)
		{
			transform.position = p;
		}

		/// <summary>A force over one physics step of 0.02 s.</summary>
		public void AddForce(Vector3 force)
		{
			velocity = velocity + force * 0.02f;
		}
	}

	public class AnimationClip : Object
	{
		public float length = 1;
	}

	public class AnimationState
	{
		public string name;
		public WrapMode wrapMode;
		public int layer;
		public float length = 1;
	}

	/// <summary>Keeps which clip plays; a clip's state is made when a script first asks for it.</summary>
	public class Animation : Behaviour
	{
		public WrapMode wrapMode;
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		string playing;

		public AnimationState this[string name]
		{
			get
			{
				AnimationState s;
				if (!states.TryGetValue(name, out s))
					states[name] = s = new AnimationState { name = name, wrapMode = wrapMode };
				return s;
			}
		}

		public bool Play(string animation)
		{
			playing = animation;
			return true;
		}

		public void CrossFade(string animation)
		{
			Play(animation);
		}

		public void Stop(string name)
		{
			if (playing == name)
				playing = null;
		}

		public bool IsPlaying(string name)
		{
			return playing == name;
		}
	}

	public class Animator : Behaviour { }

	public class AudioClip : Object
	{
		public float length = 1;
	}

	/// <summary>Plays nothing: it remembers that it was asked to.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public float minDistance = 1;
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}

		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			isPlaying = true;
		}
	}

	public class Material : Object { }

	public class Texture : Object
	{
		public int width;
	}

	public class Sprite : Object { }

	public class Renderer : Component
	{
		public Material material;
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class Canvas : Behaviour { }

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		/// <summary>The first active camera tagged MainCamera.</summary>
		public static Camera main { get { return Engine.Live<Camera>().FirstOrDefault(c => c.enabled && c.tag == "MainCamera"); } }

		/// <summary>A perspective projection of the point, in pixels from the bottom left, with z its depth.</summary>
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float f = Screen.height / 2f / (float)Math.Tan(fieldOfView * Math.PI / 360);
			return new Vector3(Screen.width / 2f + l.x * f / l.z, Screen.height / 2f + l.y * f / l.z, l.z);
		}
	}
}
