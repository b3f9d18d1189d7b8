/*
 * Draws a horizontal gauge in OnGUI at the object's screen position while Gorunur is set. A
 * background of left cap, stretched middle and right cap spans Genislik pixels. A foreground of
 * the same three parts spans Genislik × YuzdeOran. GostergeGoster and GostergeGizle toggle
 * visibility, and YuzdeDegistir sets the ratio, which OnGUI clamps.
 */
using UnityEngine;

public class GostergeCiz : MonoBehaviour 
{

    #region Degiskenler özel
    public float Genislik = 150f;
    public float YuzdeOran = 0.5f;

    public Texture AltKatmanSag;
    public Texture AltKatmanSol;
    public Texture AltKatmanDoseme;

    public Texture UstKatmanSag;
    public Texture UstKatmanSol;
    public Texture UstKatmanDoseme;

    public bool Gorunur = false;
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

        //yuzdelik kısmın çizimi

        Vector3 koordinat = Camera.main.WorldToScreenPoint(transform.position);
        float x = koordinat.x;
        // GUI y counts down from the top while screen points count up from the bottom; with height
        // 600, a point at y 100 is drawn at 500.
        float y = -koordinat.y + Screen.height;

        // The middle fills the space between the caps and is drawn first, so the caps cover its
        // ends.
        GUI.DrawTexture(new Rect(x - Genislik / 2f + AltKatmanSol.width, y, Genislik - AltKatmanSol.width - AltKatmanSag.width, AltKatmanDoseme.height), AltKatmanDoseme);
        //sol
        GUI.DrawTexture(new Rect(x - Genislik / 2f, y, AltKatmanSol.width, AltKatmanSol.height), AltKatmanSol);

        //sag
        GUI.DrawTexture(new Rect(x + Genislik / 2f - AltKatmanSag.width, y, AltKatmanSag.width, AltKatmanSag.height), AltKatmanSag);

        //hareket ettirilebilir yuzdelik hesaplama
        if (YuzdeOran < 0.14f)
            YuzdeOran = 0.14f;

        // The ratio is clamped to 0.14…1 and written back to the field, so out-of-range values
        // from YuzdeDegistir stay corrected.
        if (YuzdeOran > 1f)
            YuzdeOran = 1f;

        // Example: Genislik 150 and ratio 0.5 give a 75-pixel foreground.
        float gecerliYuzdelikGenislik = Genislik * YuzdeOran;

        // The foreground middle and right cap end at left edge + gecerliYuzdelikGenislik, so the
        // bar grows from the left.
        GUI.DrawTexture(new Rect(x - Genislik / 2f + UstKatmanSol.width, y, gecerliYuzdelikGenislik - UstKatmanSol.width - UstKatmanSag.width, UstKatmanDoseme.height), UstKatmanDoseme);
        //sol
        GUI.DrawTexture(new Rect(x - Genislik / 2f, y, UstKatmanSol.width, UstKatmanSol.height), UstKatmanSol);

        //sag
        GUI.DrawTexture(new Rect(x - Genislik / 2f + gecerliYuzdelikGenislik - UstKatmanSag.width, y, UstKatmanSag.width, UstKatmanSag.height), UstKatmanSag);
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
