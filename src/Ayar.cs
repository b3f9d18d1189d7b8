using UnityEngine;

/// <summary>
/// The settings: each is kept in PlayerPrefs when it changes and applied at once.
/// </summary>
public class Ayar {
	
	static string dil = "TR";
	static int grafikKalite = 0;
	static bool muzik = true;
	static bool ses = true;
	
	public static string Dil
	{
		get { return dil; }
		set { dil = value; PlayerPrefs.SetString("DIL", value); }
	}
	
	public static int GrafikKalite
	{
		get { return grafikKalite; }
		set { grafikKalite = value; PlayerPrefs.SetInt("GRAFIK-KALITE", value); GrafikAyarlariniYukle(); }
	}
	
	public static bool Muzik
	{
		get { return muzik; }
		set { muzik = value; PlayerPrefs.SetInt("MUZIK", value ? 1 : 0); MuzikUygula(); }
	}
	
	public static bool Ses
	{
		get { return ses; }
		set { ses = value; PlayerPrefs.SetInt("SES", value ? 1 : 0); AudioListener.pause = !ses; }
	}
	
	public static void AyarYukle()
	{
		dil = PlayerPrefs.GetString("DIL", "TR");
		grafikKalite = PlayerPrefs.GetInt("GRAFIK-KALITE", 0);
		muzik = PlayerPrefs.GetInt("MUZIK", 1) == 1;
		ses = PlayerPrefs.GetInt("SES", 1) == 1;
		
		GrafikAyarlariniYukle();
		MuzikUygula();
		AudioListener.pause = !ses;
	}
	
	public static void GrafikAyarlariniYukle()
	{
		QualitySettings.SetQualityLevel(grafikKalite);
	}
	
	static void MuzikUygula()
	{
		// The menu's music is the second AudioSource on the camera, after the click.
		AudioSource arkaPlanMuzik = Camera.main.GetComponents<AudioSource>()[1];
		if(muzik)
			arkaPlanMuzik.Play();
		else
			arkaPlanMuzik.Stop();
	}
}
