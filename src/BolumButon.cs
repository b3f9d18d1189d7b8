/*
 * Chapter button: a click reads the chapter number from the object's name and switches the menu
 * state to the stage panel. It then slides the chapter panel out to the left while that chapter's
 * stage panel slides in from the right.
 */
using UnityEngine;

public class BolumButon : MonoBehaviour {
	
	private bool Kilitli = false;
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	void OnGUI()
	{
	}
	
	private void OnMouseUp()
	{
		if(Kilitli) return;
		
		AnaMenuKontol.Ses_Tik();
		
		AnaMenuKontol.GosterilenMenu = 2;
		// The chapter number is the third dash-separated part of this object's name.
		AnaMenuKontol.GosterilenBolumButonlari = int.Parse(name.Split(new char[]{'-'})[2]);
		GameObject bolumButonlari = GameObject.Find("bolum-butonlari");
		GameObject asamaButonlari = GameObject.Find("asama-butonlari-"+AnaMenuKontol.GosterilenBolumButonlari);
		
		StartCoroutine(
			Hareketlendirme.Hareket(bolumButonlari.transform, bolumButonlari.transform.position, new Vector3(-10, 0, 0), 0.2f)
		);
		StartCoroutine(
			Hareketlendirme.Hareket(asamaButonlari.transform, new Vector3(10, 0, 0), new Vector3(0,0,0), 0.2f)
		);
	}
	
	public void KilitAc()
	{
		Kilitli = false;
	}
}
