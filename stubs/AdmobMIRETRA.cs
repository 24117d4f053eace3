// Stand-in for the AdmobMIRETRA banner and interstitial ad wrapper, which is not here: it counts
// that it was asked and logs one line.
using UnityEngine;

public static class AdmobMIRETRA
{
    public static int bannerHidden;

    public static void _hideBanner()
    {
        bannerHidden++;
        Debug.Log("AdmobMIRETRA: banner hidden");
    }
}

public static class AdmobMIRETRA_Interstitial
{
    public static int shown;

    public static void _showInterstitialImmediately()
    {
        shown++;
        Debug.Log("AdmobMIRETRA_Interstitial: interstitial shown");
    }
}
