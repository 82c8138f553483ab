// Stand-in for the Unity engine (not this project's code): the engine components and assets the
// scripts touch. They hold their state; nothing is drawn or heard.
using System;
using System.Reflection;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool isTrigger;
		public bool enabled = true;
	}

	public class BoxCollider : Collider { }

	public class Collision
	{
		public GameObject gameObject;
	}

	/// <summary>Moves its object by velocity every frame.</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public class ParticleEmitter : Component
	{
		public bool emit;
	}

	public class MeshRenderer : Component
	{
		public bool enabled = true;
		Material[] list;
		public Material[] materials { get { return list ?? (list = new[] { new Material(), new Material() }); } set { list = value; } }
	}

	public class Shader : Object { }

	public class Material : Object
	{
		Shader shaderAsset;
		public Shader shader { get { return shaderAsset ?? (shaderAsset = new Shader { name = name }); } set { shaderAsset = value; } }
	}

	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class AudioClip : Object { }

	public class AudioListener : Behaviour { }

	/// <summary>Keeps what it would play: the clip, loop, mute, playing and the last one-shot.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop, mute;
		public bool isPlaying { get; private set; }
		public AudioClip lastOneShot { get; private set; }
		public void Play() { isPlaying = clip != null; }
		public void Pause() { isPlaying = false; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip shot) { lastOneShot = shot; }
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class AndroidJavaException : Exception
	{
		public AndroidJavaException(string message) : base(message) { }
	}

	/// <summary>The JNI bridge: a call reaches the public method of that name on the Java object stand-in.</summary>
	public class AndroidJavaObject
	{
		protected object target;

		public AndroidJavaObject(object target) { this.target = target; }

		public void Call(string methodName, params object[] args)
		{
			var method = target == null ? null : target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public);
			if (method == null || method.GetParameters().Length != args.Length)
				throw new AndroidJavaException("java.lang.NoSuchMethodError: no method " + methodName);
			method.Invoke(target, args);
		}

		public T GetStatic<T>(string fieldName)
		{
			var field = target.GetType().GetProperty(fieldName, BindingFlags.Static | BindingFlags.Public);
			if (field == null) throw new AndroidJavaException("java.lang.NoSuchFieldError: no field " + fieldName);
			return (T)(object)new AndroidJavaObject(field.GetValue(null));
		}
	}

	/// <summary>A Java class by name; "com.unity3d.player.UnityPlayer" holds the running activity.</summary>
	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className == "com.unity3d.player.UnityPlayer" ? new UnityPlayer() : null) { }
	}

	/// <summary>The Java class UnityPlayer: its static field currentActivity is the game's activity.</summary>
	public class UnityPlayer
	{
		public static object currentActivity { get { return UnityPlayerActivity.current; } }
	}
}

namespace UnityEngine.Audio
{
	public class AudioMixer : UnityEngine.Object { }
}
