/*
 * A box that gives way under the player. An OyuncuUstunde message starts a 0.75 s countdown. When
 * it runs out, the box leaves the Asama.Kutular grid, plays a sound, ends the player's move if the
 * player's current box is this one, and is sent 5 units down over 0.5. Half a second later it is
 * deactivated. Each instance registers in the static DusenKutular so DusenKutularYerlerine can
 * restore them all.
 */
using UnityEngine;

public class DusenKutu : MonoBehaviour
{

    #region Degiskenler ozel
    private const float dusmeSuresiMax = 0.75f;

    private float dusmeSuresi = dusmeSuresiMax;
    private Vector3 ilkKonum;

    private bool oyuncuGeldi;
    private bool dustu;
    #endregion

    #region stati degiskenler
    public static System.Collections.Generic.List<DusenKutu> DusenKutular = new System.Collections.Generic.List<DusenKutu>();

    #endregion


    #region MonoBehaviour

    void Start()
    {
        DusenKutular.Add(this);
        ilkKonum = transform.position;
    }

    void Update()
    {
        if (oyuncuGeldi == false)
            return;

        dusmeSuresi -= Time.deltaTime;
        // dustu makes the grid clear, sound and drop happen once, even though dusmeSuresi keeps
        // falling on later frames.
        if (dusmeSuresi < 0 && !dustu)
        {
            dustu = true;
            Asama.Kutular[Mathf.RoundToInt(transform.position.x), Mathf.RoundToInt(transform.position.z)] = null;
            Ses.KutuDusme();
            if (Oyuncu.SimdikiKutu == this.gameObject)
            {
                Oyuncu.Sahip.SendMessage("HareketBitti");
            }
            Vector3 sonKonum = transform.position - new Vector3(0, 5f, 0);
            StartCoroutine(Hareketlendirme.Hareket(transform, transform.position, sonKonum, 0.5f));
        }

        // Deactivation comes 1.25 s after the player arrives: 0.75 s countdown plus 0.5 s.
        if (dusmeSuresi < -0.5f)
        {
            gameObject.SetActive(false);
        }
    }

    #endregion

    #region metodlar

    private void HareketBitti()
    { }
    void OyuncuUstunde()
    {
        oyuncuGeldi = true;
    }
    void OyuncuGitti()
    {
    }

    /// <summary>
    /// Restores the state Start left: active, back in its grid cell, at its start position, with
    /// the countdown full and no player.
    /// </summary>
    void YerineGec()
    {
        gameObject.SetActive(true);
        // The fall only lowers y, so rounding x and z still gives the box's original cell even
        // before position is reset.
        Asama.Kutular[Mathf.RoundToInt(transform.position.x), Mathf.RoundToInt(transform.position.z)] = this.gameObject;
        transform.position = ilkKonum;
        oyuncuGeldi = false;
        dustu = false;
        dusmeSuresi = dusmeSuresiMax;
    }
    #endregion

    #region metodlar stati
    public static void DusenKutularYerlerine()
    {
        foreach (DusenKutu kutu in DusenKutular)
            kutu.YerineGec();
    }

    #endregion

}
