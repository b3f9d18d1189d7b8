/*
 * Each frame, places the camera rig from the player's position. x and z trail the player by 3
 * units but stay 0 until the player passes 3. y is the player's height minus oyuncuKonumFark.y,
 * never below 0. Start activates the first child.
 */
using UnityEngine;

public class Kameraman : MonoBehaviour {
	#region Degiskenler
    private float X;
    private float Y;
    private float Z;
	#endregion
	
	#region MonoBehaviour
	void Start()
	{
        transform.GetChild(0).gameObject.SetActive(true);
	}
	
	void Update()
	{
        if (Oyuncu.Sahip.gameObject.transform.position.x > 3f)
        {
            // Example: player x 5 gives camera x 2; player x 2 keeps it at 0.
            X = Oyuncu.Sahip.gameObject.transform.position.x - 3f;
        }
        else
        {
            X = 0;
        }
        if (Oyuncu.Sahip.gameObject.transform.position.z > 3f)
        {
            Z = Oyuncu.Sahip.gameObject.transform.position.z - 3f;
        }
        else
        {
            Z = 0;
        }

        Y = Oyuncu.Sahip.gameObject.transform.position.y - Oyuncu.Sahip.oyuncuKonumFark.y;
        if (Y < 0)
        {
            Y = 0;
        }

        transform.position = new Vector3(X, Y, Z);
	}
	#endregion
	#region methods
	#endregion
}
