// Stand-in for the Google Mobile Ads plug-in (not its code): a banner that keeps whether it is
// shown and logs what it does. No ad is fetched or drawn.
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public enum AdPosition { Top }

    public class AdSize
    {
        public readonly int Width, Height;
        public AdSize(int width, int height) { Width = width; Height = height; }
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class BannerView
    {
        internal readonly string adUnitId;
        internal readonly AdSize size;
        internal readonly AdPosition position;
        internal bool shown;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            size = adSize;
            this.position = position;
        }

        public void LoadAd(AdRequest request) { Debug.Log("Ads: load " + adUnitId + " " + size.Width + "x" + size.Height + " at " + position); }
        public void Show() { shown = true; Debug.Log("Ads: show"); }
        public void Hide() { shown = false; Debug.Log("Ads: hide"); }
    }
}
