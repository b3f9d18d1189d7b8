using UnityEngine;

public class AsamaButon : MonoBehaviour {

	private bool Kilitli = true;
	// Use this for initialization
	void Start () {
	
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI()
	{
	}
	
	private void OnMouseUp()
	{
		if(Kilitli) return;
		
		AnaMenuKontol.Ses_Tik();
		// The delay lets the click sound play before the scene changes.
		Invoke("AsamaBaslat",0.3f);
	}
	
	private void AsamaBaslat()
	{
		// The level number is the third dash-separated part of the object name, so "asama-buton-7"
		// starts level 7.
		Asama.AsamaBaslat( int.Parse(name.Split(new char[]{'-'})[2]) );
	}
	
	public void KilitAc()
	{
		Kilitli = false;
	}
}
