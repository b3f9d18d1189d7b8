// Stand-in for the Unity engine, which can't run here: the components that the game's scripts use.
// Nothing is drawn or heard; each keeps the state that the scripts and the host read back.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public Renderer renderer => gameObject.renderer;
		public GUITexture guiTexture => GetComponent<GUITexture>();

		public override string name { get => gameObject.name; set => gameObject.name = value; }

		internal override bool Yok => gameObject.Yok;

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		public T[] GetComponents<T>() where T : Component => gameObject.GetComponents<T>();

		public T GetComponentInChildren<T>() where T : Component => gameObject.GetComponentInChildren<T>();

		public void SendMessage(string ad, object deger = null) => gameObject.SendMessage(ad, deger);
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		static readonly Dictionary<(System.Type, string), MethodInfo> metotlar = new Dictionary<(System.Type, string), MethodInfo>();

		internal bool basladi;

		public void StartCoroutine(IEnumerator rutin)
		{
			if (rutin != null)
				Motor.RutinBaslat(this, rutin);
		}

		/// <summary>
		/// Calls the method after that many seconds of game time.
		/// </summary>
		public void Invoke(string ad, float sure)
		{
			Motor.gecikmeler.Add(new Motor.Gecikme { sahip = this, ad = ad, zaman = Time.zaman + sure });
		}

		public static void print(object mesaj)
		{
			System.Console.WriteLine(mesaj);
		}

		/// <summary>
		/// Calls the script's method of that name, public or not, and starts what it returns as a coroutine.
		/// </summary>
		internal void Cagir(string ad, object deger = null)
		{
			System.Type tur = GetType();
			if (!metotlar.TryGetValue((tur, ad), out MethodInfo metot))
				metotlar[(tur, ad)] = metot = tur.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault(m => m.Name == ad && m.GetParameters().Length <= 1);
			if (metot == null)
				return;
			try
			{
				StartCoroutine(metot.Invoke(this, metot.GetParameters().Length == 0 ? null : new[] { deger }) as IEnumerator);
			}
			catch (TargetInvocationException hata)
			{
				ExceptionDispatchInfo.Capture(hata.InnerException).Throw();
			}
		}
	}

	/// <summary>
	/// Position is the parent's position plus localPosition; rotation and scale don't pass down.
	/// </summary>
	public class Transform : Component
	{
		internal readonly List<Transform> cocuklar = new List<Transform>();
		Transform ebeveyn;

		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Vector3 eulerAngles;

		public Transform parent
		{
			get => ebeveyn;
			set
			{
				ebeveyn?.cocuklar.Remove(this);
				ebeveyn = value;
				ebeveyn?.cocuklar.Add(this);
			}
		}

		public Vector3 position
		{
			get => ebeveyn == null ? localPosition : ebeveyn.position + localPosition;
			set => localPosition = ebeveyn == null ? value : value - ebeveyn.position;
		}

		public int childCount => cocuklar.Count;

		public Transform GetChild(int sira) => cocuklar[sira];
	}

	/// <summary>
	/// A fixed top-down view centred on the camera: screen x is world x, screen y is world z.
	/// </summary>
	public class Camera : Behaviour
	{
		internal const float Birim = 32;

		public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera").FirstOrDefault()?.GetComponent<Camera>();

		public Vector3 WorldToScreenPoint(Vector3 nokta)
		{
			Vector3 k = transform.position;
			return new Vector3(Screen.width / 2f + (nokta.x - k.x) * Birim, Screen.height / 2f + (nokta.z - k.z) * Birim, k.y - nokta.y);
		}

		public Ray ScreenPointToRay(Vector3 nokta)
		{
			Vector3 k = transform.position;
			return new Ray(new Vector3(k.x + (nokta.x - Screen.width / 2f) / Birim, k.y, k.z + (nokta.y - Screen.height / 2f) / Birim), new Vector3(0, -1, 0));
		}
	}

	/// <summary>
	/// A unit cube at its object's position.
	/// </summary>
	public class BoxCollider : Component
	{
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class Material : Object
	{
		public Color color = Color.white;
	}

	public class Sprite : Object
	{
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public class GUIStyle
	{
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play() => isPlaying = true;

		public void Pause() => isPlaying = false;

		public void Stop() => isPlaying = false;
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public class Animator : Behaviour
	{
		/// <summary>
		/// The state it was last told to play.
		/// </summary>
		public string OynananDurum;

		public void Play(string durum) => OynananDurum = durum;
	}
}
