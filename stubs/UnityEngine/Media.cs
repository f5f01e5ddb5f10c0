// A stand-in for the Unity engine (its 4.x API), not the engine: sound, animation, particles, lights,
// meshes, sprites and the camera. Nothing is drawn; they keep the values set on them, and the
// speaker is standard output, one line a sound.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
		public float length { get; private set; }

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool _3D, bool stream)
		{
			return new AudioClip { name = name, length = (float)lengthSamples / frequency };
		}
	}

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public float pitch = 1;

		/// <summary>Writes one line naming the object that sounds.</summary>
		public void Play()
		{
			System.Console.WriteLine(Time.time.ToString("0.00", CultureInfo.InvariantCulture) + " sound: " + name);
		}

		public void PlayOneShot(AudioClip clip)
		{
			Play();
		}

		public void PlayDelayed(float delay)
		{
			Engine.StartCoroutine(Delayed(delay), this);
		}

		IEnumerator Delayed(float delay)
		{
			yield return new WaitForSeconds(delay);
			Play();
		}
	}

	public enum AnimationBlendMode { Blend, Additive }

	public sealed class AnimationState
	{
		public bool enabled;
		public float weight;
		public float normalizedTime;
		public float normalizedSpeed = 1;
		public float speed = 1;
		public int layer;
		public AnimationBlendMode blendMode;

		internal AnimationState Copy()
		{
			return (AnimationState)MemberwiseClone();
		}
	}

	/// <summary>Its states are made on first use by name; fades are not timed.</summary>
	public sealed class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name]
		{
			get
			{
				if (!states.TryGetValue(name, out var state))
					states[name] = state = new AnimationState();
				return state;
			}
		}

		public void Play(string name) { Mark(name, 1); }
		public void CrossFade(string name, float fadeLength) { Mark(name, 1); }
		public void Blend(string name, float targetWeight, float fadeLength) { Mark(name, targetWeight); }
		public void Stop(string name) { this[name].enabled = false; }

		void Mark(string name, float weight)
		{
			this[name].enabled = true;
			this[name].weight = weight;
		}

		internal override Component Clone()
		{
			var copy = (Animation)base.Clone();
			copy.states = new Dictionary<string, AnimationState>();
			foreach (var pair in states)
				copy.states[pair.Key] = pair.Value.Copy();
			return copy;
		}
	}

	public sealed class ParticleSystem : Component
	{
		public float emissionRate;
	}

	public sealed class Light : Behaviour
	{
		public float intensity = 1;
	}

	public sealed class Mesh : Object
	{
		public Vector3[] vertices = new Vector3[0];
		public int[] triangles = new int[0];
		public Vector4[] tangents = new Vector4[0];
	}

	public sealed class MeshFilter : Component
	{
		public Mesh mesh;
	}

	public sealed class SpriteRenderer : Component
	{
		public bool enabled = true;
	}

	/// <summary>Orthographic: orthographicSize is half the height of the view in world units.</summary>
	public sealed class Camera : Behaviour
	{
		public float orthographicSize = 5;

		/// <summary>The enabled camera on an active object tagged "MainCamera".</summary>
		public static Camera main
		{
			get
			{
				foreach (var o in Engine.objects)
					if (o.tag == "MainCamera" && o.activeInHierarchy && o.GetComponent<Camera>() is Camera camera && camera.enabled)
						return camera;
				return null;
			}
		}

		/// <summary>From the world point under the screen point, at the camera's z, along +z.</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			var unit = 2 * orthographicSize / Screen.height;
			var centre = transform.position;
			return new Ray(new Vector3(centre.x + (position.x - Screen.width / 2f) * unit, centre.y + (position.y - Screen.height / 2f) * unit, centre.z), Vector3.forward);
		}
	}
}
