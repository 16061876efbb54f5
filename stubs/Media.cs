// Stand-in for the Unity engine (UnityEngine): sound, cameras, renderers and art assets. Nothing is
// heard or drawn; sources only keep what they play, materials what they hold.
namespace UnityEngine
{
	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1f;
		internal AudioClip m_Playing;

		public bool isPlaying { get { return m_Playing != null; } }

		public void Play()
		{
			m_Playing = clip;
		}

		public void PlayOneShot(AudioClip oneShot)
		{
			m_Playing = oneShot;
		}
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public class Camera : Behaviour
	{
		/// <summary>The first enabled camera on an active object tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				foreach (Camera c in Engine.Find<Camera>())
					if (c.enabled && c.tag == "MainCamera")
						return c;
				return null;
			}
		}
	}

	public class Material : Object
	{
		public Color color;

		public void CopyPropertiesFromMaterial(Material mat)
		{
			color = mat.color;
		}
	}

	public class Renderer : Component
	{
		Material m_Material = new Material();

		public Material material { get { return m_Material; } set { m_Material = value; } }

		public Material[] materials { get { return new Material[] { m_Material }; } }
	}

	public class Sprite : Object { }

	public class Animator : Behaviour { }
}
