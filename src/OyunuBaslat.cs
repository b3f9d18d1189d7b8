/*
 * Main menu start script. Start restores star counts from the PlayerPrefs keys ASAMA-1 to
 * ASAMA-50, puts star sprites on the stage buttons and unlocks them, and sums stars and cleared
 * stages per chapter of ten. It then unlocks chapters, writes their labels, sets up ads and loads
 * graphics settings after 0.5 s. Update routes Escape to the back button, and a click opens the
 * chapter list.
 */
using UnityEngine;

public class OyunuBaslat : MonoBehaviour {
	
	public Sprite BasariliYildiz1;
	public Sprite BasariliYildiz2;
	public Sprite BasariliYildiz3;
	
	public Sprite OynaButon;
	public Sprite PlayButon;
	
	public int[]	bolumYildizSayisi;
	public int[] 	bolumAsamaSayisi;
	
	// Use this for initialization
	void Start () {
		// -1 is Unity's SleepTimeout.NeverSleep, so the screen stays on.
		Screen.sleepTimeout = -1;
		
		AnaMenuKontol.Goster();
		Ayar.AyarYukle();
		
		// bolumYildizSayisi dizisini yapicam:
		bolumYildizSayisi = new int[5];
		bolumAsamaSayisi = new int[5];
		
		// 1'den 50'ye kadar asamalara firsatim varken bi bakiyorum
		for(int i=1;i<=50;i++)
		{
			// ASAMA-1
			string asamaID = "ASAMA-"+i;
			int asamaYildizSayisi = 0;
			
			// Eger varsa ASAMA-1
			if(PlayerPrefs.HasKey(asamaID))
			{
				// O asamaya degeri olan degeri atiyorum
				asamaYildizSayisi = PlayerPrefs.GetInt(asamaID);
			}
			
			// 10'a bolerek bolum sayisi gibi bir kavram cikartiyorum
			bolumYildizSayisi[(i-1)/10] += asamaYildizSayisi;
			// (i-1)/10 maps stages 1-10 to chapter 0 and stages 11-20 to chapter 1; a stage counts
			// as cleared when it has any stars.
			bolumAsamaSayisi[(i-1)/10] += (asamaYildizSayisi > 0 ? 1 : 0);
			
			// ASAMA-1 buton scripti
			GameObject aButon = GameObject.Find("asama-buton-"+i);
			int cSayisi = aButon.transform.childCount;
			
			// The last three children are the star slots, and the child just before them is the
			// lock.
			if( asamaYildizSayisi > 0 )
				aButon.transform.GetChild(cSayisi - 3).GetComponent<SpriteRenderer>().sprite = BasariliYildiz1;
			
			if( asamaYildizSayisi > 1 )
				aButon.transform.GetChild(cSayisi - 2).GetComponent<SpriteRenderer>().sprite = BasariliYildiz2;
			
			if( asamaYildizSayisi > 2 )
				aButon.transform.GetChild(cSayisi - 1).GetComponent<SpriteRenderer>().sprite = BasariliYildiz3;
			
			// A stage opens if it is the first, has stars, or follows a stage with stars; a
			// missing key reads as 0.
			if(i == 1 || asamaYildizSayisi > 0 || PlayerPrefs.GetInt("ASAMA-"+(i-1)) > 0 )
			{
				if( i > 1 )
					aButon.transform.GetChild(cSayisi - 4).gameObject.SetActive(false);
				aButon.SendMessage("KilitAc");
			}
		}
		
		for(int i=0;i<5;i++)
		{
			if(i > 0)
			{
				string asamaID = "ASAMA-"+(i*10);
				int asamaYildizSayisi = 0;
				if(PlayerPrefs.HasKey(asamaID))
				{
					asamaYildizSayisi = PlayerPrefs.GetInt(asamaID);
				}
				
				// Chapter i+1 opens once the last stage of the previous chapter, ASAMA-(i*10), has
				// stars; chapter 1 has no lock lookup.
				if( asamaYildizSayisi > 0 )
				{
					GameObject.Find("bolum-"+(i+1)+"-kilit").SetActive(false);
				}
			}
			
			GameObject.Find("bolum-"+(i+1)+"-yildizsayisi").GetComponent<TextMesh>().text = "x"+bolumYildizSayisi[i];
			GameObject.Find("bolum-"+(i+1)+"-zorluk").GetComponent<TextMesh>().text = bolumAsamaSayisi[i]+"/10";
		}
		
		Invoke("AyarYukle", .5f);
		SelviZoAdMobTamEkran.Yapilandir();
		AdMob.Yapilandir();
	}
	
	void AyarYukle() {
		Ayar.GrafikAyarlariniYukle();
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			// Escape reuses the back button's click handler.
			GameObject.Find("geri").SendMessage("OnMouseUp");
		}
		
		GetComponent<SpriteRenderer>().sprite = Ayar.Dil == "TR" ? OynaButon : PlayButon;
	}
	
	void OnGUI()
	{
	}
	
	private void OnMouseUp()
	{
		AnaMenuKontol.Ses_Tik();
		
		AnaMenuKontol.GosterilenMenu = 1;
		
		GameObject anaMenu = GameObject.Find("anamenu");
		GameObject bolumButonlari = GameObject.Find("bolum-butonlari");
		
		StartCoroutine(
			Hareketlendirme.Hareket(anaMenu.transform, anaMenu.transform.position, new Vector3(-10, 0, 0), 0.2f)
		);
		bolumButonlari.transform.position = Vector3.zero;
		
		bolumButonlari.BroadcastMessage("Oynat");
	}
	
	private void HareketBitti() {
	}
}
