using UnityEngine;

/// <summary>
/// Quality option button whose object name (normal, yuksek, cok-yuksek) maps to an
/// Ayar.GrafikKalite level of 0, 2 or 4. A click sets that level, and each frame shows the Aktif
/// sprite only on the button matching the current level.
/// </summary>
public class KaliteButon : MonoBehaviour {
	
	public Sprite Aktif;
	public Sprite Pasif;
	
	private SpriteRenderer spr;
	
	// Use this for initialization
	void Start () {
		
		spr = GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame
	void Update () {
	
		if(name == "normal"){
			spr.sprite = Ayar.GrafikKalite == 0 ? Aktif : Pasif;
		}
		if(name == "yuksek"){
			spr.sprite = Ayar.GrafikKalite == 2 ? Aktif : Pasif;
		}
		if(name == "cok-yuksek"){
			spr.sprite = Ayar.GrafikKalite == 4 ? Aktif : Pasif;
		}
	}
	
	void OnMouseUp()
	{
		AnaMenuKontol.Ses_Tik();
		
		if(name == "normal"){
			Ayar.GrafikKalite = 0;
		}
		if(name == "yuksek"){
			Ayar.GrafikKalite = 2;
		}
		if(name == "cok-yuksek"){
			Ayar.GrafikKalite = 4;
		}
	}
}
