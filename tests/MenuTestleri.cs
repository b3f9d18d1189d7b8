using UnityEngine;
using Xunit;

/// <summary>
/// The menu scene "Giris": chapters, levels with stars, settings.
/// </summary>
public class MenuTestleri : OyunTesti
{
	[Fact]
	public void AcilisYildizlariKilitleriVeBolumToplamlariniGosterir()
	{
		// Seeds 3 stars on level 1, 1 on level 2 and 2 on level 10.
		Yeniden("ASAMA-1=3", "ASAMA-2=1", "ASAMA-10=2");

		Assert.Equal("yildiz-3", Sprite("asama-buton-1-yildiz-3"));
		Assert.Equal("yildiz-1", Sprite("asama-buton-2-yildiz-1"));
		// Level 2 has only one star, so its second slot shows the empty sprite.
		Assert.Equal("yildiz-bos", Sprite("asama-buton-2-yildiz-2"));
		// Open: the first, those with stars, and those after one with stars.
		foreach (int acik in new[] { 2, 3, 10, 11 })
			Assert.Null(N("asama-buton-" + acik + "-kilit"));
		// By the rule above, 4 follows level 3, which has no stars, and 9 follows level 8; 12
		// follows 11, which is open only because 10 has stars.
		foreach (int kilitli in new[] { 4, 9, 12 })
			Assert.NotNull(N("asama-buton-" + kilitli + "-kilit"));
		Assert.Null(N("bolum-2-kilit"));
		Assert.NotNull(N("bolum-3-kilit"));
		// 6 is 3+1+2, the stars seeded for levels 1, 2 and 10; the 3 in 3/10 matches the count of
		// those levels.
		Assert.Equal("x6", Metin("bolum-1-yildizsayisi"));
		Assert.Equal("3/10", Metin("bolum-1-zorluk"));
		Assert.Equal("0/10", Metin("bolum-2-zorluk"));
	}

	[Fact]
	public void OynaDugmesiBolumleriGetirir()
	{
		// The wait lets the main menu slide out to x -10 and the chapter buttons slide in to the
		// origin.
		K("tikla oyna", "bekle 0.3");

		Assert.Equal(new Vector3(-10, 0, 0), Konum("anamenu"));
		Assert.Equal(Vector3.zero, Konum("bolum-butonlari"));
		// This test checks the camera's first AudioSource, while MuzikAcilipKapanir treats the
		// second one as the music.
		Assert.True(N("Kamera").GetComponents<AudioSource>()[0].isPlaying);
	}

	[Fact]
	public void BolumDugmesiAsamalariniGetirir()
	{
		K("tikla oyna", "tikla bolum-buton-2", "bekle 0.3");

		Assert.Equal(Vector3.zero, Konum("asama-butonlari-2"));
		Assert.Equal(new Vector3(-10, 0, 0), Konum("bolum-butonlari"));
	}

	[Fact]
	public void AcikAsamaDugmesiAsamayiBaslatirKilitliOlanBaslatmaz()
	{
		// With no records, level 2 is locked, so its click leaves Giris loaded even a second
		// later.
		K("tikla oyna", "tikla bolum-buton-1", "tikla asama-buton-2", "bekle 1");
		Assert.Equal("Giris", Application.loadedLevelName);

		// The open level 1 loads OyunEkrani between 0.2 and 0.3 s after the click, so the first
		// check still sees Giris.
		K("tikla asama-buton-1", "bekle 0.2");
		Assert.Equal("Giris", Application.loadedLevelName);
		K("bekle 0.1");
		Assert.Equal("OyunEkrani", Application.loadedLevelName);
		Assert.Equal(1, Asama.AsamaNo);
	}

	[Fact]
	public void GeriVeEscapeBirPanelGeriGiderAnaMenudeCikar()
	{
		// Back sends chapter 3's level panel out to x 10 on the right and brings the chapter
		// buttons back.
		K("tikla oyna", "tikla bolum-buton-3", "bekle 0.3", "tikla geri", "bekle 0.3");
		Assert.Equal(new Vector3(10, 0, 0), Konum("asama-butonlari-3"));
		Assert.Equal(Vector3.zero, Konum("bolum-butonlari"));

		K("tus Escape", "bekle 0.3");
		Assert.Equal(Vector3.zero, Konum("anamenu"));
		Assert.Equal(new Vector3(10, 0, 0), Konum("bolum-butonlari"));
		Assert.False(Motor.Cikildi);

		// On the main menu Escape leaves Motor.Cikildi true, which in the engine only
		// Application.Quit sets.
		K("tus Escape");
		Assert.True(Motor.Cikildi);
	}

