using UnityEngine;

// Asamalara gonderilen mesajlar
public class AsamaBilgileri : MonoBehaviour
{
	public int OyuncuBaslangicX = 0;
	public int OyuncuBaslangicZ = 0;
	public int Sure = 120;
	public string HareketAdi = "";
	
	// Use this for initialization
	void Start () {
	
	}
	
	// OyunEkrani basladiginda atilan rutine cevap
	void Ayarla()
	{
		// Sent by Asama.Yapilandir; passes this level's start cell and time limit to the player
		// and the level.
		Oyuncu.OyuncuBaslangicX = OyuncuBaslangicX;
		Oyuncu.OyuncuBaslangicZ = OyuncuBaslangicZ;
		Asama.KalanZaman = Sure;
		DokunmaEgitmeni.HareketAdi = HareketAdi;
	}
}
