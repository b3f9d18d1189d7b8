using UnityEngine;
using System.Collections;

/// <summary>
/// Coroutines that change a position, angle, size or alpha over sure seconds of game time, ending
/// exactly on the last value.
/// </summary>
public class Hareketlendirme {
	
	public static IEnumerator Hareket(Transform nesne, Vector3 baslangic, Vector3 bitis, float sure, bool hareketMesaji = false, bool bittiMesaji = true)
	{
		// With hareketMesaji the object hears "Hareket" each frame, as TasiyanKutu carries the player so.
		return Degistir(sure, t => {
			nesne.position = Vector3.Lerp(baslangic, bitis, t);
			if(hareketMesaji) nesne.SendMessage("Hareket");
		}, bittiMesaji ? nesne : null);
	}
	
	public static IEnumerator Hareket(Transform nesne, Vector3 bitis, float sure)
	{
		return Hareket(nesne, nesne.position, bitis, sure);
	}
	
	public static IEnumerator AciDegistir(Transform nesne, Vector3 baslangic, Vector3 bitis, float sure)
	{
		return Degistir(sure, t => nesne.eulerAngles = Vector3.Lerp(baslangic, bitis, t), null);
	}
	
	public static IEnumerator BoyutDegistir(Transform nesne, Vector3 baslangic, Vector3 bitis, float sure)
	{
		return Degistir(sure, t => nesne.localScale = Vector3.Lerp(baslangic, bitis, t), null);
	}
	
	public static IEnumerator SaydamlikDegistir(Transform nesne, float baslangic, float bitis, float sure)
	{
		return Degistir(sure, t => {
			Color renk = nesne.renderer.material.color;
			nesne.renderer.material.color = new Color(renk.r, renk.g, renk.b, Mathf.Lerp(baslangic, bitis, t));
		}, null);
	}
	
	/// <summary>
	/// A wobble of amplitude (x, y, z) about hedef that dies away as Efekt_AltMenuGoster's panel does.
	/// </summary>
	public static IEnumerator OynakHareket(Transform nesne, Vector3 hedef, float sure, float x, float y, float z)
	{
		float amplitud = sure * 0.3f;
		return Degistir(sure, t => {
			float oran = Mathf.Pow(2,-10*t) * Mathf.Sin(t*sure*((2*Mathf.PI)/amplitud));
			nesne.position = t < 1 ? hedef + new Vector3(x, y, z) * oran : hedef;
			nesne.SendMessage("Hareket");
		}, nesne);
	}
	
	// Calls adim with t from 0 to 1, once a frame, and tells bitti "HareketBitti" at the end.
	static IEnumerator Degistir(float sure, System.Action<float> adim, Transform bitti)
	{
		for(float t = 0; t < 1; t += Time.deltaTime / sure)
		{
			adim(t);
			yield return null;
		}
		adim(1);
		if(bitti != null) bitti.SendMessage("HareketBitti");
	}
}
