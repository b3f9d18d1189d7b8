using UnityEngine;

public class SesButon : MonoBehaviour {
	
	public Sprite SesAcik;
	public Sprite SesKapali;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// The icon follows AudioListener.pause, not the Ayar.Ses flag.
		GetComponent<SpriteRenderer>().sprite = AudioListener.pause ? SesKapali : SesAcik;
	}
	
	void OnMouseUp()
	{
		Ayar.Ses = !Ayar.Ses;
		AnaMenuKontol.Ses_Tik();
		// Changing a setting also closes the quality submenu.
		GameObject.Find("kalite-menu").SendMessage("Gizle");
	}
}
