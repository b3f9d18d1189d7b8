/*
 * A platform that steps back and forth between AltSinir and UstSinir along x, or along z when
 * XdeHareketEt is false. It moves one unit every BeklemeSuresi seconds, passing 0.175 to
 * Hareketlendirme.Hareket. On each step it clears its old cell in Asama.Kutular and claims the new
 * one. HareketBitti forwards the message to the player when the player's current box is this one.
 */
using UnityEngine;
using System.Collections;

public class HareketliKutu : MonoBehaviour 
{

    #region Degiskenler özel

    public bool XdeHareketEt = true;
    private int yon = 1;
    public float BeklemeSuresi = 2f;

    private float gecenZaman = 0f;

    public int AltSinir;
    public int UstSinir;

    private int siraIndex;


    #endregion
	

	#region MonoBehaviour

	void Start()
	{
        // The index starts at the lower bound without moving the box, so the first step heads for
        // AltSinir + 1.
        siraIndex = AltSinir;
	}
	void Update ()
	{
        //sürekliden beri geçen zamanı hesapla

        gecenZaman += Time.deltaTime;

        //eğer belirlenen süre doldu ise
        if (gecenZaman >= BeklemeSuresi)
        {
            gecenZaman = 0f;
            //siraIndex'i giderek büyüt veya küçült
            siraIndex += yon;
            //siranın üst sınıra veya alt sınıra geldiği durumları denetle
            if (siraIndex >= UstSinir)
            {
                // Example with AltSinir 0 and UstSinir 2: the index runs 1, 2 (turn), 1, 0 (turn),
                // 1…, so each bound is reached once per pass.
                siraIndex = UstSinir; yon = -1;
            }
            if (siraIndex <= AltSinir)
            {
                siraIndex = AltSinir; yon = 1;
            }
            //eski bulunduğu yerden kaldır
            int eskX = Mathf.RoundToInt(transform.position.x);
            int eskZ = Mathf.RoundToInt(transform.position.z);

            Asama.Kutular[eskX, eskZ] = null;
            //Yeni yerine git

            if (XdeHareketEt)
            {
                // Only the moving axis takes siraIndex; the other keeps its rounded current value.
                eskX = siraIndex;
            }
            else
            {
                eskZ = siraIndex;
            }
            //hareketi başlat
            Vector3 sonKonum = new Vector3(eskX, transform.position.y, eskZ);
            StartCoroutine(Hareketlendirme.Hareket(transform, transform.position, sonKonum, 0.175f));

            // The grid is updated as the move starts, so during the animation it already lists the
            // box at its destination.
            Asama.Kutular[eskX, eskZ] = this.gameObject;

        }
	}
    IEnumerator OyuncuUstunde()
    {
        return null;
    }
    void HareketBitti()
    {
        if (Oyuncu.SimdikiKutu == this.gameObject)
        {
            Oyuncu.Sahip.SendMessage("HareketBitti");
        }
    }
	#endregion

}
