/*
 * Toggles the settings menu. Each click plays the tick sound and starts a 0.3 s rotation coroutine
 * toward +1000 or -1000 on z, then shows or hides the alt-menu panel.
 */
using UnityEngine;

public class AyarButon : MonoBehaviour {

	bool Gorunur = false;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseUp()
	{
		AnaMenuKontol.Ses_Tik();
		
		Gorunur = !Gorunur;
		
		if(Gorunur)
		{
			StartCoroutine(
				Hareketlendirme.AciDegistir(transform, new Vector3(0,0,0), new Vector3(0,0,1000), 0.3f)
			);
			
			GameObject.Find("alt-menu").SendMessage("Goster");
		}
		else
		{
			StartCoroutine(
				Hareketlendirme.AciDegistir(transform, new Vector3(0,0,0), new Vector3(0,0,-1000), 0.3f)
			);
			
			GameObject.Find("alt-menu").SendMessage("Gizle");
		}
	}
}
