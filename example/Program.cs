using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The host: does Unity's part for the game's scripts. It registers the two scenes, loads "Giris",
/// runs frames of 1/30 s and reads one typed command a line until the input ends or the game quits.
/// </summary>
public static class Baslatici
{
	public const float Kare = 1 / 30f;

	static void Main(string[] args)
	{
		Baslat(args.Length > 0 ? args[0] : "PlayerPrefs.txt");
		string satir;
		while (!Motor.Cikildi && (satir = Console.ReadLine()) != null)
		{
			string cikti;
			try
			{
				cikti = Calistir(satir);
			}
			catch (Exception hata)
			{
				cikti = "hata: " + hata.Message;
			}
			if (cikti != null)
				Console.WriteLine(cikti);
		}
	}

	/// <summary>
	/// Starts the engine with PlayerPrefs kept in that file and loads "Giris".
	/// </summary>
	public static void Baslat(string ayarDosyasi)
	{
		Motor.Baslat(ayarDosyasi);
		Motor.SahneKaydet("Giris", Sahneler.Giris);
		Motor.SahneKaydet("OyunEkrani", Sahneler.OyunEkrani);
		Motor.SahneYukle("Giris");
		Motor.Kare(Kare);
	}

	/// <summary>
	/// Runs one command; returns what it prints, or null.
	/// </summary>
	public static string Calistir(string satir)
	{
		string[] s = satir.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string komut = s.Length > 0 ? s[0] : "";
		string ad = s.Length > 1 ? satir.Trim().Substring(komut.Length).Trim() : null;
		float[] sayi = s.Skip(1).Select(k => float.TryParse(k, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : float.NaN).ToArray();
		bool sayilar = !sayi.Any(float.IsNaN);
		GameObject nesne = ad == null ? null : GameObject.Find(ad);

		switch (komut)
		{
			case "tikla" when ad != null:
				if (nesne == null)
					return "etkin nesne yok: " + ad;
				Motor.FareBas(EkranNoktasi(nesne), nesne);
				Motor.Kare(Kare);
				Motor.FareBirak(nesne);
				Motor.Kare(Kare);
				return null;
			case "tus" when s.Length == 2 && Enum.TryParse(s[1], out KeyCode tus) && Enum.IsDefined(tus):
				Motor.TusBas(tus);
				Motor.Kare(Kare);
				Motor.TusBirak(tus);
				Motor.Kare(Kare);
				return null;
			case "kaydir" when sayi.Length == 4 && sayilar:
				Motor.FareBas(new Vector3(sayi[0], sayi[1], 0));
				Motor.Kare(Kare);
				Motor.FareTasi(new Vector3(sayi[2], sayi[3], 0));
				Motor.Kare(Kare);
				Motor.FareBirak();
				Motor.Kare(Kare);
				return null;
			case "bas" when sayi.Length == 3 && sayilar:
				Motor.FareBas(new Vector3(sayi[0], sayi[1], 0));
				Bekle(sayi[2]);
				Motor.FareBirak();
				Motor.Kare(Kare);
				return null;
			case "bekle" when sayi.Length == 1 && sayilar:
				Bekle(sayi[0]);
				return null;
			case "odak" when ad == "0" || ad == "1":
				Motor.Odak(ad == "1");
				Motor.Kare(Kare);
				return null;
			case "yaz" when ad != null:
				GameObject herhangi = Motor.Nesneler.FirstOrDefault(n => n.name == ad);
				return herhangi == null ? "nesne yok: " + ad : Yaz(nesne ?? herhangi);
			case "ciz" when s.Length == 1:
				return string.Join(Environment.NewLine, Motor.Cizimler);
		}
		return "okunamadi: " + satir;
	}

	static void Bekle(float saniye)
	{
		for (int i = 0; i < Math.Ceiling(saniye / Kare - 0.001); i++)
			Motor.Kare(Kare);
	}

	/// <summary>
	/// Where the object is on the screen: a GUITexture or GUIText stands at a viewport point, the rest under the camera.
	/// </summary>
	static Vector3 EkranNoktasi(GameObject nesne)
	{
		Vector3 konum = nesne.transform.position;
		if (nesne.GetComponent<GUITexture>() != null || nesne.guiText != null)
			return new Vector3(konum.x * Screen.width, konum.y * Screen.height, 0);
		return Camera.main == null ? Vector3.zero : Camera.main.WorldToScreenPoint(konum);
	}

	static string Yaz(GameObject nesne)
	{
		Vector3 ekran = EkranNoktasi(nesne);
		string satir = string.Format(CultureInfo.InvariantCulture, "{0}: etkin={1} konum={2} ekran=({3:0}, {4:0})",
			nesne.name, nesne.activeInHierarchy ? "evet" : "hayir", nesne.transform.position, ekran.x, ekran.y);
		string metin = nesne.GetComponent<TextMesh>()?.text ?? nesne.guiText?.text;
		if (metin != null)
			satir += " metin=\"" + metin + "\"";
		Renderer renderer = nesne.renderer;
		GUITexture gui = nesne.GetComponent<GUITexture>();
		Sprite sprite = (renderer as SpriteRenderer)?.sprite;
		if (sprite != null)
			satir += " sprite=" + sprite.name;
		else if (renderer?.material != null)
			satir += " materyal=" + renderer.material.name;
		if (renderer != null || gui != null)
			satir += " gorunur=" + ((renderer?.enabled ?? false) || (gui?.enabled ?? false) ? "evet" : "hayir");
		return satir;
	}
}
