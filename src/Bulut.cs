using UnityEngine;

/// <summary>
/// Moves a cloud along x and wraps it between -55 and 55 so it loops forever.
/// </summary>
public class Bulut : MonoBehaviour {

	public float HizX;
	
	// Use this for initialization
	void Start () {
		konumX = transform.position.x;
		konumY = transform.position.y;
		konumZ = transform.position.z;
	}
	
	float konumX;
	float konumY;
	float konumZ;
	
	// Update is called once per frame
	void Update () {
		
		konumX += Time.deltaTime * HizX;
		// Going past one edge puts it at the opposite edge.
		if(konumX < -55) konumX = 55;
		if(konumX > 55) konumX = -55;
		transform.position = new Vector3(konumX, konumY, konumZ);
	}
}
