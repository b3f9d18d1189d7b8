/*
 * Holds shared main-menu state. GosterilenMenu picks which panel sits at the origin: 0 is the main
 * menu, 1 the chapter buttons, and 2 the stage buttons of chapter GosterilenBolumButonlari. Goster
 * lays the panels out to match.
 */
using UnityEngine;

public class AnaMenuKontol {
	
	public static int GosterilenMenu = 0;
	public static int GosterilenBolumButonlari = 1;
	
	public static void Ses_Tik()
	{
		GameObject.Find("Kamera").GetComponents<AudioSource>()[0].Play();
	}
	
	public static void Goster()
	{
		GameObject anaMenu = GameObject.Find("anamenu");
		GameObject bolumButonlari = GameObject.Find("bolum-butonlari");
		GameObject asamaButonlari = GameObject.Find("asama-butonlari-1");
		
		// Every panel is first parked off screen so that only the chosen one ends up at the
		// origin.
		anaMenu.transform.position = new Vector3(-10, 0, 0);
		bolumButonlari.transform.position = new Vector3(10, 0, 0);
		asamaButonlari.transform.position = new Vector3(20, 0, 0);
		
		switch(GosterilenMenu)
		{
			case 0:
			anaMenu.transform.position = Vector3.zero;
			break;
			
			case 1:
			bolumButonlari.transform.position = Vector3.zero;
			break;
			
			case 2:
			GameObject.Find("asama-butonlari-"+GosterilenBolumButonlari).transform.position = Vector3.zero;
			break;
		}
	}
}
