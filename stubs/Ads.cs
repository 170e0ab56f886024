// Plain stand-ins of the two ad plug-ins that the game's scripts call (AppLovin and AdmobAd), not
// the plug-ins: they show no ad, print one line naming the call, and return. What follows an ad is
// the scripts' own code.
using UnityEngine;

public class AppLovin
{
    public static void InitializeSdk() => Host.Out.WriteLine("AppLovin.InitializeSdk");

    public static void LoadRewardedInterstitial() => Host.Out.WriteLine("AppLovin.LoadRewardedInterstitial");

    public static void ShowRewardedInterstitial() => Host.Out.WriteLine("AppLovin.ShowRewardedInterstitial");
}

public class AdmobAd
{
    static readonly AdmobAd instance = new AdmobAd();

    public static AdmobAd Instance() => instance;

    public void LoadInterstitialAd(bool isHidden) => Host.Out.WriteLine("AdmobAd.LoadInterstitialAd");

    public void ShowInterstitialAd() => Host.Out.WriteLine("AdmobAd.ShowInterstitialAd");
}
