using UnityEngine;
using System.Collections;

/// <summary>
/// The player: goes a box at a time on the 20x20 grid, takes what it lands on and loses a life when
/// it falls or is caught.
/// </summary>
public class Oyuncu : MonoBehaviour
{
	#region Degiskenler
	public static Oyuncu Sahip;
	public static int OyuncuBaslangicX = 0;
	public static int OyuncuBaslangicZ = 0;
	/// <summary>
	/// The box the player stands on; null while it is between boxes.
	/// </summary>
	public static GameObject SimdikiKutu;
	
	public bool OyunBitti = false;
	public bool Oldu = false;
	public Vector3 oyuncuKonumFark = new Vector3(0, 1, 0);
	#endregion
	
	#region Degiskenler ozel
	private bool hareketEdiyor = false;
	private int sonYon = 0;
	private float asamaSuresi;
	#endregion
	
	#region MonoBehaviour
	void Start()
	{
		Sahip = this;
		SimdikiKutu = null;
		Asama.Yapilandir();
		asamaSuresi = Asama.KalanZaman;
		BaslangicKutusunaGec();
	}
	
	void Update()
	{
		if(OyunBitti)
			return;
		
		Asama.KalanZaman -= Time.deltaTime;
		// The time bars draw the time left over the level's time; AltinGosterge lets it pass.
		SendMessage("YuzdeDegistir", Asama.KalanZaman / asamaSuresi);
		if(Asama.KalanZaman <= 0)
		{
			Kaybetti();
		}
	}
	#endregion
	
	#region metodlar
	/// <summary>
	/// 0 is +z, 1 is -z, 2 is +x, 3 is -x.
	/// </summary>
	public void Hareket(int yon)
	{
		sonYon = yon;
		Git(yon, 1);
	}
	
	public void Zipla()
	{
		Git(sonYon, 2);
	}
	
	public void Oldur(string sebep)
	{
		// Only one life is lost, however many things kill the player before it comes back.
		if(Oldu || OyunBitti)
			return;
		Oldu = true;
		Asama.canKaybetti();
		
		if(Asama.CanSayisi > 0)
			Invoke("Diril", 1f);
		else
			Kaybetti();
	}
	
	public void Dusur()
	{
		if(Oldu || OyunBitti)
			return;
		StartCoroutine(
			Hareketlendirme.Hareket(transform, transform.position, transform.position + new Vector3(0,-10,0), 0.55f)
		);
		Oldur("DUSME");
	}
	#endregion
	
	#region metodlar ozel
	void Git(int yon, int adim)
	{
		if(hareketEdiyor || Oldu || OyunBitti || Menu.Duraklatildi)
			return;
		
		int x = Mathf.RoundToInt(transform.position.x) + (yon == 2 ? adim : yon == 3 ? -adim : 0);
		int z = Mathf.RoundToInt(transform.position.z) + (yon == 0 ? adim : yon == 1 ? -adim : 0);
		if(x < 0 || x > 19 || z < 0 || z > 19)
			return;
		
		KutudanAyril();
		hareketEdiyor = true;
		StartCoroutine(
			Hareketlendirme.Hareket(transform, transform.position, HucreKonumu(x, z), adim == 1 ? 0.25f : 0.4f)
		);
	}
	
	// Onto the cell at the height of its box, even while the box still slides there, or level into
	// the gap where there is none.
	Vector3 HucreKonumu(int x, int z)
	{
		GameObject kutu = Asama.Kutular[x, z];
		return kutu != null ? new Vector3(x, kutu.transform.position.y, z) + oyuncuKonumFark : new Vector3(x, transform.position.y, z);
	}
	
	void KutudanAyril()
	{
		if(SimdikiKutu != null)
			SimdikiKutu.SendMessage("OyuncuGitti");
		SimdikiKutu = null;
	}
	
	/// <summary>
	/// Sent at the end of every move, and by the box under the player when it falls or moves.
	/// </summary>
	void HareketBitti()
	{
		hareketEdiyor = false;
		if(Oldu || OyunBitti)
			return;
		
		int x = Mathf.RoundToInt(transform.position.x);
		int z = Mathf.RoundToInt(transform.position.z);
		GameObject kutu = Asama.Kutular[x, z];
		if(kutu == null)
		{
			Dusur();
			return;
		}
		
		SimdikiKutu = kutu;
		kutu.SendMessage("OyuncuUstunde");
		SihirliKutu.OyuncuKonumuDegisti(x, z);
		
		GameObject nesne = Asama.Nesneler[x, z];
		if(nesne == null)
			return;
		
		if(nesne.tag == "Mizrak")
		{
			Oldur("MIZRAK");
			return;
		}
		
		nesne.SetActive(false);
		Asama.Nesneler[x, z] = null;
		
		if(nesne.tag == "Kemik")
		{
			Asama.kemikAlindi();
			if(Asama.alinanKemikSayisi >= Asama.toplamKemikSayisi)
				Kazandi();
		}
		if(nesne.tag == "Altin")
		{
			StartCoroutine(AltinTopla());
		}
		if(nesne.tag == "Saat")
		{
			Asama.KalanZaman = asamaSuresi;
		}
	}
	
	/// <summary>
	/// A gold counts 10, one for each coin that flies to the counter.
	/// </summary>
	IEnumerator AltinTopla()
	{
		AltinGosterge gosterge = GetComponent<AltinGosterge>();
		gosterge.GostergeGoster();
		for(int i = 0; i < 10; i++)
		{
			yield return new WaitForSeconds(0.4f);
			Asama.altinAlindi();
		}
		gosterge.GostergeGizle();
	}
	
	void BaslangicKutusunaGec()
	{
		KutudanAyril();
		transform.position = HucreKonumu(OyuncuBaslangicX, OyuncuBaslangicZ);
		HareketBitti();
	}
	
	void Diril()
	{
		Oldu = false;
		Dusman.HerkesBaslangicKonumuna();
		DusenKutu.DusenKutularYerlerine();
		BaslangicKutusunaGec();
	}
	
	void Kazandi()
	{
		OyunBitti = true;
		// One star a life left, kept only where it is more than the stars won before.
		string asamaID = "ASAMA-"+Asama.AsamaNo;
		if(Asama.CanSayisi > PlayerPrefs.GetInt(asamaID))
			PlayerPrefs.SetInt(asamaID, Asama.CanSayisi);
		Menu.Sahip.AsamaSec();
	}
	
	void Kaybetti()
	{
		OyunBitti = true;
		Menu.Sahip.Duraklat();
	}
	#endregion
}
