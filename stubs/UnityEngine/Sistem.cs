// Stand-in for the Unity engine, which can't run here: time, screen, input, GUI, settings, saved
// preferences and the application, with only what the game's scripts call.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		internal static double zaman;
		internal static int kare;

		public static float timeScale = 1;

		/// <summary>
		/// The frame's length times timeScale.
		/// </summary>
		public static float deltaTime { get; internal set; }
	}

	public static class Screen
	{
		public static int width => 960;
		public static int height => 640;
		public static int sleepTimeout;
	}

	public enum KeyCode { None, Space, Escape, UpArrow, DownArrow, RightArrow, LeftArrow }

	/// <summary>
	/// A key or the mouse button is down or up only in the frame of the change.
	/// </summary>
	public static class Input
	{
		internal static readonly HashSet<KeyCode> basili = new HashSet<KeyCode>(), inen = new HashSet<KeyCode>(), kalkan = new HashSet<KeyCode>();
		internal static bool fareBasili, fareIndi, fareKalkti;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetKeyDown(KeyCode tus) => inen.Contains(tus);
		public static bool GetKeyUp(KeyCode tus) => kalkan.Contains(tus);
		public static bool GetMouseButton(int dugme) => dugme == 0 && fareBasili;
		public static bool GetMouseButtonDown(int dugme) => dugme == 0 && fareIndi;
		public static bool GetMouseButtonUp(int dugme) => dugme == 0 && fareKalkti;
	}

	public class WaitForSeconds
	{
		internal readonly float sure;

		public WaitForSeconds(float saniye)
		{
			sure = saniye;
		}
	}

	/// <summary>
	/// Keeps what OnGUI drew in the last frame, for the host to print.
	/// </summary>
	public static class GUI
	{
		public static void DrawTexture(Rect alan, Texture resim) => Motor.Cizimler.Add(new Motor.Cizim { Alan = alan, Icerik = resim?.name });

		public static string TextArea(Rect alan, string metin, GUIStyle stil)
		{
			Motor.Cizimler.Add(new Motor.Cizim { Alan = alan, Icerik = metin });
			return metin;
		}
	}

	public static class QualitySettings
	{
		static int seviye;

		public static void SetQualityLevel(int yeni) => seviye = yeni;

		public static int GetQualityLevel() => seviye;
	}

	/// <summary>
	/// Kept in a plain file, a key=value line each, at the path that the host sets.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> degerler = new Dictionary<string, string>();
		static string dosya;

		internal static void Yukle(string yol)
		{
			dosya = yol;
			degerler = File.Exists(yol) ? File.ReadAllLines(yol).Select(s => s.Split('=', 2)).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
		}

		public static bool HasKey(string anahtar) => degerler.ContainsKey(anahtar);

		public static int GetInt(string anahtar, int varsayilan = 0) => degerler.TryGetValue(anahtar, out string s) && int.TryParse(s, out int i) ? i : varsayilan;

		public static string GetString(string anahtar, string varsayilan = "") => degerler.TryGetValue(anahtar, out string s) ? s : varsayilan;

		public static void SetInt(string anahtar, int deger) => SetString(anahtar, deger.ToString());

		public static void SetString(string anahtar, string deger)
		{
			degerler[anahtar] = deger;
			if (dosya != null)
				File.WriteAllLines(dosya, degerler.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Application
	{
		internal static string bekleyenSahne;

		public static string loadedLevelName { get; internal set; }

		public static void Quit() => Motor.Cikildi = true;

		/// <summary>
		/// At the end of the frame the scene is emptied and the one registered under that name is built.
		/// </summary>
		public static void LoadLevel(string ad) => bekleyenSahne = ad;
	}
}
