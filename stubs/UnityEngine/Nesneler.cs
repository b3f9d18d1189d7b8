// Stand-in for the Unity engine, which can't run here: Object and GameObject, with only what the game's
// scripts call. It draws nothing.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool yokEdildi;

		public virtual string name { get; set; }

		internal virtual bool Yok => yokEdildi;

		/// <summary>
		/// As in Unity, an object destroyed by a scene load equals null.
		/// </summary>
		public static bool operator ==(Object a, Object b)
		{
			bool aYok = (object)a == null || a.Yok;
			bool bYok = (object)b == null || b.Yok;
			return aYok || bYok ? aYok && bYok : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) => !(a == b);

		public override bool Equals(object o) => ReferenceEquals(this, o);

		public override int GetHashCode() => base.GetHashCode();
	}

	public class GameObject : Object
	{
		internal readonly List<Component> bilesenler = new List<Component>();
		bool aktif = true;

		public string tag = "Untagged";

		/// <summary>
		/// Created into the loaded scene, with its Transform.
		/// </summary>
		public GameObject(string ad)
		{
			name = ad;
			AddComponent<Transform>();
			Motor.nesneler.Add(this);
		}

		public Transform transform => (Transform)bilesenler[0];
		public bool activeSelf => aktif;
		public bool activeInHierarchy => aktif && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public Renderer renderer => GetComponent<Renderer>();
		public GUIText guiText => GetComponent<GUIText>();

		public void SetActive(bool deger)
		{
			aktif = deger;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T bilesen = new T();
			bilesen.gameObject = this;
			bilesenler.Add(bilesen);
			return bilesen;
		}

		public T GetComponent<T>() where T : Component => bilesenler.OfType<T>().FirstOrDefault();

		public T[] GetComponents<T>() where T : Component => bilesenler.OfType<T>().ToArray();

		/// <summary>
		/// Itself first, then its active descendants in order.
		/// </summary>
		public T GetComponentInChildren<T>() where T : Component
		{
			if (!activeInHierarchy)
				return null;
			T bilesen = GetComponent<T>();
			foreach (Transform cocuk in transform.cocuklar)
				bilesen = bilesen ?? cocuk.gameObject.GetComponentInChildren<T>();
			return bilesen;
		}

		/// <summary>
		/// Calls the method on every script of the object that has it; no receiver is no error.
		/// </summary>
		public void SendMessage(string ad, object deger = null)
		{
			foreach (MonoBehaviour betik in bilesenler.OfType<MonoBehaviour>().ToList())
				betik.Cagir(ad, deger);
		}

		public void BroadcastMessage(string ad, object deger = null)
		{
			SendMessage(ad, deger);
			foreach (Transform cocuk in transform.cocuklar.ToList())
				if (cocuk.gameObject.activeSelf)
					cocuk.gameObject.BroadcastMessage(ad, deger);
		}

		public static GameObject Find(string ad) => Motor.nesneler.FirstOrDefault(n => n.activeInHierarchy && n.name == ad);

		public static GameObject[] FindGameObjectsWithTag(string tag) => Motor.nesneler.Where(n => n.activeInHierarchy && n.tag == tag).ToArray();
	}
}
