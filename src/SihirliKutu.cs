/*
 * A hidden box that shows only when the player is on it or in an orthogonally adjacent cell. The
 * static OyuncuKonumuDegisti passes the player's cell to every registered instance. Each then
 * fades in, to alpha 0.7 with a bouncing move to IlkKonum, or fades out. While the player stands
 * on it, a 1 s timer runs; at zero it fades out over 0.3, and 0.3 s later drops the player.
 */
using UnityEngine;

public class SihirliKutu : MonoBehaviour 
{
    #region Degiskenler değişkenler Sadece Inspectorden
    /// <summary>
    /// Overwritten in Start with the current position, so a value set in the Inspector is replaced.
    /// </summary>
    public Vector3 IlkKonum;
    #endregion

    #region Degiskenler Özel

    private bool Gorunur;
    private bool OyuncuUstundeMi;

    private bool OyuncuDusecek;

    private float OyuncuUstundeGececekZaman;
    #endregion

    #region Degiskenler stati
    public static System.Collections.Generic.List<SihirliKutu> SihirliKutular = new System.Collections.Generic.List<SihirliKutu>();
    #endregion
    #region MonoBehaviour

    void Start()
    {
        //diğer sihirli kutuya bu kutuyu ekle
        SihirliKutular.Add(this);

        IlkKonum = transform.position;
        // Starts fully transparent, so Update turns the renderer off until a fade-in begins.
        renderer.material.color = new Color(renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, 0f);
    }
    void Update()
    {
        // Draws only while alpha is above 0, so a finished fade-out leaves nothing visible.
        renderer.enabled = renderer.material.color.a > 0;

        if (OyuncuUstundeMi == true)
        {
            OyuncuUstundeGececekZaman -= Time.deltaTime;
            //eğer oyuncunun üstündeysek bir süreliğine sonra düşmemiz gerek

            if (OyuncuUstundeGececekZaman < 0f)
            {
                //aşağı düşmezsen gereksiz tekrarlamalar olmasın diye kontrol
                if (OyuncuDusecek == false)
                {
                    // OyuncuDusecek makes the fade-out start only once per stay.
                    OyuncuDusecek = true;
                    // Clearing Gorunur lets a later Goster fade the box in again.
                    Gorunur = false;
                    //yavaşça düşür.
                    StartCoroutine(Hareketlendirme.SaydamlikDegistir(this.transform, 0.7f, 0f, 0.3f));
                }
                //kutu kaybolduktan sonra oyuncu aşağıya düşer
                if (OyuncuUstundeGececekZaman < -0.3f && OyuncuUstundeMi == true)
                {
                    // Cleared first so Dusur runs once; the player falls 1.3 s after arriving.
                    OyuncuUstundeMi = false;
                    Oyuncu.Sahip.Dusur();
                }
            }
        }

    }
    #endregion

    #region methods özel
    //istati metoddan çağırılacak ve oyuncu nerede olursa olsun kendi konumunu hesaplayabilecektir
    public void OyuncuKonumuDegistiHesapla(int OyuncuX, int OyuncuZ)
    {
        //konumu tam sayıya yuvarla
        int x = Mathf.RoundToInt(transform.position.x);
        // Example with the player at (2,2): a box at (2,3) is shown, one at (3,3) is hidden.
        int z = Mathf.RoundToInt(transform.position.z);

        //eger aynı hizada veya bitisik hizada ise görünür yap yoksa gizle
        //aynı hizada
        if ((x == OyuncuX && z == OyuncuZ) ||
            //bitisik hizada
            (x == OyuncuX && System.Math.Abs(z - OyuncuZ) == 1) ||
            (z == OyuncuZ && System.Math.Abs(x - OyuncuX) == 1))
        {
            this.Goster();
        }
        else
        {
            this.Gizle();
        }


    }
    #endregion




    #region metodlar
    public void Goster()
    {
        // Goster and Gizle exit when already in the requested state, so repeated calls do not
        // restart the fades.
        if (Gorunur)
            return;
        Gorunur = true;
        StartCoroutine(Hareketlendirme.OynakHareket(this.transform, IlkKonum, 0.3f, 0f, 5f, 0f));
        StartCoroutine(Hareketlendirme.SaydamlikDegistir(this.transform, 0f, 0.7f,0.3f));
    }
    public void Gizle()
    {
        if (Gorunur == false)
            return;
        Gorunur = false;
        StartCoroutine(Hareketlendirme.SaydamlikDegistir(this.transform, 0.7f, 0, 0.3f));
    }
    void OyuncuUstunde()
    {
        OyuncuUstundeMi = true;
        // Each arrival restarts the full 1 s countdown and allows a new fall.
        OyuncuUstundeGececekZaman = 1f;
        OyuncuDusecek = false;
    }
    void OyuncuGitti()
    {
        // Leaving stops the countdown before the player is dropped; a fade-out already started
        // keeps running.
        OyuncuUstundeMi = false;
    }
    void Hareket()
    {
    }
    void HareketBitti()
    {
    }
    #endregion

    #region metodlar stati

    /// <summary>
    /// Each registered box judges the player's cell on its own, so one call updates all of them.
    /// </summary>
    public static void OyuncuKonumuDegisti(int OyuncuX,int OyuncuZ)
    {
        foreach (SihirliKutu kutu in SihirliKutular)
            kutu.OyuncuKonumuDegistiHesapla(OyuncuX, OyuncuZ);
    }
    #endregion

}
