/*
 * Keyboard controls. The arrow keys send codes 0–3 (up, down, right, left) to
 * Oyuncu.Sahip.Hareket, and Space jumps. Escape sends Duraklat to the object named
 * "DuraklatButon". Each key is checked on its own, so several presses in one frame all act.
 */
using UnityEngine;

public class Klavye : MonoBehaviour {

	#region Degiskenler
	#endregion
	
	#region MonoBehaviour
	void Start()
	{
	}
	
	void Update()
	{
	if(Input.GetKeyDown(KeyCode.UpArrow))
	{
    Oyuncu.Sahip.Hareket(0);
	}
	if(Input.GetKeyDown(KeyCode.DownArrow))
	{
    Oyuncu.Sahip.Hareket(1);
	}
    if (Input.GetKeyDown(KeyCode.RightArrow))
	{
    Oyuncu.Sahip.Hareket(2);
	}
    if (Input.GetKeyDown(KeyCode.LeftArrow))
	{
    Oyuncu.Sahip.Hareket(3);
	}
    //Zıplama
    if (Input.GetKeyDown(KeyCode.Space))
	{
	  Oyuncu.Sahip.Zipla();
	}

    if (Input.GetKeyDown(KeyCode.Escape))
    {
        GameObject.Find("DuraklatButon").SendMessage("Duraklat");
    }
		
	}
	#endregion
	#region metodlar
	#endregion
	
}
