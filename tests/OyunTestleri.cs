/*
 * Plays level 1, and sometimes level 2, entered through the menu with Oyna. It checks the grid
 * game by positions, HUD texts, material and sprite names, what OnGUI drew into Motor.Cizimler,
 * and static fields of the game's classes. Moves come from arrow keys through Yuru, Space for the
 * jump, and the host's kaydir, bas and tikla mouse commands. Time passes only through bekle, so
 * each check after a move, fall or respawn sits after a wait long enough for it to end.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The play scene "OyunEkrani", level 1 of the host: the start at (0,0), the gold at (2,0), the bones
/// at (5,0) and (4,2), the clock at (0,2), the spears at (3,1) and (8,0).
/// </summary>
public class OyunTestleri : OyunTesti
{
	static Vector3 OyuncuYeri => Konum("oyuncu");

	/// <summary>
	/// Boxes sit at (x,0,z) and the player stands one unit above, so cell (x,z) is world (x,1,z).
	/// </summary>
	static Vector3 Hucre(int x, int z) => new Vector3(x, 1, z);

	#region kurulum ve hareket
	[Fact]
	public void AsamaKurulurOyuncuBaslangictaDurur()
	{
		Oyna();

		// Only the chosen level is built, so no Asama-2 object exists.
		Assert.Null(N("Asama-2"));
		Assert.Equal(Hucre(0, 0), OyuncuYeri);
		Assert.Equal("x3", Metin("text-can"));
		Assert.Equal("0/2", Metin("text-kemik-alt"));
		Assert.Equal("0/10", Metin("text-altin"));
	}

	[Fact]
	public void IkinciAsamaKendiKutulariVeSuresiyleKurulur()
	{
		// One star on level 1 opens level 2 to the click in Oyna.
		Yeniden("ASAMA-1=1");
		Oyna(2);

		Assert.Null(N("Asama-1"));
		Assert.Equal("0/1", Metin("text-kemik"));
		// Level 2 starts at 60 s, and the range allows for the frames already run by the wait in
		// Oyna.
		Assert.InRange(Asama.KalanZaman, 59, 60);
	}

	[Fact]
	public void OklarBirKutuBoslukIkiKutuGider()
	{
		Oyna();
		Yuru("Right");
		Assert.Equal(Hucre(1, 0), OyuncuYeri);

		// The jump goes on in the last direction and passes over the gold.
		K("tus Space", "bekle 0.4");
		Assert.Equal(Hucre(3, 0), OyuncuYeri);
		Assert.Equal("0/10", Metin("text-altin"));
	}

	[Fact]
	public void OyuncuIzgaradanCikamazBosluktaDuser()
	{
		Oyna();
		// A jump with no earlier move goes along +z to (0,2), as SaatSureyiYeniler checks; the Up
		// after it ends in a fall below y -5, which costs a life.
		K("tus Space", "bekle 0.5");
		Yuru("Up");
		K("bekle 0.5");
		Assert.True(OyuncuYeri.y < -5);
		Assert.Equal("x2", Metin("text-can"));

		// After the respawn wait the player is back at (0,0), and Left and Down against the grid's
		// edge leave it there.
		K("bekle 1");
		Yuru("Left", "Down");
		Assert.Equal(Hucre(0, 0), OyuncuYeri);
	}

	[Fact]
	public void KaydirmaHareketEttirirKucukKaydirmaEttirmezBeklemeZiplatir()
	{
		Oyna();
		// A 100 px horizontal swipe moves one cell right, and a 9 px one moves nothing.
		K("kaydir 100 300 200 300", "bekle 0.3");
		Assert.Equal(Hucre(1, 0), OyuncuYeri);

		K("kaydir 100 300 109 300", "bekle 0.3");
		Assert.Equal(Hucre(1, 0), OyuncuYeri);

		// A hold jumps once, and its release is not read as a swipe.
		K("bas 100 300 1", "bekle 0.3");
		// A one-second hold jumps from (1,0) to (3,0), carrying on in the last direction.
		Assert.Equal(Hucre(3, 0), OyuncuYeri);
		Assert.False(FareKaydirma.tiklamayiGec);

		// A 100 px swipe up the screen, from y 300 to 400, moves along +z to (3,1).
		K("kaydir 200 300 200 400", "bekle 0.3");
		Assert.Equal(Hucre(3, 1), OyuncuYeri);
	}

	[Fact]
	public void MenuDugmesineTiklamakKaydirmaSayilmaz()
	{
		Oyna();
		K("tikla DuraklatButon");
		GameObject devam = N("menu-devam");
		// Press and release both go to menu-devam with a 200 px drag between them, one frame each;
		// the game resumes but the drag must not move the player.
		Motor.FareBas(new Vector3(100, 300, 0), devam);
		Motor.Kare(Baslatici.Kare);
		Motor.FareTasi(new Vector3(300, 300, 0));
		Motor.Kare(Baslatici.Kare);
		Motor.FareBirak(devam);
		K("bekle 0.3");

		Assert.False(Menu.Duraklatildi);
		Assert.Equal(Hucre(0, 0), OyuncuYeri);
	}

	[Fact]
	public void KomsuKutuyaDokununcaGiderUzaktakineGitmez()
	{
		Oyna();
		// A tap at (576,320) leaves the player in place, while (512,320) moves it to (1,0): only a
		// tap on a neighbouring cell counts as a move.
		K("bas 576 320 0.1", "bekle 0.4");
		Assert.Equal(Hucre(0, 0), OyuncuYeri);

		K("bas 512 320 0.1", "bekle 0.4");
		Assert.Equal(Hucre(1, 0), OyuncuYeri);
		// The player's box is marked selected and the neighbours checked are marked civar; (0,1)
		// is diagonal to it and stays normal.
		Assert.Equal("kutu-secili", N("kutu-1-0").renderer.material.name);
		Assert.Equal("kutu-civar", N("kutu-2-0").renderer.material.name);
		Assert.Equal("kutu-civar", N("kutu-0-0").renderer.material.name);
		Assert.Equal("kutu-civar", N("kutu-1-1").renderer.material.name);
		Assert.Equal("kutu-normal", N("kutu-0-1").renderer.material.name);
	}

	[Fact]
	public void TekrardanSonraDokunmaYeniKutuyuIsaretler()
	{
		Oyna();
		// After a restart from the pause menu, a tap still moves the player and marks the box in
		// the rebuilt scene.
		K("tikla DuraklatButon", "tikla menu-tekrar", "bekle 0.4", "bas 512 320 0.1", "bekle 0.4");

		Assert.Equal(Hucre(1, 0), OyuncuYeri);
		Assert.Equal("kutu-secili", N("kutu-1-0").renderer.material.name);
	}

	[Fact]
	public void KameraUcBirimdenSonraOyuncuyuIzler()
	{
		Oyna();
		Yuru("Right", "Right", "Right");
		// The camera rig stays at the origin up to x 3 and then follows: at x 5 it sits at x 2.
		Assert.Equal(Vector3.zero, Konum("kameraman"));

		Yuru("Right", "Right");
		Assert.Equal(new Vector3(2, 0, 0), Konum("kameraman"));
	}
	#endregion

	#region esyalar
	[Fact]
	public void AltinOnSayarParalarSayacaUcar()
	{
		Oyna();
		// Two steps reach the gold at (2,0); within 0.5 s it is removed, the counter reads 1/10
		// and OnGUI draws a coin.
		Yuru("Right", "Right");
		K("bekle 0.5");
		Assert.Null(N("altin-2-0"));
		Assert.Equal("1/10", Metin("text-altin"));
		Assert.Contains(Motor.Cizimler, c => c.Icerik == "altin");

		K("bekle 4");
		// Four seconds later the lower counter reads 10/10 and no coin is drawn any more.
		Assert.Equal("10/10", Metin("text-altin-alt"));
		Assert.DoesNotContain(Motor.Cizimler, c => c.Icerik == "altin");
	}

	[Fact]
	public void SaatSureyiYeniler()
	{
		Oyna();
		K("bekle 2");
		// Two seconds take the 120 s timer under 118.5.
		Assert.True(Asama.KalanZaman < 118.5f);

		K("tus Space", "bekle 0.45");
		// The jump lands on the clock at (0,2), which is removed and sets the time back above
		// 119.9.
		Assert.Equal(Hucre(0, 2), OyuncuYeri);
		Assert.Null(N("saat-0-2"));
		Assert.True(Asama.KalanZaman > 119.9f);
	}

	[Fact]
	public void MizrakOldururVeYerindeKalir()
	{
		Oyna();
		// The fourth step, Up from (3,0), lands on the spear at (3,1).
		Yuru("Right", "Right", "Right", "Up");

		Assert.True(Oyuncu.Sahip.Oldu);
		Assert.Equal("x2", Metin("text-can"));
		Assert.NotNull(N("mizrak-3-1"));
	}

	[Fact]
	public void SonKemikAsamayiKazandirirYildizlarSaklanir()
	{
		Oyna();
		// Five steps right reach the bone at (5,0).
		Yuru("Right", "Right", "Right", "Right", "Right");
		Assert.Equal("1/2", Metin("text-kemik"));
		Assert.Null(N("kemik-5-0"));

		// The jumper at (4,1) pushes the player on to the last bone at (4,2).
		Yuru("Left", "Up");
		K("bekle 1");
		// The win returns to Giris with chapter 1's level panel shown, 3 stars saved and level 2
		// unlocked.
		Assert.Equal("Giris", Application.loadedLevelName);
		Assert.Equal(3, PlayerPrefs.GetInt("ASAMA-1"));
		Assert.Equal(Vector3.zero, Konum("asama-butonlari-1"));
		Assert.Null(N("asama-buton-2-kilit"));
		Assert.Equal("yildiz-3", Sprite("asama-buton-1-yildiz-3"));
	}

	[Fact]
	public void KazanmaEskiYildizlardanCokOlaniSaklar()
	{
		Yeniden("ASAMA-1=3");
		Oyna();
		// The first run dies on the spear and then wins, and it must not lower the saved 3; the
		// second, a clean win, raises the saved 1 to 3.
		Yuru("Right", "Right", "Right", "Up");
		K("bekle 1");
		Yuru("Right", "Right", "Right", "Right", "Right", "Left", "Up");
		K("bekle 0.5");
		Assert.Equal(3, PlayerPrefs.GetInt("ASAMA-1"));

		Yeniden("ASAMA-1=1");
		Oyna();
		Yuru("Right", "Right", "Right", "Right", "Right", "Left", "Up");
		K("bekle 0.5");
		Assert.Equal(3, PlayerPrefs.GetInt("ASAMA-1"));
	}
	#endregion

	#region kutular
	[Fact]
	public void DusenKutuIndiktenSonraDuserOlumdeYerineDoner()
	{
		Oyna();
		Yuru("Up");
		// Up moves onto the falling box at (0,1), which still stands at y 0 after 0.75 s.
		K("bekle 0.45");
		Assert.Equal(new Vector3(0, 0, 1), Konum("kutu-0-1"));

		// Then it drops below 0 and costs a life, is gone 0.8 s later, and 0.5 s after that it is
		// back at (0,0,1) with the player at the start.
		K("bekle 0.3");
		Assert.True(Konum("kutu-0-1").y < 0);
		Assert.Equal("x2", Metin("text-can"));
		K("bekle 0.8");
		Assert.Null(N("kutu-0-1"));

		K("bekle 0.5");
		Assert.Equal(new Vector3(0, 0, 1), Konum("kutu-0-1"));
		Assert.Equal(Hucre(0, 0), OyuncuYeri);
	}

	[Fact]
	public void HareketliKutuAdimAtarUstundekiOyuncuDuser()
	{
		Oyna();
		Yuru("Right", "Right", "Up");
		// Right, Right, Up puts the player on the moving box at (2,1); by 1.5 s the box has
		// stepped to (2,0,2) and the player has fallen.
		Assert.Equal(Hucre(2, 1), OyuncuYeri);

		K("bekle 1.5");
		Assert.Equal(new Vector3(2, 0, 2), Konum("kutu-2-1"));
		Assert.True(OyuncuYeri.y < 0);
		Assert.Equal("x2", Metin("text-can"));
	}

	[Fact]
	public void TasiyanKutuOyuncuyuGoturur()
	{
		Oyna();
		Yuru("Right", "Right", "Right", "Right", "Right");
		// The carrier is still sliding back from (6,1) when the move starts; the move ends on (5,1).
		while (Asama.Kutular[5, 1] == null || Konum("kutu-5-1").x == 5)
			K("bekle 0.05");
		Yuru("Up");
		Assert.Equal(Hucre(5, 1), OyuncuYeri);

		K("bekle 1");
		// One second later the carrier has taken the player to (6,1), and Oyuncu.SimdikiKutu is
		// still the box named kutu-5-1.
		Assert.Equal(Hucre(6, 1), OyuncuYeri);
		Assert.Same(N("kutu-5-1"), Oyuncu.SimdikiKutu);
		Assert.False(Oyuncu.Sahip.Oldu);
	}

	[Fact]
	public void SihirliKutuYalnizYanindaGorunurUstundeDusurur()
	{
		Oyna();
		// The magic box at (1,1) is hidden at the start, shows while the player is beside it at
		// (1,0), and hides again at (2,0).
		Renderer sihirli = N("kutu-1-1").renderer;
		Assert.False(sihirli.enabled);

		Yuru("Right");
		Assert.True(sihirli.enabled);
		Yuru("Right");
		K("bekle 0.3");
		Assert.False(sihirli.enabled);

		// Standing on it, the player is alive after 0.6 s and dead by 1.4 s.
		Yuru("Left", "Up");
		K("bekle 0.6");
		Assert.False(Oyuncu.Sahip.Oldu);
		K("bekle 0.8");
		Assert.True(Oyuncu.Sahip.Oldu);
		Assert.Equal("x2", Metin("text-can"));
	}
	#endregion

	#region dusmanlar, canlar ve zaman
	[Fact]
	public void DusmanMizraginEtrafindanGelipOldururOlumdeBasaDoner()
	{
		Oyna();
		Yuru("Right", "Right", "Right", "Right", "Right", "Right", "Right");
		Assert.Equal(Hucre(7, 0), OyuncuYeri);

		// Samples dusman-1 every 0.05 s, for at most 10 s, until the player dies; the path goes
		// round the spear at (8,0) through (9,0,1) and (7,0,1).
		var yol = Enumerable.Range(0, 200).Select(_ => { K("bekle 0.05"); return Konum("dusman-1"); }).TakeWhile(_ => !Oyuncu.Sahip.Oldu).ToList();
		Assert.DoesNotContain(new Vector3(8, 0, 0), yol);
		Assert.Contains(new Vector3(9, 0, 1), yol);
		Assert.Contains(new Vector3(7, 0, 1), yol);
		Assert.Equal("x2", Metin("text-can"));

		K("bekle 1");
		// After the death, the enemy is back at its start, (9,0,0), and the player is back at
		// (0,0).
		Assert.Equal(new Vector3(9, 0, 0), Konum("dusman-1"));
		Assert.Equal(Hucre(0, 0), OyuncuYeri);
	}

	[Fact]
	public void KutusuGidenDusmanDuserUcSaniyeSonraDoner()
	{
		Oyna();
		K("bekle 1.5");
		// dusman-2 waits at (6,0,5) until its box leaves; by 3 s it is below y -9, and 2.5 s later
		// it is back.
		Assert.Equal(new Vector3(6, 0, 5), Konum("dusman-2"));

		K("bekle 1.5");
		Assert.True(Konum("dusman-2").y < -9);
		K("bekle 2.5");
		Assert.Equal(new Vector3(6, 0, 5), Konum("dusman-2"));
	}

	[Fact]
	public void SonCanGidinceOyunKaybedilir()
	{
		Oyna();
		for (int i = 0; i < 3; i++)
		{
			// Each round steps onto the falling box at (0,1) and waits out the fall and respawn,
			// so three rounds use up all three lives.
			Yuru("Up");
			K("bekle 2");
		}

		Assert.Equal("x0", Metin("text-can"));
		Assert.True(Oyuncu.Sahip.OyunBitti);
		Assert.True(Menu.Duraklatildi);
		Assert.NotNull(N("menu-tekrar"));
	}

	[Fact]
	public void SureBitinceOyunKaybedilir()
	{
		Yeniden("ASAMA-1=1");
		Oyna(2);
		// After Oyna's wait, 59 s more leaves level 2's 60 s not yet over, and 1.1 s more ends the
		// game with time stopped and the menu shown.
		K("bekle 59");
		Assert.False(Oyuncu.Sahip.OyunBitti);

		K("bekle 1.1");
		Assert.True(Oyuncu.Sahip.OyunBitti);
		Assert.Equal(0, Time.timeScale);
		Assert.NotNull(N("menu-asamasec"));
	}
	#endregion

	#region duraklatma menusu
	[Fact]
	public void DuraklatmaZamaniVeDusmanlariDurdururDevamEttirir()
	{
		Oyna();
		K("bekle 1.5", "tikla DuraklatButon");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("Aşama", Metin("asamaText"));
		Assert.Equal("1", Metin("asamaNo"));
		float kalan = Asama.KalanZaman;

		// The enemy's box would leave at 2 s: while paused it stays, and so does the enemy.
		K("bekle 2");
		Assert.Equal(kalan, Asama.KalanZaman);
		Assert.Equal(new Vector3(6, 0, 5), Konum("dusman-2"));
		// Arrow keys are ignored while paused.
		Yuru("Right");
		Assert.Equal(Hucre(0, 0), OyuncuYeri);

		// Resuming sets timeScale back to 1 and removes the panel; one second later the enemy has
		// fallen with its box.
		K("tikla menu-devam");
		Assert.Equal(1, Time.timeScale);
		Assert.Null(N("menu-panel"));
		K("bekle 1");
		Assert.True(Konum("dusman-2").y < -9);
	}

	[Fact]
	public void EscapeVeOdakKaybiDuraklatirIkinciEscapeSurdurur()
	{
		Oyna();
		K("tus Escape");
		Assert.True(Menu.Duraklatildi);
		K("tus Escape");
		Assert.False(Menu.Duraklatildi);

		// Each focus loss pauses, so a second loss keeps the pause, while Escape toggles it.
		K("odak 0");
		Assert.True(Menu.Duraklatildi);
		K("odak 0");
		Assert.True(Menu.Duraklatildi);
	}

	[Fact]
	public void TekrarAnaMenuVeAsamaSecmeDugmeleri()
	{
		Oyna();
		Yuru("Right", "Right", "Right", "Up");
		// After the spear costs a life, Tekrar restarts the level with three lives and time
		// running.
		K("tikla DuraklatButon", "tikla menu-tekrar", "bekle 0.1");
		Assert.Equal("x3", Metin("text-can"));
		Assert.Equal(1, Time.timeScale);

		// Ana menu loads Giris with the main menu in place, and asama sec loads it with chapter
		// 1's level panel shown and time running again.
		K("tikla DuraklatButon", "tikla menu-ana", "bekle 0.1");
		Assert.Equal("Giris", Application.loadedLevelName);
		Assert.Equal(Vector3.zero, Konum("anamenu"));

		Oyna();
		K("tikla DuraklatButon", "tikla menu-asamasec", "bekle 0.1");
		Assert.Equal(Vector3.zero, Konum("asama-butonlari-1"));
		Assert.Equal(1, Time.timeScale);
	}
	#endregion

	#region gostergeler
	[Fact]
	public void GostergelerYalnizGosterilinceCizer()
	{
		Oyna();
		K("bekle 60");

		// Half the time is left: the bar's fill is half of its 150 px, less its two 8 px caps.
		Motor.Cizim dolgu = Motor.Cizimler.Single(c => c.Icerik == "ust-doseme");
		Assert.InRange(dolgu.Alan.width, 58, 60);
		Assert.Contains(Motor.Cizimler, c => c.Icerik == "x10");
		Assert.Contains(Motor.Cizimler, c => c.Icerik == "mavi-2");

		// Hiding the blue gauge stops every mavi image from being drawn from the next frame.
		N("oyuncu").GetComponent<MaviGosterge>().GostergeGizle();
		K("bekle 0.1");
		Assert.DoesNotContain(Motor.Cizimler, c => c.Icerik.StartsWith("mavi"));
	}

	[Fact]
	public void GostergelerSinirlardaKalir()
	{
		Oyna();
		K("tikla DuraklatButon");

		// The time is set while paused; the full 120 s gives the bar's whole 150 px less the 16 px
		// of caps, and mavi-4.
		Asama.KalanZaman = 120;
		K("bekle 0.1");
		Assert.Equal(150 - 16, Motor.Cizimler.Single(c => c.Icerik == "ust-doseme").Alan.width);
		Assert.Contains(Motor.Cizimler, c => c.Icerik == "mavi-4");

		Asama.KalanZaman = 1;
		K("bekle 0.1");
		// With 1 s left, the fill checked is 150 × 0.14 − 16, to three decimals, not a width near
		// zero, and the gauge draws mavi-0.
		Assert.Equal(150 * 0.14f - 16, Motor.Cizimler.Single(c => c.Icerik == "ust-doseme").Alan.width, 3);
		Assert.Contains(Motor.Cizimler, c => c.Icerik == "mavi-0");
	}

	[Fact]
	public void DokunmaEgitmeniUcSaniyedeBirKayar()
	{
		// One star on level 1 opens level 2 for the test's second half.
		Yeniden("ASAMA-1=1");
		Oyna();
		GUITexture ipucu = N("Dokunma Eğitmeni").GetComponent<GUITexture>();
		// Counting from the wait in Oyna, the hint is hidden at 2.7 s, shows mid-slide at 3.2 s,
		// reaches x 0.6 and still shows at 3.8 s, and hides by 4.1 s.
		K("bekle 2.7");
		Assert.False(ipucu.enabled);

		K("bekle 0.5");
		Assert.True(ipucu.enabled);
		Assert.InRange(Konum("Dokunma Eğitmeni").x, 0.21f, 0.59f);
		K("bekle 0.6");
		Assert.True(ipucu.enabled);
		Assert.Equal(new Vector3(0.6f, 0, 0), Konum("Dokunma Eğitmeni"));
		K("bekle 0.3");
		Assert.False(ipucu.enabled);

		// Level 2 names no gesture, so the hint of level 1 does not show there.
		K("tikla DuraklatButon", "tikla menu-asamasec", "bekle 0.1", "tikla asama-buton-2", "bekle 0.4");
		Assert.Equal(2, Asama.AsamaNo);
		// Twenty samples 0.2 s apart cover four seconds of level 2, longer than it took the hint
		// to show on level 1.
		for (int i = 0; i < 20; i++)
		{
			K("bekle 0.2");
			Assert.False(N("Dokunma Eğitmeni").GetComponent<GUITexture>().enabled);
		}
	}
	#endregion
}
