/*
 * Every object comes from Nesne, which names, tags and parents it and then sets its local
 * position, so each place given is relative to the parent. The other helpers add the renderer,
 * GUITexture, collider or script that a button, box, item or enemy needs, and hand back the script
 * so its fields can be set. Giris lays out the menus and five level buttons, each with a group of
 * ten stage buttons. OyunEkrani adds the player and its gauges, the camera rig, the pause menu and
 * two stages.
 */
using UnityEngine;

/// <summary>
/// Builds the two scenes that the game loads, "Giris" and "OyunEkrani", with the plainest objects that
/// its scripts look up; sprites, textures, materials and sounds are blank placeholders with names.
/// </summary>
public static class Sahneler
{
	#region Giris
	public static void Giris()
	{
		GameObject kamera = Nesne("Kamera", null, 0, 0, 0, "MainCamera");
		kamera.AddComponent<Camera>();
		// Ayar.MuzikUygula plays or stops the second AudioSource on the main camera as the music,
		// so these two must stay in this number and order.
		kamera.AddComponent<AudioSource>();
		kamera.AddComponent<AudioSource>();

		Transform anaMenu = Nesne("anamenu").transform;
		OyunuBaslat oyna = SpriteDugme<OyunuBaslat>("oyna", anaMenu);
		oyna.BasariliYildiz1 = Resim("yildiz-1");
		oyna.BasariliYildiz2 = Resim("yildiz-2");
		oyna.BasariliYildiz3 = Resim("yildiz-3");
		oyna.OynaButon = Resim("oyna");
		oyna.PlayButon = Resim("play");
		Nesne("ayar", anaMenu, 3).AddComponent<AyarButon>();
		Nesne("geri", null, -4, 3).AddComponent<GeriButon>();

		Transform altMenu = Nesne("alt-menu").transform;
		altMenu.gameObject.AddComponent<Efekt_AltMenuGoster>();
		DilButon dil = SpriteDugme<DilButon>("dil", altMenu);
		dil.TR = Resim("bayrak-tr");
		dil.EN = Resim("bayrak-en");
		MuzikButon muzik = SpriteDugme<MuzikButon>("muzik", altMenu);
		muzik.MuzikAcik = Resim("muzik-acik");
		muzik.MuzikKapali = Resim("muzik-kapali");
		SesButon ses = SpriteDugme<SesButon>("ses", altMenu);
		ses.SesAcik = Resim("ses-acik");
		ses.SesKapali = Resim("ses-kapali");
		Nesne("kalite", altMenu).AddComponent<KaliteAltMenuGosterButon>();

		Transform kaliteMenu = Nesne("kalite-menu").transform;
		kaliteMenu.gameObject.AddComponent<Efekt_KaliteMenuGoster>();
		foreach (string ad in new[] { "normal", "yuksek", "cok-yuksek" })
		{
			KaliteButon kalite = SpriteDugme<KaliteButon>(ad, kaliteMenu);
			kalite.Aktif = Resim(ad + "-aktif");
			kalite.Pasif = Resim(ad + "-pasif");
		}

		Transform bolumler = Nesne("bolum-butonlari").transform;
		for (int b = 1; b <= 5; b++)
		{
			// Level buttons sit two units apart about the centre: b from 1 to 5 gives x of -4, -2,
			// 0, 2 and 4.
			Transform bolum = Nesne("bolum-buton-" + b, bolumler, b * 2 - 6).transform;
			bolum.gameObject.AddComponent<BolumButon>();
			if (b > 1)
				Nesne("bolum-" + b + "-kilit", bolum);
			Nesne("bolum-" + b + "-yildizsayisi", bolum).AddComponent<TextMesh>();
			Nesne("bolum-" + b + "-zorluk", bolum).AddComponent<TextMesh>();

			// Each level button holds its lock, then its three stars.
			Transform asamalar = Nesne("asama-butonlari-" + b, null, 10).transform;
			for (int a = 1; a <= 10; a++)
			{
				// Stage numbers run on across levels: b = 2 and a = 3 give asama-buton-13, so the
				// fifty names never repeat.
				string ad = "asama-buton-" + ((b - 1) * 10 + a);
				// This lays out five columns by two rows with integer division: a = 7 gives (7 -
				// 1) % 5 * 2 - 4 = -2 for x and (7 - 1) / 5 * -2 = -2 for y.
				Transform asama = Nesne(ad, asamalar, (a - 1) % 5 * 2 - 4, (a - 1) / 5 * -2).transform;
				asama.gameObject.AddComponent<AsamaButon>();
				Nesne(ad + "-kilit", asama).AddComponent<SpriteRenderer>().sprite = Resim("kilit");
				for (int y = 1; y <= 3; y++)
					Nesne(ad + "-yildiz-" + y, asama).AddComponent<SpriteRenderer>().sprite = Resim("yildiz-bos");
			}
		}

		Nesne("bulut-1", null, -20, 4).AddComponent<Bulut>().HizX = 2;
		Nesne("bulut-2", null, -54, 2).AddComponent<Bulut>().HizX = -3;
		GuiDugme<ArkaPlanResim>("arkaplan", null);
	}
	#endregion

