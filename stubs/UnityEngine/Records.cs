// Stand-in for the Unity engine (not Unity's code): plain records where Unity would play sound,
// animate or render, and the attributes and enums the scripts name.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float pitch = 1f;
		public bool loop;
		public bool isPlaying;
		public AudioClip lastOneShot;

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip) { lastOneShot = clip; }
	}

	public class Animation : Behaviour
	{
		// The clip playing, "" for the default clip, null when stopped.
		public string playing;

		public bool isPlaying { get { return playing != null; } }
		public void Play() { playing = ""; }
		/// <summary>
		/// Any name is recorded as playing here, while Unity's Animation.Play starts only a clip
		/// the component holds and returns false otherwise.
		/// </summary>
		public void Play(string animation) { playing = animation; }
		public void Stop() { playing = null; }
	}

	public class Animator : Behaviour { }

	public class Renderer : Component
	{
		public bool enabled = true;
		public int sortingOrder;
	}

	public class MeshRenderer : Renderer { }

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class Sprite : Object { }

	public class TextMesh : Component
	{
		public string text;
	}

	public class Texture : Object { }

	public class RenderTexture : Texture { }

	public class Shader : Object
	{
		/// <summary>
		/// True unless a caller sets it, where Unity's isSupported reports whether the shader runs
		/// on the graphics hardware.
		/// </summary>
		public bool isSupported = true;
	}

	public class Material : Object
	{
		public Shader shader;
		Dictionary<string, object> properties = new Dictionary<string, object>();

		public Material(Shader shader) { this.shader = shader; }

		public void SetTexture(string propertyName, Texture texture) { properties[propertyName] = texture; }
		public void SetFloat(string propertyName, float value) { properties[propertyName] = value; }
		public Texture GetTexture(string propertyName) { return (Texture)properties[propertyName]; }
		public float GetFloat(string propertyName) { return (float)properties[propertyName]; }
	}

	// Keeps the last blit in place of drawing it.
	public static class Graphics
	{
		public static Texture lastSource;
		public static RenderTexture lastDestination;
		public static Material lastMaterial;

		public static void Blit(Texture source, RenderTexture dest, Material mat)
		{
			lastSource = source;
			lastDestination = dest;
			lastMaterial = mat;
		}
	}

	public class ExecuteInEditMode : Attribute { }

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	public class RequireComponent : Attribute
	{
		public RequireComponent(Type requiredComponent) { }
	}

	public enum RuntimePlatform { OSXEditor, WindowsEditor, Android }

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public enum TouchPhase { Began, Ended }

	public enum KeyCode { None, Escape }

	public enum HideFlags { None, HideAndDontSave }
}
