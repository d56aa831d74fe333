// Stand-in for the Unity engine: sprites, the camera, animators, audio and web cameras, kept plain.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// A blank placeholder picture that has only its name.
	/// </summary>
	public class Sprite : Object
	{
		public Sprite(string name)
		{
			this.name = name;
		}
	}

	public class SpriteRenderer : Behaviour
	{
		public Sprite sprite;
		public Color color = Color.white;
		public int sortingOrder;
	}

	/// <summary>
	/// An orthographic camera over a screen of 1280 x 800 pixels.
	/// </summary>
	public class Camera : Behaviour
	{
		const float width = 1280, height = 800;
		public float aspect = width / height;
		public float orthographicSize = 5;

		public static Camera main
		{
			get { return Engine.objects.Where(o => o.tag == "MainCamera" && o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled); }
		}

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x / width - 0.5f) * 2 * orthographicSize * aspect, c.y + (p.y / height - 0.5f) * 2 * orthographicSize, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(((p.x - c.x) / (2 * orthographicSize * aspect) + 0.5f) * width, ((p.y - c.y) / (2 * orthographicSize) + 0.5f) * height, p.z - c.z);
		}
	}

	public struct AnimatorStateInfo
	{
		internal string state;
		public float normalizedTime { get; internal set; }

		public bool IsName(string name)
		{
			return state == name;
		}
	}

	/// <summary>
	/// Plays one state at a time; its normalized time grows one unit a second.
	/// </summary>
	public class Animator : Behaviour
	{
		string state = "";
		float normalizedTime;
		readonly HashSet<string> triggers = new HashSet<string>();

		public void Play(string stateName)
		{
			if (state != stateName)
			{
				state = stateName;
				normalizedTime = 0;
			}
		}

		public void SetTrigger(string name)
		{
			triggers.Add(name);
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			return new AnimatorStateInfo { state = state, normalizedTime = normalizedTime };
		}

		internal void Advance()
		{
			if (enabled)
			{
				normalizedTime += Time.deltaTime;
			}
		}
	}

	/// <summary>
	/// Plays no sound; it counts its plays so that the host can show them.
	/// </summary>
	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public int plays;

		public void Play()
		{
			plays++;
		}
	}

	public struct WebCamDevice
	{
		public WebCamDevice(string name)
		{
			this.name = name;
		}

		public string name { get; }
	}

	/// <summary>
	/// A stand-in camera stream: it keeps what was asked of it and whether it plays.
	/// </summary>
	public class WebCamTexture : Object
	{
		public static WebCamDevice[] devices = new WebCamDevice[0];
		public readonly string deviceName;
		public readonly int requestedWidth, requestedHeight;
		public readonly float requestedFPS;
		public bool isPlaying { get; private set; }

		public WebCamTexture(string deviceName, int requestedWidth, int requestedHeight, int requestedFPS)
		{
			this.deviceName = deviceName;
			this.requestedWidth = requestedWidth;
			this.requestedHeight = requestedHeight;
			this.requestedFPS = requestedFPS;
		}

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}
}