	#region OyunEkrani
	public static void OyunEkrani()
	{
		// Oyuncu, AltinGosterge and the gauges share this object. Oyuncu reaches them by
		// SendMessage("YuzdeDegistir") and by GetComponent<AltinGosterge>(), and both of these
		// look only at the object they are called on.
		GameObject oyuncu = Nesne("oyuncu");
		oyuncu.AddComponent<Oyuncu>();
		oyuncu.AddComponent<AudioSource>();
		oyuncu.AddComponent<AltinGosterge>().AltinSprite = Doku("altin");
		GostergeCiz zaman = oyuncu.AddComponent<GostergeCiz>();
		zaman.Gorunur = true;
		// The side caps are 8 wide and the tiles 16, because Doku takes a width and always sets
		// the height to 16.
		zaman.AltKatmanSol = Doku("alt-sol", 8);
		zaman.AltKatmanSag = Doku("alt-sag", 8);
		zaman.AltKatmanDoseme = Doku("alt-doseme");
		zaman.UstKatmanSol = Doku("ust-sol", 8);
		zaman.UstKatmanSag = Doku("ust-sag", 8);
		zaman.UstKatmanDoseme = Doku("ust-doseme");
		MaviGosterge mavi = oyuncu.AddComponent<MaviGosterge>();
		mavi.Gorunur = true;
		mavi.Dosemeler = new[] { Doku("mavi-0"), Doku("mavi-1"), Doku("mavi-2"), Doku("mavi-3"), Doku("mavi-4") };

		GameObject kameraman = Nesne("kameraman");
		kameraman.AddComponent<Kameraman>();
		// The camera rides on kameraman at a local height of 10. The MainCamera tag is what
		// Camera.main searches for.
		GameObject kamera = Nesne("kamera", kameraman.transform, 0, 10, 0, "MainCamera");
		kamera.AddComponent<Camera>();
		// Ses plays these by index, 0 to 4, from the box fall to the menu click, so there must be
		// five and in this order.
		for (int i = 0; i < 5; i++)
			kamera.AddComponent<AudioSource>();

		foreach (string ad in new[] { "text-can", "text-can-alt", "text-kemik", "text-kemik-alt", "text-altin", "text-altin-alt" })
			Nesne(ad).AddComponent<GUIText>();

		// GUI objects stand at viewport points, on the left where no box lies under them.
		GuiDugme<Menu>("DuraklatButon", null, 0.05f, 0.95f);
		// GuiDugme returns the script, and its guiTexture reaches the GUITexture beside it, which
		// is turned off from the start.
		GuiDugme<DokunmaEgitmeni>("Dokunma Eğitmeni", null).guiTexture.enabled = false;
		Transform menu = Nesne("Menu").transform;
		GameObject panel = Nesne("menu-panel", menu);
		Nesne("asamaText", panel.transform).AddComponent<GUIText>().text = "Stage";
		Nesne("asamaNo", panel.transform).AddComponent<GUIText>();
		GameObject butonlar = Nesne("menu-butonlar", menu);
		string[] menuButonlari = { "menu-devam", "menu-tekrar", "menu-ana", "menu-asamasec" };
		// Menu buttons stack down the viewport at x 0.2: i from 0 to 3 gives y of 0.8, 0.65, 0.5
		// and 0.35.
		for (int i = 0; i < menuButonlari.Length; i++)
			GuiDugme<Menu>(menuButonlari[i], butonlar.transform, 0.2f, 0.8f - i * 0.15f);
		// The panel and the buttons are built first and only then deactivated, so the pause menu
		// starts hidden with all its children inactive in the hierarchy.
		panel.SetActive(false);
		butonlar.SetActive(false);

		Nesne("FareKaydirma").AddComponent<FareKaydirma>();
		Nesne("Klavye").AddComponent<Klavye>();
		Nesne("FareTik").AddComponent<FareTik>().materyaller = new[] { new Material { name = "kutu-normal" }, new Material { name = "kutu-secili" }, new Material { name = "kutu-civar" } };
		HazineGosterge hazine = Nesne("HazineGosterge").AddComponent<HazineGosterge>();
		hazine.Gorunur = true;
		hazine.HazineSimge = Doku("hazine");
		hazine.Stil = new GUIStyle();

		Transform asamalar = Nesne("Asamalar").transform;
		Asama1(Nesne("Asama-1", asamalar).transform);
		Asama2(Nesne("Asama-2", asamalar).transform);
	}

