/*
 * Applies the same decaying-sine slide as the bottom menu, but on y for the quality menu: shown
 * settles near 0, hidden near 5, and Start parks it at y = -10. Goster and Gizle also set
 * KaliteAltMenuGosterButon.Gorunur so that button's toggle matches the panel.
 */
using UnityEngine;

public class Efekt_KaliteMenuGoster : MonoBehaviour {

	bool Gorunur = false;
	bool AnimasyonOynat = false;
	float gecenZaman = 0;
	float AnimasyonSuresi = 0.75f;

	// Use this for initialization
	void Start () {
	
		transform.localPosition = new Vector3(0,-10,0);
	}
	
	// Update is called once per frame
	void Update () {
	
		if(!AnimasyonOynat) return;
		
		gecenZaman += Time.deltaTime;
		float t = gecenZaman / AnimasyonSuresi;
		
		// Clamping t holds the final value and stops further updates.
		if(t > 1) {AnimasyonOynat=false; t=1;}
		
		float amplitud = AnimasyonSuresi * 0.3f;
		
		float Z = 0;
		
		if(Gorunur)
		{
			Z = 5 * (Mathf.Pow(2,-10*t) * Mathf.Sin(t*AnimasyonSuresi*((2*Mathf.PI)/amplitud)));
		}
		else
		{
			Z = 5 - 5 * (Mathf.Pow(2,-10*t) * Mathf.Sin(AnimasyonSuresi*((2*Mathf.PI)/amplitud)));
		}
        
        transform.localPosition = new Vector3(0, Z, 0);
	}
	
	public void Gizle()
	{
		if(!Gorunur) return;
		
		Gorunur = false;
		KaliteAltMenuGosterButon.Gorunur = false;
		AnimasyonOynat = true;
		gecenZaman = 0;
	}
	
	public void Goster()
	{
		if(Gorunur) return;
		
		Gorunur = true;
		KaliteAltMenuGosterButon.Gorunur = true;
		AnimasyonOynat = true;
		gecenZaman = 0;
	}
}