	[Fact]
	public void AyarDugmesiDonerVeAltMenuyuAcipKapatir()
	{
		K("tikla ayar", "bekle 0.8");
		// The settings button turns to z 1000 when it shows the submenu and to -1000 when it hides
		// it.
		Assert.Equal(1000, N("ayar").transform.eulerAngles.z);
		Assert.InRange(N("alt-menu").transform.localPosition.x, -0.1f, 0.1f);

		// Hiding the settings hides the quality menu with them.
		K("tikla kalite", "bekle 0.8", "tikla ayar", "bekle 0.8");
		Assert.Equal(-1000, N("ayar").transform.eulerAngles.z);
		Assert.InRange(N("alt-menu").transform.localPosition.x, -5.1f, -4.9f);
		Assert.InRange(N("kalite-menu").transform.localPosition.y, 4.9f, 5.1f);
		Assert.False(KaliteAltMenuGosterButon.Gorunur);
	}

	[Fact]
	public void GrafikKalitesiSecilirUygulanirVeSaklanir()
	{
		K("tikla kalite", "bekle 0.8");
		Assert.InRange(N("kalite-menu").transform.localPosition.y, -0.1f, 0.1f);

		K("tikla yuksek");
		// The yuksek button sets quality level 2, and cok-yuksek sets level 4.
		Assert.Equal(2, QualitySettings.GetQualityLevel());
		Assert.Equal("yuksek-aktif", Sprite("yuksek"));
		Assert.Equal("normal-pasif", Sprite("normal"));

		K("tikla kalite", "bekle 0.8");
		Assert.InRange(N("kalite-menu").transform.localPosition.y, 4.9f, 5.1f);

		Yeniden();
		K("tikla cok-yuksek");
		Assert.Equal(4, QualitySettings.GetQualityLevel());
		// QualitySettings keeps its static level across Yeniden, so the wait checks that starting
		// up does not set a different level, while the sprite shows the saved choice.
		Yeniden();
		Assert.Equal("cok-yuksek-aktif", Sprite("cok-yuksek"));
		K("bekle 0.6");
		Assert.Equal(4, QualitySettings.GetQualityLevel());
	}

	[Fact]
	public void DilDegisirBayrakVeOynaDugmesiIzler()
	{
		Assert.Equal("oyna", Sprite("oyna"));

		K("tikla dil");
		Assert.Equal("bayrak-en", Sprite("dil"));
		Assert.Equal("play", Sprite("oyna"));

		// The language choice is kept across the restart: the play button still shows the English
		// sprite.
		Yeniden();
		K("bekle 0.1");
		Assert.Equal("play", Sprite("oyna"));
		K("tikla dil");
		Assert.Equal("bayrak-tr", Sprite("dil"));
	}

	[Fact]
	public void MuzikAcilipKapanir()
	{
		AudioSource muzik = N("Kamera").GetComponents<AudioSource>()[1];
		Assert.True(muzik.isPlaying);
		Assert.Equal("muzik-acik", Sprite("muzik"));

		K("tikla muzik");
		Assert.False(muzik.isPlaying);
		Assert.Equal("muzik-kapali", Sprite("muzik"));

		// Music off is saved, so the rebuilt camera's second AudioSource stays silent until
		// clicked again.
		Yeniden();
		Assert.False(N("Kamera").GetComponents<AudioSource>()[1].isPlaying);
		K("tikla muzik");
		Assert.True(N("Kamera").GetComponents<AudioSource>()[1].isPlaying);
	}

	[Fact]
	public void SesAcilipKapanir()
	{
		K("tikla ses");
		Assert.True(AudioListener.pause);
		Assert.Equal("ses-kapali", Sprite("ses"));

		// The sound toggle sets AudioListener.pause, and the setting is kept across Yeniden.
		Yeniden();
		Assert.True(AudioListener.pause);
		K("tikla ses");
		Assert.False(AudioListener.pause);
		Assert.Equal("ses-acik", Sprite("ses"));
	}

	[Fact]
	public void BulutlarKayarVeArkaPlanEkraniDoldurur()
	{
		float x = Konum("bulut-1").x;
		K("bekle 1");
		// Over one second bulut-1 moves 2 units right, compared to one decimal place.
		Assert.Equal(x + 2, Konum("bulut-1").x, 1);

		// The second cloud goes out on the left and comes back on the right.
		Assert.True(Konum("bulut-2").x > 50);
		Assert.Equal(new Rect(0, 0, 960, 640), N("arkaplan").GetComponent<GUITexture>().pixelInset);
	}
}
