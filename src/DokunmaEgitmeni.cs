/*
 * Every 3 seconds, plays a short on-screen swipe hint chosen by the static HareketAdi. The object
 * is placed at a start point, its GUITexture is shown, and movement toward an end point is handed
 * to Hareketlendirme.Hareket with 0.75; the texture is hidden again after 1 s. Both statics are
 * public, so other code chooses the hint and can restart the timer.
 */
using UnityEngine;
using System.Collections;

public class DokunmaEgitmeni : MonoBehaviour
{
	#region Degiskenler

    /// <summary>
    /// Shared frame-time accumulator; once it exceeds 3 it is reset to 0 and the current hint is
    /// played.
    /// </summary>
    public static float gecenZaman = 0f;   
    /// <summary>
    /// Only "SoldanSaga", "SagdanSola", "YukardanAsagi", "AsagidanYukari" and "Bekle" start a hint;
    /// any other value, including the empty default, shows nothing.
    /// </summary>
    public static string HareketAdi = "";

	private bool goster = false;
	private bool eskiGoster = false;

    #endregion

	#region MonoBehaviour

	void Start ()
    {

    }
	
	void Update ()
    {
		
		if(this.goster != this.eskiGoster)
		{
			this.eskiGoster = goster;
		}

		gecenZaman += Time.deltaTime;

		if(gecenZaman>3f)
		{
		    gecenZaman = 0f;
            if (HareketAdi == "SoldanSaga")
            {
                SoldanSaga();
            }
            if (HareketAdi == "SagdanSola")
            {
                SagdanSola();
            }
            if (HareketAdi == "YukardanAsagi")
            {
                YukardanAsagi();
            }
            if (HareketAdi == "AsagidanYukari")
            {
                AsagidanYukari();
            }
            if (HareketAdi == "Bekle")
            {
                Bekle();
            }
		}
	}
	
	#endregion

	#region methods

	void OnGUI()
	{
		if(this.goster == false)
			return;
	}
    #region Hareket metodlari
    private void SoldanSaga()
    {
        StartCoroutine(Hareket(new Vector3(0.2f, 0, 0), new Vector3(0.6f, 0, 0)));
    }
    private void SagdanSola()
    {
        
        StartCoroutine(Hareket(new Vector3(0.6f, 0, 0), new Vector3(0.2f, 0, 0)));
    }
    private void YukardanAsagi()
    {
        
        StartCoroutine(Hareket(new Vector3(0.4f, 0.33f, 0), new Vector3(0.4f, -0.1f, 0)));
    }
    private void AsagidanYukari()
    {
        
        StartCoroutine(Hareket(new Vector3(0.4f, -0.1f, 0), new Vector3(0.4f, 0.33f, 0)));
    }
    private void Bekle()
    {
        StartCoroutine(Hareket(new Vector3(0.4f, 0.1f, 0), new Vector3(0.4f, 0.1f, 0)));
    }
    /// <summary>
    /// Positions are GUITexture viewport fractions, so moving x from 0.2 to 0.6 crosses 40% of the
    /// screen width. The 1 s wait outlasts the 0.75 passed to the move, so the texture is hidden
    /// only after that time has passed.
    /// </summary>
    private IEnumerator Hareket(Vector3 ilkKonum, Vector3 sonKonum)
    {
        transform.position = ilkKonum;
        guiTexture.enabled = true;
        StartCoroutine(Hareketlendirme.Hareket(guiTexture.transform, sonKonum, 0.75f));
        yield return new WaitForSeconds(1f);
        guiTexture.enabled = false;
    }
    #endregion
    public void HareketBitti()
    {
    }

	#endregion
}
