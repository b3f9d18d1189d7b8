using UnityEngine;

/// <summary>
/// A moving box like HareketliKutu that also carries the player standing on it.
/// </summary>
public class TasiyanKutu : MonoBehaviour
{

    #region Degiskenler özel

    public bool XdeHareketEt = true;
    private int yon = 1;
    public float BeklemeSuresi = 1f;

    private float gecenZaman = 0f;

    public int AltSinir;
    public int UstSinir;

    private int siraIndex;


    private bool oyuncuUstunde = false;

    #endregion


    #region MonoBehaviour

    void Start()
    {
        siraIndex = AltSinir;
    }
    void Update()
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
                eskX = siraIndex;
            }
            else
            {
                eskZ = siraIndex;
            }
            //hareketi başlat
            Vector3 sonKonum = new Vector3(eskX, transform.position.y, eskZ);
            // The two flags send Hareket each frame, so the player is carried along, and
            // HareketBitti at the end.
            StartCoroutine(Hareketlendirme.Hareket(transform, transform.position, sonKonum, 0.175f, true, true));

            Asama.Kutular[eskX, eskZ] = this.gameObject;

        }
    }

    #endregion

    #region methods özel

    void OyuncuUstunde()
    {
        oyuncuUstunde = true;
    }
    void OyuncuGitti()
    {
        oyuncuUstunde = false;
    }
    /// <summary>
    /// Puts the player back on the box, keeping the same offset as on any other box.
    /// </summary>
    void Hareket()
    {
        if (oyuncuUstunde)
            Oyuncu.Sahip.transform.position = transform.position + Oyuncu.Sahip.oyuncuKonumFark;
    }
    void HareketBitti()
    {
        if (Oyuncu.SimdikiKutu == this.gameObject)
        {
            Oyuncu.Sahip.SendMessage("HareketBitti");
        }
    }
    #endregion

    #region metodlar
    #endregion


}
