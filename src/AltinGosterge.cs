/*
 * While Gorunur is set, draws a gold icon with OnGUI that flies from just above this object toward
 * the GUI point (220, 0) and shrinks to nothing. Update advances zaman by 2.5 per second, so each
 * flight takes 0.4 s before it restarts from a freshly read source position.
 */
using UnityEngine;

public class AltinGosterge : MonoBehaviour {
	
	public Texture AltinSprite;
	bool Gorunur = false;
	float zaman = 0;
	float hedefX, hedefY;
	float kaynakX, kaynakY;
	int en = 50;
	int boy = 50;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Gorunur)
		{
			zaman += Time.deltaTime * 2.5f;
			
			if(zaman > 1)
			{
				zaman = 0;
				
				Vector3 sp = Camera.main.WorldToScreenPoint(transform.position + Vector3.up);
				kaynakX = sp.x;
				// Flips y because screen points count up from the bottom while GUI rects count
				// down from the top.
				kaynakY = -sp.y + Screen.height;
				
				hedefX = 220;
				hedefY = 0;
			}
		}
	}
	
	void OnGUI()
	{
		if(Gorunur)
		{
			float hx = kaynakX + (hedefX - kaynakX) * zaman;
			float hy = kaynakY + (hedefY - kaynakY) * zaman;
			
			GUI.DrawTexture(new Rect(hx - en / 2, hy, en * (1 - zaman), boy * (1 - zaman)), AltinSprite);
		}
	}
	
	public void GostergeGoster()
	{
		// Starting at 1 makes the next Update pass 1 and compute the source position at once.
		zaman = 1;
		Gorunur = true;
	}
	
	public void GostergeGizle()
	{
		Gorunur = false;
	}
	
	public void YuzdeDegistir( float deger )
	{
	}
}
