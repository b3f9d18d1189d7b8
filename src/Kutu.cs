/*
 * A plain box that can also push the player on. When OyuncuUstunde arrives and the material name
 * contains "kup-ziplatan", it waits 0.25 s and moves the player again in a direction read from the
 * object's name. As an IEnumerator, the message handler runs as a coroutine.
 */
using UnityEngine;
using System.Collections;

public class Kutu : MonoBehaviour 
{

    #region Degiskenler özel
    #endregion

    #region metodlar
    #endregion
    #region MonoBehaviour

    void Start()
    {
    }
    void Update()
    {
    }
    IEnumerator OyuncuUstunde()
    {
        if (renderer.material.name.Contains("kup-ziplatan"))
        {
            int hareketYonu = 0;
            // Checks run in order and the last match wins; a name with none of the words gives 0.
            // Example: "sol-ileri" ends as 3.
            if (name.Contains("ileri"))
                hareketYonu = 0;
            if (name.Contains("geri"))
                hareketYonu = 1;
            if (name.Contains("sag"))
                hareketYonu = 2;
            if (name.Contains("sol"))
                hareketYonu = 3;
            yield return new WaitForSeconds(0.25f);
            Oyuncu.Sahip.Hareket(hareketYonu);
        }
    }
    IEnumerator OyuncuGitti()
    {
        return null;
    }
    #endregion

}
