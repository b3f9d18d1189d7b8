using UnityEngine;

public class ArkaPlanResim : MonoBehaviour {

	// Use this for initialization
	void Start () {
		transform.position = new Vector3(0,0, transform.position.z);
		transform.localScale = Vector3.zero;
		// Sets the GUI texture to fill the whole screen at its current size.
		guiTexture.pixelInset = new Rect(0,0, Screen.width, Screen.height);
	}
}
