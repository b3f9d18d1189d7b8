/*
 * Back button, also triggered by Escape from OyunuBaslat. It pulses its scale, then steps back one
 * menu level based on AnaMenuKontol.GosterilenMenu. From the main menu it quits; from the chapter
 * list it slides the main menu back in; from a stage panel it slides that panel out and restores
 * the chapter panel.
 */
using UnityEngine;

public class GeriButon : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseUp()
	{
		AnaMenuKontol.Ses_Tik();
		GameObject anaMenu = GameObject.Find("anamenu");
		GameObject bolumButonlari = GameObject.Find("bolum-butonlari");
		
		StartCoroutine(
			Hareketlendirme.BoyutDegistir(transform, Vector3.one * 1.3f, Vector3.one, 0.25f)
		);
		
		switch(AnaMenuKontol.GosterilenMenu)
		{
			case 0:
			
				Application.Quit();
				
			break;
			
			case 1 :
			
				AnaMenuKontol.GosterilenMenu = 0;
			
				StartCoroutine(
					Hareketlendirme.Hareket(anaMenu.transform, anaMenu.transform.position, Vector3.zero, 0.2f)
				);
				StartCoroutine(
					Hareketlendirme.Hareket(bolumButonlari.transform, bolumButonlari.transform.position, new Vector3(10, 0, 0), 0.2f)
				);
				
			break;
			
			case 2:
			
				AnaMenuKontol.GosterilenMenu = 1;
				GameObject asamaButonlari = GameObject.Find("asama-butonlari-"+AnaMenuKontol.GosterilenBolumButonlari);
				
				StartCoroutine(
					Hareketlendirme.Hareket(asamaButonlari.transform, asamaButonlari.transform.position, new Vector3(10, 0, 0), 0.2f)
				);
				// The chapter panel is snapped to the origin and its children receive Oynat, just
				// as when it opens from the play button.
				bolumButonlari.transform.position = Vector3.zero;
				
				bolumButonlari.BroadcastMessage("Oynat");
				
			break;
		}
	}
}
