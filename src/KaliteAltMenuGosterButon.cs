using UnityEngine;


public class KaliteAltMenuGosterButon : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Static, so Efekt_KaliteMenuGoster can keep it in step when the menu is closed from
	/// elsewhere.
	/// </summary>
	public static bool Gorunur = false;
	
	void OnMouseUp()
	{
		AnaMenuKontol.Ses_Tik();
		
		Gorunur = !Gorunur;
		
		if(Gorunur)
		{
			GameObject.Find("kalite-menu").SendMessage("Goster");
		}else
		{
			GameObject.Find("kalite-menu").SendMessage("Gizle");
		}
	}
}
