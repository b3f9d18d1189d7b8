/*
 * Turns mouse or touch presses into player commands. A press held longer than 0.35 s, with the
 * pointer still within 30 pixels of where it went down, makes the player jump. Otherwise, on
 * release, the drag from press to release picks one of four moves. The static tiklamayiGec marks
 * the current press as already used, by the jump or by a menu button, so its release is ignored
 * and the flag is cleared.
 */
using UnityEngine;

public class FareKaydirma : MonoBehaviour 
{

    #region Degiskenler özel

    private float tiklanmaSuresi = 0f;
    private Vector3 ilkTikKonum;
    private Vector3 sonTikKonum;

    #endregion
	#region Degiskenler
    //hareket etmeyi engellemek için eklendi
    //- Oyun Ekranındaki buton etkilesimlerinden sonra bu degisken FareKaydirma isimli Objenin içindeki
    //  FareKaydirma Script'ine UYGUN BiR YERDE . tiklamayiGec = true; atanır ve gözardı etmesi için kod kullanılır
    public static bool tiklamayiGec = false;
    #endregion
	
	#region MonoBehaviour
	void Start ()
	{
	}
	
	void Update ()
	{

        if (Input.GetMouseButtonDown(0))
        {
            tiklanmaSuresi = 0f;
            ilkTikKonum = Input.mousePosition;
        }

        if (Input.GetMouseButton(0))
        {
            tiklanmaSuresi += Time.deltaTime;
            
            // Once the jump sets tiklamayiGec, this branch stops firing, so a long hold jumps only
            // once.
            if (tiklanmaSuresi > 0.35f && !tiklamayiGec)
            {
                sonTikKonum = ilkTikKonum - Input.mousePosition;
                //sürekli bastır, oynarsan zıpla anlamı çıkarıyor
                if (Mathf.Sqrt(sonTikKonum.x * sonTikKonum.x + sonTikKonum.y * sonTikKonum.y) > 30f)
                {
                    // The pointer has moved more than 30 pixels, so the press counts as a drag and
                    // is left for the release to handle.
                    return;
                }
                tiklamayiGec = true;
                Oyuncu.Sahip.Zipla();
            }
        }

        if (Input.GetMouseButtonUp(0))
        {
            // A used press yields no move; clearing the flag here readies the next press.
            if (tiklamayiGec)
            {
                tiklamayiGec = false;
                return;
            }
            // Stored release point, which HareketEttir compares with ilkTikKonum.
            sonTikKonum = Input.mousePosition;
            HareketEttir();
        }

	}
    #endregion


    #region metodlar özel

    #endregion

    #region metodlar
    /// <summary>
    /// The longer axis of the drag decides the direction, and ties go to vertical. Drags under 10
    /// pixels along that axis are ignored. Example: a drag of (40, -15) is horizontal with positive
    /// x, so hangiYon is 0 and the player gets Hareket(2).
    /// </summary>
    public void HareketEttir()
    {
        int hangiYon = 0; // 0 : sag , 1 : sol , 2 : yukari , 3 : asagi
        Vector3 hareketYonlendirme = sonTikKonum - ilkTikKonum;

        if (Mathf.Abs(hareketYonlendirme.x) > Mathf.Abs(hareketYonlendirme.y))
        {
            if (Mathf.Abs(hareketYonlendirme.x) < 10)
                return;
            if (hareketYonlendirme.x < 0)
                hangiYon = 1;
            else if (hareketYonlendirme.x > 0)
                hangiYon = 0;
        }
        else
        {
            if (Mathf.Abs(hareketYonlendirme.y) < 10)
                return;
            if (hareketYonlendirme.y < 0)
                hangiYon = 3;
            else if (hareketYonlendirme.y > 0)
                hangiYon = 2;
        }


        // Screen y grows upward, so this maps right→2, left→3, up→0 and down→1, the same codes
        // Klavye sends for the arrow keys.
        switch (hangiYon)
        {
            case 0:
                Oyuncu.Sahip.Hareket(2);
                break;
            case 1:
                Oyuncu.Sahip.Hareket(3);
                break;
            case 2:
                Oyuncu.Sahip.Hareket(0);
                break;
            case 3:
                Oyuncu.Sahip.Hareket(1);
                break;
        }
    }
    #endregion
}
