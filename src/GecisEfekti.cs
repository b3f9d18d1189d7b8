/*
 * Loads the named scene through Application.LoadLevel and does nothing else.
 */
using UnityEngine;

public class GecisEfekti {
	
	public static void LoadLevel(string sahne)
	{
		Application.LoadLevel(sahne);
	}
}
