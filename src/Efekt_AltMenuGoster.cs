/*
 * Slides the bottom menu along x with a 0.75 s decaying-sine animation. Goster moves it toward 0,
 * while Gizle moves it toward -5 and also hides the quality menu. Start parks the menu at x = -10,
 * and Update runs only while AnimasyonOynat is set, with t clamped to 1.
 */
using UnityEngine;

public class Efekt_AltMenuGoster : MonoBehaviour {

	bool Gorunur = false;
	bool AnimasyonOynat = false;
	float gecenZaman = 0;
	float AnimasyonSuresi = 0.75f;

	// Use this for initialization
	void Start () {
	
		transform.localPosition = new Vector3(-10,0,0);
	}
	
	// Update is called once per frame
	void Update () {
	
		if(!AnimasyonOynat) return;
		
		gecenZaman += Time.deltaTime;
		float t = gecenZaman / AnimasyonSuresi;
		
		if(t > 1) {AnimasyonOynat=false; t=1;}
		
		float amplitud = AnimasyonSuresi * 0.3f;
		
		float Z = 0;
		
		if(Gorunur)
		{
			// With amplitud at 0.225, the sine runs about 20.9 t radians while 2^(-10t) damps it,
			// so at t = 1 the offset is near 0.
			Z = 5 * (Mathf.Pow(2,-10*t) * Mathf.Sin(t*AnimasyonSuresi*((2*Mathf.PI)/amplitud)));
		}
		else
		{
			Z = -5 + 5 * (Mathf.Pow(2,-10*t) * Mathf.Sin(AnimasyonSuresi*((2*Mathf.PI)/amplitud)));
		}
        
        transform.localPosition = new Vector3(Z, 0, 0);
	}
	
	public void Gizle()
	{
		if(!Gorunur) return;
		GameObject.Find("kalite-menu").SendMessage("Gizle");
		
		Gorunur = false;
		AnimasyonOynat = true;
		gecenZaman = 0;
	}
	
	public void Goster()
	{
		if(Gorunur) return;
		
		Gorunur = true;
		AnimasyonOynat = true;
		gecenZaman = 0;
	}
}
