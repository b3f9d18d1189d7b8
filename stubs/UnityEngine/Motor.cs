// Stand-in for the Unity engine, which can't run here: its player loop, and the side that the host
// drives. Scenes are built by builders registered by name; each frame runs Start, Update, Invoke,
// the coroutines and OnGUI, then loads the scene that Application.LoadLevel asked for.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Motor
	{
		internal class Rutin
		{
			internal MonoBehaviour sahip;
			internal IEnumerator adimlar;
			internal int kare;
			internal double zaman;

			// Runs to the next yield; null waits a frame, WaitForSeconds game time.
			internal bool Adim()
			{
				if (!adimlar.MoveNext())
					return false;
				kare = Time.kare;
				zaman = Time.zaman + ((adimlar.Current as WaitForSeconds)?.sure ?? 0);
				return true;
			}
		}

		internal class Gecikme
		{
			internal MonoBehaviour sahip;
			internal string ad;
			internal double zaman;
		}

		public class Cizim
		{
			public Rect Alan;
			public string Icerik;

			public override string ToString() => Icerik + " " + Alan;
		}

		internal static readonly List<GameObject> nesneler = new List<GameObject>();
		internal static readonly List<Gecikme> gecikmeler = new List<Gecikme>();
		static readonly List<Rutin> rutinler = new List<Rutin>();
		static readonly Dictionary<string, Action> sahneler = new Dictionary<string, Action>();
		static readonly List<(GameObject, string)> fareMesajlari = new List<(GameObject, string)>();

		/// <summary>
		/// Every object of the loaded scene, active or not, in the order built.
		/// </summary>
		public static IEnumerable<GameObject> Nesneler => nesneler;

		/// <summary>
		/// True once Application.Quit is called.
		/// </summary>
		public static bool Cikildi { get; internal set; }

		/// <summary>
		/// What OnGUI drew in the last frame.
		/// </summary>
		public static List<Cizim> Cizimler { get; } = new List<Cizim>();

		/// <summary>
		/// Starts the engine afresh, with PlayerPrefs kept in that file.
		/// </summary>
		public static void Baslat(string ayarDosyasi)
		{
			PlayerPrefs.Yukle(ayarDosyasi);
			Time.timeScale = 1;
			Cikildi = false;
		}

		public static void SahneKaydet(string ad, Action kurucu) => sahneler[ad] = kurucu;

		public static void SahneYukle(string ad)
		{
			foreach (GameObject n in nesneler)
				n.yokEdildi = true;
			nesneler.Clear();
			rutinler.Clear();
			gecikmeler.Clear();
			Application.loadedLevelName = ad;
			sahneler[ad]();
		}

		/// <summary>
		/// Runs one frame of that many seconds.
		/// </summary>
		public static void Kare(float saniye)
		{
			Time.deltaTime = saniye * Time.timeScale;
			Time.zaman += Time.deltaTime;
			Time.kare++;

			foreach ((GameObject nesne, string mesaj) in fareMesajlari.ToList())
				nesne.SendMessage(mesaj);
			fareMesajlari.Clear();

			List<MonoBehaviour> betikler = Betikler();
			foreach (MonoBehaviour b in betikler.Where(b => !b.basladi))
				if (Calisiyor(b))
				{
					b.basladi = true;
					b.Cagir("Start");
				}
			foreach (MonoBehaviour b in betikler)
				if (b.basladi && Calisiyor(b))
					b.Cagir("Update");

			foreach (Gecikme g in gecikmeler.Where(g => g.zaman <= Time.zaman).ToList())
			{
				gecikmeler.Remove(g);
				g.sahip.Cagir(g.ad);
			}

			foreach (Rutin r in rutinler.ToList())
				if (!r.sahip.gameObject.activeInHierarchy || (Time.kare > r.kare && Time.zaman >= r.zaman && !r.Adim()))
					rutinler.Remove(r);

			Cizimler.Clear();
			foreach (MonoBehaviour b in betikler)
				if (b.basladi && Calisiyor(b))
					b.Cagir("OnGUI");

			Input.inen.Clear();
			Input.kalkan.Clear();
			Input.fareIndi = Input.fareKalkti = false;

			if (Application.bekleyenSahne != null)
			{
				string ad = Application.bekleyenSahne;
				Application.bekleyenSahne = null;
				SahneYukle(ad);
			}
		}

		internal static void RutinBaslat(MonoBehaviour sahip, IEnumerator adimlar)
		{
			Rutin r = new Rutin { sahip = sahip, adimlar = adimlar };
			if (r.Adim())
				rutinler.Add(r);
		}

		public static void TusBas(KeyCode tus)
		{
			Input.basili.Add(tus);
			Input.inen.Add(tus);
		}

		public static void TusBirak(KeyCode tus)
		{
			Input.basili.Remove(tus);
			Input.kalkan.Add(tus);
		}

		/// <summary>
		/// The mouse goes down at that screen point; the object named, if any, gets OnMouseDown.
		/// </summary>
		public static void FareBas(Vector3 nokta, GameObject nesne = null)
		{
			Input.mousePosition = nokta;
			Input.fareBasili = Input.fareIndi = true;
			if (nesne != null)
				fareMesajlari.Add((nesne, "OnMouseDown"));
		}

		public static void FareTasi(Vector3 nokta) => Input.mousePosition = nokta;

		/// <summary>
		/// The mouse goes up; the object named, if any, gets OnMouseUp.
		/// </summary>
		public static void FareBirak(GameObject nesne = null)
		{
			Input.fareBasili = false;
			Input.fareKalkti = true;
			if (nesne != null)
				fareMesajlari.Add((nesne, "OnMouseUp"));
		}

		/// <summary>
		/// The window gets or loses focus: OnApplicationFocus to every running script.
		/// </summary>
		public static void Odak(bool odak)
		{
			foreach (MonoBehaviour b in Betikler().Where(Calisiyor))
				b.Cagir("OnApplicationFocus", odak);
		}

		static List<MonoBehaviour> Betikler() => nesneler.SelectMany(n => n.bilesenler.OfType<MonoBehaviour>()).ToList();

		static bool Calisiyor(MonoBehaviour b) => b != null && b.enabled && b.gameObject.activeInHierarchy;
	}
}