	/// <summary>
	/// Start at (0,0); the bones at (5,0) and (4,2), reached by the jumper at (4,1). The gold at (2,0)
	/// and the bone at (5,0) keep the walking enemy away from the start until they are taken.
	/// </summary>
	static void Asama1(Transform asama)
	{
		// The first move is to the right, so the hint shows a swipe from left to right.
		asama.gameObject.AddComponent<AsamaBilgileri>().HareketAdi = "SoldanSaga";
		for (int x = 0; x <= 9; x++)
			Kutu<Kutu>(asama, x, 0, "kup-mat-1");
		Kutu<DusenKutu>(asama, 0, 1);
		Kutu<Kutu>(asama, 0, 2);
		Kutu<SihirliKutu>(asama, 1, 1);
		HareketliKutu hareketli = Kutu<HareketliKutu>(asama, 2, 1);
		// Its bounds of 1 to 3 bracket its z of 1 while XdeHareketEt is false. The carrier below
		// is bounded 5 to 6 about its x of 5.
		hareketli.XdeHareketEt = false;
		hareketli.AltSinir = 1;
		hareketli.UstSinir = 3;
		Kutu<Kutu>(asama, 3, 1);
		// The jumper keeps its cell but is renamed from kutu-4-1 and given the kup-ziplatan
		// material.
		Kutu<Kutu>(asama, 4, 1, "kup-ziplatan").name = "kutu-ziplatan-ileri";
		Kutu<Kutu>(asama, 4, 2);
		TasiyanKutu tasiyan = Kutu<TasiyanKutu>(asama, 5, 1);
		tasiyan.AltSinir = 5;
		tasiyan.UstSinir = 6;
		// Row z = 1 skips x = 6, leaving a gap beside the carrier at (5,1).
		for (int x = 7; x <= 9; x++)
			Kutu<Kutu>(asama, x, 1);

		Esya(asama, "Altin", 2, 0);
		Esya(asama, "Kemik", 5, 0);
		Esya(asama, "Kemik", 4, 2);
		Esya(asama, "Saat", 0, 2);
		Esya(asama, "Mizrak", 3, 1);
		Esya(asama, "Mizrak", 8, 0);

		// One enemy walks round the spear; the other stands alone on a moving box and falls when it leaves.
		Dusman(asama, "dusman-1", 9, 0);
		HareketliKutu ada = Kutu<HareketliKutu>(asama, 6, 5);
		ada.AltSinir = 6;
		ada.UstSinir = 7;
		Dusman(asama, "dusman-2", 6, 5);
	}

	static void Asama2(Transform asama)
	{
		// The second stage sets only a 60 s time, three boxes and one bone on the last of them.
		asama.gameObject.AddComponent<AsamaBilgileri>().Sure = 60;
		for (int x = 0; x <= 2; x++)
			Kutu<Kutu>(asama, x, 0);
		Esya(asama, "Kemik", 2, 0);
	}
	#endregion

	#region yardimcilar
	/// <summary>
	/// With a null parent the local position is the world position. The tag defaults to Untagged.
	/// </summary>
	static GameObject Nesne(string ad, Transform ebeveyn = null, float x = 0, float y = 0, float z = 0, string tag = "Untagged")
	{
		GameObject nesne = new GameObject(ad);
		nesne.tag = tag;
		nesne.transform.parent = ebeveyn;
		nesne.transform.localPosition = new Vector3(x, y, z);
		return nesne;
	}

	static T SpriteDugme<T>(string ad, Transform ebeveyn) where T : Component, new()
	{
		GameObject dugme = Nesne(ad, ebeveyn);
		dugme.AddComponent<SpriteRenderer>();
		return dugme.AddComponent<T>();
	}

	static T GuiDugme<T>(string ad, Transform ebeveyn, float x = 0, float y = 0) where T : Component, new()
	{
		GameObject dugme = Nesne(ad, ebeveyn, x, y);
		dugme.AddComponent<GUITexture>();
		return dugme.AddComponent<T>();
	}

	static T Kutu<T>(Transform asama, int x, int z, string materyal = "kutu") where T : MonoBehaviour, new()
	{
		// Grid x and z become world x and z at height 0, and the box is named kutu-x-z and tagged
		// Kutu. The BoxCollider is what Physics.Raycast looks for.
		GameObject kutu = Nesne("kutu-" + x + "-" + z, asama, x, 0, z, "Kutu");
		kutu.AddComponent<Renderer>().material = new Material { name = materyal };
		kutu.AddComponent<BoxCollider>();
		return kutu.AddComponent<T>();
	}

	static void Esya(Transform asama, string tag, int x, int z)
	{
		// Items stand one unit above the box row, tagged with their kind, which
		// Oyuncu.HareketBitti tests against Mizrak, Kemik, Altin and Saat. The name is the tag in
		// lower case plus the cell, as in altin-2-0.
		Nesne(tag.ToLower() + "-" + x + "-" + z, asama, x, 1, z, tag);
	}

	static void Dusman(Transform asama, string ad, int x, int z)
	{
		GameObject dusman = Nesne(ad, asama, x, 0, z);
		dusman.AddComponent<Dusman>();
		Nesne(ad + "-resim", dusman.transform).AddComponent<Animator>();
	}

	static Sprite Resim(string ad) => new Sprite { name = ad };

	static Texture Doku(string ad, int en = 16) => new Texture { name = ad, width = en, height = 16 };
	#endregion
}
