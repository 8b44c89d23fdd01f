using UnityEngine;
using GoogleMobileAds.Api;

public class Ads : MonoBehaviour {
    public static BannerView bannerView;

    // Use this for initialization

	void Start () 
	{
        // Requests and shows one banner when this object starts.
        RequestBanner();
	}

    //Prośba o banner
    private void RequestBanner()
    {
        string adUnitId = "unused";
        // AdSize takes width then height, so this is a 250 by 250 box shown at the top.
        AdSize adSize = new AdSize(250, 250);
        bannerView = new BannerView(adUnitId, adSize, AdPosition.Top);

        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();

        // Load the banner with the request.
        bannerView.LoadAd(request);
        bannerView.Show();
    }

}
