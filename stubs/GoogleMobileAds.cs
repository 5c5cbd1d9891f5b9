// Stand-in for the Google Mobile Ads service (GoogleMobileAds.Api): an ad loads at once, and showing it
// prints a line and closes it, as a viewer who closes the ad.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder { public AdRequest Build() => new AdRequest(); }
    }

    public class InterstitialAd
    {
        readonly string birim;
        bool yuklu;
        public event EventHandler<EventArgs> AdClosed;
        public InterstitialAd(string adUnitId) { birim = adUnitId; }
        public void LoadAd(AdRequest request) => yuklu = true;
        public bool IsLoaded() => yuklu;
        public void Show()
        {
            Console.WriteLine("Interstitial shown: " + birim);
            yuklu = false;
            AdClosed?.Invoke(this, EventArgs.Empty);
        }
    }
}
