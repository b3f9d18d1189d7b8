// Stand-in for the two ad services (AdMob and the full-screen ad), which can't be had here: they are
// set up and show no ad.

public class AdMob
{
	public static void Yapilandir()
	{
	}
}

public class SelviZoAdMobTamEkran
{
	public static void Yapilandir()
	{
	}
}
