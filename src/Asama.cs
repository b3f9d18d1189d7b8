/*
 * Static state of the current stage: lives, remaining time, collected and total counts, and 20x20
 * grids of boxes and pickups indexed by rounded world x and z. Yapilandir activates the stage's
 * child object, broadcasts Ayarla, then rebuilds the grids and refreshes the HUD texts.
 * AsamaBaslat resets the time and shared lists, then loads the game scene.
 */
using UnityEngine;

public class Asama {

	public static int AsamaNo = 0;
	
	public static int CanSayisi = 3;
	public static float KalanZaman = 120;
	
	/// <summary>
	/// Cells are indexed [rounded x, rounded z], so objects must sit within 0..19 on both axes.
	/// </summary>
	public static GameObject[,] Kutular = new GameObject[20,20];
	public static GameObject[,] Nesneler = new GameObject[20,20];
	
	// Kemik
	public static int alinanKemikSayisi = 0;
	public static int toplamKemikSayisi = 0;
	
	// Kup
	public static int alinanKupSayisi = 0;
	public static int toplamKupSayisi = 0;
	
	// Altin
	public static int alinanAltinSayisi = 0;
	public static int toplamAltinSayisi = 0;
	public static int simdiyeKadarAlinanAltinSayisi = 0;
	
	// Use this for initialization
	public static void Yapilandir () {
		GameObject asamalar = GameObject.Find("Asamalar");
		
		// Only the child named Asama-N stays active, and at most the first 50 children are
		// checked.
		if(AsamaNo > 0)
		{
			for(int i = 0; i < 50; i ++)
			{
				if(i >= asamalar.transform.childCount)
					break;
					
				bool gozuksun = asamalar.transform.GetChild(i).name == "Asama-"+AsamaNo;
				asamalar.transform.GetChild(i).gameObject.SetActive(gozuksun);
			}
			asamalar.BroadcastMessage("Ayarla");
		}else
		{
			asamalar.BroadcastMessage("Ayarla");
		}
		
		// Set one above the starting count so that canKaybetti drops it to 3 and also writes the
		// HUD text.
		CanSayisi = 4;
		canKaybetti();
		KupleriYapilandir();
		NesneleriYapilandir();
	}
	
	public static void KupleriYapilandir()
	{
		// Kupler
		toplamKupSayisi = 0;
		alinanKupSayisi = 0;
		
		// Butun kutulari nesnesine ekliyorum ve kup sayisini hesapliyorum
		GameObject[] kutular = GameObject.FindGameObjectsWithTag("Kutu");
		foreach(GameObject kutu in kutular)
		{
			Kutular[Mathf.RoundToInt(kutu.transform.position.x), Mathf.RoundToInt(kutu.transform.position.z)] = kutu;
			
			if(kutu.renderer.material.name.Contains("kup-mat"))
			{
				// Adds the digit that starts the third dash-separated part of the material name;
				// for example, a third part beginning with 3 adds 3.
				toplamKupSayisi += int.Parse(kutu.renderer.material.name.Split(new char[]{'-'})[2][0].ToString());
			}
		}
	}
	
	public static void NesneleriYapilandir () {
		// Kemikler
		toplamKemikSayisi = 0;
		toplamAltinSayisi = 0;
		
		// Butun kemikleri nesnesine ekliyorum
		GameObject[] kemikler = GameObject.FindGameObjectsWithTag("Kemik");
		foreach(GameObject kemik in kemikler)
		{
			Nesneler[Mathf.RoundToInt(kemik.transform.position.x), Mathf.RoundToInt(kemik.transform.position.z)] = kemik;
			toplamKemikSayisi ++;
		}
		
		GameObject[] altinlar = GameObject.FindGameObjectsWithTag("Altin");
		foreach(GameObject altin in altinlar)
		{
			Nesneler[Mathf.RoundToInt(altin.transform.position.x), Mathf.RoundToInt(altin.transform.position.z)] = altin;
			// Each gold object counts as 10 toward the total.
			toplamAltinSayisi += 10;
		}
		
		GameObject[] saatler = GameObject.FindGameObjectsWithTag("Saat");
		foreach(GameObject saat in saatler)
		{
			Nesneler[Mathf.RoundToInt(saat.transform.position.x), Mathf.RoundToInt(saat.transform.position.z)] = saat;
		}
		
		GameObject[] mizraklar = GameObject.FindGameObjectsWithTag("Mizrak");
		foreach(GameObject mizrak in mizraklar)
		{
			Nesneler[Mathf.RoundToInt(mizrak.transform.position.x), Mathf.RoundToInt(mizrak.transform.position.z)] = mizrak;
		}
		
		// Kemikleri yap
		alinanKemikSayisi = -1;
		kemikAlindi();
		
		alinanAltinSayisi = -1;
		altinAlindi();
	}
	
	public static void kemikAlindi()
	{
		alinanKemikSayisi ++;
		string r = alinanKemikSayisi+"/"+toplamKemikSayisi;
		GameObject.Find("text-kemik").guiText.text = r;
		GameObject.Find("text-kemik-alt").guiText.text = r;
	}
	
	public static void canKaybetti()
	{
		CanSayisi --;
		string r = "x"+CanSayisi;
		
		GameObject.Find("text-can").guiText.text = r;
		GameObject.Find("text-can-alt").guiText.text = r;
	}
	
	public static void altinAlindi()
	{
		alinanAltinSayisi ++;
		string r = alinanAltinSayisi+"/"+toplamAltinSayisi;
		
		GameObject.Find("text-altin").guiText.text = r;
		GameObject.Find("text-altin-alt").guiText.text = r;
	}
	
	public static void Temizle()
	{
		toplamKemikSayisi = 0;
		toplamKupSayisi = 0;
		// Empties the static lists that enemies and the box types fill, before the next scene
		// registers its own.
		Dusman.Dusmanlar.Clear();
		DusenKutu.DusenKutular.Clear();
		SihirliKutu.SihirliKutular.Clear();
	}
	
	public static void AsamaBaslat(int AsamaNo)
	{
		// This is the default time; the stage's own Sure replaces it when Ayarla is broadcast.
		KalanZaman = 120;
		Asama.AsamaNo = AsamaNo;
		Temizle();
		GecisEfekti.LoadLevel("OyunEkrani");
	}
}
