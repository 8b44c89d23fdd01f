using UnityEngine;

/// <summary>
/// Hides the shared banner when this scene object starts.
/// </summary>
public class HideBanner : MonoBehaviour {	
	// Use this for initialization
	void Start () {
		Ads.bannerView.Hide();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
