/*
 * Pause menu and menu buttons; each button object carries this script, and OnMouseUp acts on the
 * object's name. Duraklat stops time, hides the pause button and the touch-hint texture, and shows
 * the first two children of "Menu". It also fills in the stage number and pauses the player's
 * first AudioSource; DevamEt undoes these. Restart, main menu and stage select each call DevamEt
 * afterwards. Losing application focus pauses the game.
 */
using UnityEngine;

public class Menu : MonoBehaviour
{

    #region Degiskenler özel
    public static bool Duraklatildi = false;

    #endregion

    #region Degiskenler değişkenler
    public static Menu Sahip;
    #endregion

    #region MonoBehaviour

    void Start()
    {
        // Every instance assigns itself, so with several buttons the last Start decides Sahip.
        Sahip = this;
    }
    void Update()
    {

    }

    void OnMouseDown()
    {
        // Marks the press as used so FareKaydirma does not read its release as a swipe.
        FareKaydirma.tiklamayiGec = true;
    }

    public void OnMouseUp()
    {
        if (name == "DuraklatButon")
        {
            Duraklat();
        }
        if (name == "menu-devam")
        {
            DevamEt();
        }
        if (name == "menu-tekrar")
        {
            TekrarOyna();
        }
        if (name == "menu-ana")
        {
            AnaMenu();
        }
        if (name == "menu-asamasec")
        {
            AsamaSec();
        }
    }

    #endregion

    #region metodlar

    public void Duraklat()
    {
        // A second call resumes, so the pause button and Escape both toggle.
        if (Duraklatildi)
        {
            DevamEt();
            return;
        }
        //Oyun duraklatma ayarlama
        Duraklatildi = true;
        // With timeScale 0, Time.deltaTime is 0, so timers such as DusenKutu's countdown stop.
        Time.timeScale = 0;
        //diğer gozuken butonları saklama
        GameObject.Find("DuraklatButon").GetComponent<GUITexture>().enabled = false;
        GameObject.Find("Dokunma Eğitmeni").GetComponent<GUITexture>().enabled = false;
        //menüyü gösterme
        GameObject menu = GameObject.Find("Menu");
        menu.transform.GetChild(0).gameObject.SetActive(true);
        menu.transform.GetChild(1).gameObject.SetActive(true);
        // Only Turkish replaces the label text.
        if (Ayar.Dil == "TR")
            GameObject.Find("asamaText").guiText.text = "Aşama";
        GameObject.Find("asamaNo").guiText.text = Asama.AsamaNo.ToString();


        Oyuncu.Sahip.GetComponents<AudioSource>()[0].Pause();
        Ses.MenuAcilma();
    }
    public void DevamEt()
    {
        Time.timeScale = 1;
        Duraklatildi = false;
        Oyuncu.Sahip.GetComponents<AudioSource>()[0].Play();
        //duraklatma butonu görünür yapılıyor
        GameObject.Find("DuraklatButon").GetComponent<GUITexture>().enabled = true;
        Ses.MenuButonTik();
        GameObject menu = GameObject.Find("Menu");
        menu.transform.GetChild(0).gameObject.SetActive(false);
        menu.transform.GetChild(1).gameObject.SetActive(false);
    }
    public void TekrarOyna()
    {
        Asama.AsamaBaslat(Asama.AsamaNo);
        // Called after the restart so timeScale returns to 1; a scene load alone does not reset
        // it.
        this.DevamEt();
    }
    public void AnaMenu()
    {
        AnaMenuKontol.GosterilenMenu = 0;
        GecisEfekti.LoadLevel("Giris");
        this.DevamEt();
    }
    public void AsamaSec()
    {
        // Groups of ten stages: stage 23 gives (22 / 10) + 1 = 3, stage 10 gives 1, stage 11 gives
        // 2.
        AnaMenuKontol.GosterilenBolumButonlari = (Asama.AsamaNo - 1) / 10 + 1;
        AnaMenuKontol.GosterilenMenu = 2;
        GecisEfekti.LoadLevel("Giris");
        this.DevamEt();

    }
    void OnApplicationFocus(bool odaklanma)
    {
        if (!odaklanma)
        {
            // Without this check, an already paused game would toggle back to running.
            if (!Duraklatildi)
            {
                Duraklat();
            }
        }
    }

    #endregion

}
