/*
 * A stepped gauge. While Gorunur is set, OnGUI picks one Dosemeler texture from YuzdeOran, clamped
 * to 0…1. It draws that texture centred horizontally on the object's screen position, with its top
 * edge at that point.
 */
using UnityEngine;

public class MaviGosterge : MonoBehaviour {

    #region Degiskenler özel

    public bool Gorunur;

    public Texture[] Dosemeler;

    public float YuzdeOran=0.6f;

    #endregion


    #region metodlar özel

    #endregion



    #region metodlar

    #endregion
	
	#region MonoBehaviour
    void Start()
    {
    }
	
	void Update ()
	{
	    
	}

    void OnGUI()
    {

        if (Gorunur == false)
            return;

        Vector3 koordinat = Camera.main.WorldToScreenPoint(transform.position);
        float x = koordinat.x;
        float y = -koordinat.y + Screen.height;

        //hareket ettirilebilir yuzdelik hesaplama
        if (YuzdeOran < 0)
            YuzdeOran = 0;

        if (YuzdeOran > 1f)
            YuzdeOran = 1f;

        // Example with 5 textures: ratio 0.6 gives index 3; ratio 1.0 gives 5, which the next
        // check lowers to 4.
        int index = (int)(YuzdeOran * Dosemeler.Length);
        if (index >= Dosemeler.Length)
            index = Dosemeler.Length - 1;

        // width / 2 is integer division, so odd widths shift half a pixel left.
        GUI.DrawTexture(new Rect(x - Dosemeler[index].width / 2, y, Dosemeler[index].width, Dosemeler[index].height), Dosemeler[index]);
    }

    public void GostergeGoster()
    {
        Gorunur = true;
    }

    public void GostergeGizle()
    {
        Gorunur = false;
    }

    public void YuzdeDegistir(float deger)
    {
        YuzdeOran = deger;
    }

	#endregion
}
