using UnityEngine;

/// <summary>
/// The play scene's sounds, each an AudioSource on the camera in this order.
/// </summary>
public class Ses {
	
	public static void KutuDusme()
	{
		Cal(0);
	}
	
	public static void Dirilme()
	{
		Cal(1);
	}
	
	public static void DusmanOlme()
	{
		Cal(2);
	}
	
	public static void MenuAcilma()
	{
		Cal(3);
	}
	
	public static void MenuButonTik()
	{
		Cal(4);
	}
	
	static void Cal(int sira)
	{
		Camera.main.GetComponents<AudioSource>()[sira].Play();
	}
}
