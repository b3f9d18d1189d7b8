/*
 * While Gorunur is set, draws a treasure icon with "x" and Asama.toplamAltinSayisi near the top
 * centre. Below it, the static isim text is split into up to four lines of 60 characters. Goster
 * and Gizle toggle visibility.
 */
using UnityEngine;

public class HazineGosterge : MonoBehaviour {

    #region Degiskenler özel

    /// <summary>
    /// Static, so one text is shared by every instance; only its first 240 characters are ever
    /// drawn.
    /// </summary>
    public  static string isim = "Okunmadı";

    public bool Gorunur;
    public Texture HazineSimge;
    public GUIStyle Stil;

    private int Genislik = 150;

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

        //simge çizimi
        float x = (Screen.width - Genislik) / 2;
        // x uses integer division: a screen 801 wide gives (801 - 150) / 2 = 325.
        GUI.DrawTexture(new Rect(x,10,40,40),HazineSimge);
        //altın sayısı yazısı
        GUI.TextArea(new Rect(x + 40, 25, 50, 50), "x" + Asama.toplamAltinSayisi, Stil);
        //isim yazısı
        GUI.TextArea(new Rect(10, 125, 50, 50), isim.Substring(0, System.Math.Min(60, isim.Length)), Stil);

        // Each further line shows the next 60 characters of the string.
        if (isim.Length > 60)
            GUI.TextArea(new Rect(10, 155, 50, 50), isim.Substring(60, System.Math.Min(60, isim.Length - 60)), Stil);
        // Math.Min caps each piece at what remains, so a 100-character text shows 60 and then 40.
        if (isim.Length > 120)
            GUI.TextArea(new Rect(10, 180, 50, 50), isim.Substring(120, System.Math.Min(60, isim.Length - 120)), Stil);
        if (isim.Length > 180)
            GUI.TextArea(new Rect(10, 205, 50, 50), isim.Substring(180, System.Math.Min(60, isim.Length - 180)), Stil);

        
    }

    public void Goster()
    {
        Gorunur = true;
    }

    public void Gizle()
    {
        Gorunur = false;
    }

	#endregion
}
