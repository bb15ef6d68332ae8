// Stand-in for the AdMob plug-ins (AdmobVNTIS, AdmobMIRETRA and their interstitials):
// no ad network here, each call prints what would be shown.
using System;

public static class AdmobVNTIS
{
	public static void _showBanner () { Console.WriteLine ("AdmobVNTIS banner shown"); }
	public static void _hideBanner () { Console.WriteLine ("AdmobVNTIS banner hidden"); }
}

public static class AdmobVNTIS_Interstitial
{
	public static void _showInterstitialImmediately () { Console.WriteLine ("AdmobVNTIS interstitial shown"); }
}

public static class AdmobMIRETRA
{
	public static void _showBanner () { Console.WriteLine ("AdmobMIRETRA banner shown"); }
}

public static class AdmobMIRETRA_Interstitial
{
	public static void _showInterstitialImmediately () { Console.WriteLine ("AdmobMIRETRA interstitial shown"); }
}
