// A stand-in for the game's ad service: it shows no ads, it writes what it would show.
using UnityEngine;

public class MyAdsManager : MonoBehaviour
{
    public void showAdmobBanner()
    {
        print("Ads: banner ad shown");
    }

    public void playAdBetweenInterfaces()
    {
        print("Ads: interstitial ad shown");
    }
}
