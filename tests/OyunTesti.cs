using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one shared state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the host's scenes afresh for each test, with a PlayerPrefs file of its own, and drives them
/// with the host's commands.
/// </summary>
public abstract class OyunTesti : IDisposable
{
	readonly string dosya = Path.GetTempFileName();

	protected OyunTesti()
	{
		// A new run of the game starts with these as they are written.
		AnaMenuKontol.GosterilenMenu = 0;
		AnaMenuKontol.GosterilenBolumButonlari = 1;
		Menu.Duraklatildi = false;
		FareKaydirma.tiklamayiGec = false;
		KaliteAltMenuGosterButon.Gorunur = false;
		DokunmaEgitmeni.HareketAdi = "";
		DokunmaEgitmeni.gecenZaman = 0;
		Baslatici.Baslat(dosya);
	}

	public void Dispose() => File.Delete(dosya);

	/// <summary>
	/// Starts the game again, with these PlayerPrefs lines kept from before where there are any.
	/// </summary>
	protected void Yeniden(params string[] kayitlar)
	{
		if (kayitlar.Length > 0)
			File.WriteAllLines(dosya, kayitlar);
		Baslatici.Baslat(dosya);
	}

	protected static void K(params string[] komutlar)
	{
		foreach (string komut in komutlar)
			Assert.Null(Baslatici.Calistir(komut));
	}

	protected static GameObject N(string ad) => GameObject.Find(ad);

	protected static Vector3 Konum(string ad) => N(ad).transform.position;

	protected static string Metin(string ad) => N(ad).guiText?.text ?? N(ad).GetComponent<TextMesh>().text;

	protected static string Sprite(string ad) => N(ad).GetComponent<SpriteRenderer>().sprite.name;

	protected static void Oyna(int asama = 1)
	{
		K("tikla oyna", "tikla bolum-buton-1", "tikla asama-buton-" + asama, "bekle 0.4");
		Assert.Equal("OyunEkrani", Application.loadedLevelName);
	}

	/// <summary>
	/// Arrow keys by name, each given time to finish its move.
	/// </summary>
	protected static void Yuru(params string[] tuslar)
	{
		foreach (string tus in tuslar)
			K("tus " + tus + "Arrow", "bekle 0.3");
	}
}
