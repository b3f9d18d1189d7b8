/*
 * Music toggle: the icon follows whether the main camera's second AudioSource is playing, while a
 * click flips Ayar.Muzik and hides the quality menu.
 */
using UnityEngine;

public class MuzikButon : MonoBehaviour {
	
	public Sprite MuzikAcik;
	public Sprite MuzikKapali;
	
	AudioSource arkaPlanMuzik;
	
	// Use this for initialization
	void Start () {
		arkaPlanMuzik = Camera.main.GetComponents<AudioSource>()[1];
	}
	
	// Update is called once per frame
	void Update () {
	
		GetComponent<SpriteRenderer>().sprite = !arkaPlanMuzik.isPlaying ? MuzikKapali : MuzikAcik;
	}
	
	void OnMouseUp()
	{
		Ayar.Muzik = !Ayar.Muzik;
		AnaMenuKontol.Ses_Tik();
		GameObject.Find("kalite-menu").SendMessage("Gizle");
	}
}
