using UnityEngine;

public class DilButon : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// The sprite is set every frame, so it follows Ayar.Dil whatever changes it.
		GetComponent<SpriteRenderer>().sprite = Ayar.Dil == "TR" ? TR : EN;
	}
	
	public Sprite TR;
	public Sprite EN;
	
	void OnMouseUp()
	{
		AnaMenuKontol.Ses_Tik();
		
		// Any value other than "TR" switches to "TR".
		Ayar.Dil = Ayar.Dil == "TR" ? "EN" : "TR";
	}
}
