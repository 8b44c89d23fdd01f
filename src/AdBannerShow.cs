using UnityEngine;

public class AdBannerShow : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // The static bannerView must already exist when this Start runs.
        Ads.bannerView.Show();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
