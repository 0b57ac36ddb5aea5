// Stand-in for the Google Mobile Ads plug-in's interstitial API. There is no network and no ad
// service: LoadAd makes the ad loaded, Show shows it and the player closes it at once. What
// happens to the ads is noted in Engine.events, so the host can print it.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api {
  public class AdRequest {
    public class Builder {
      public AdRequest Build(){
        return new AdRequest();
      }
    }
  }

  public class InterstitialAd {
    bool loaded;

    public event EventHandler<EventArgs> OnAdClosed;

    public InterstitialAd(string adUnitId){
    }

    public void LoadAd(AdRequest request){
      loaded = true;
      Engine.events.Add("ad: loaded");
    }

    public bool IsLoaded(){
      return loaded;
    }

    public void Show(){
      loaded = false;
      Engine.events.Add("ad: shown and closed");
      if(OnAdClosed != null){
        OnAdClosed(this, EventArgs.Empty);
      }
    }

    public void Destroy(){
      loaded = false;
      Engine.events.Add("ad: destroyed");
    }
  }

  // Named by the interfaces in src/GoogleMobileAds/Common; nothing here uses them.
  public class AdSize {
  }

  public class AdFailedToLoadEventArgs : EventArgs {
  }

  public class CustomNativeEventArgs : EventArgs {
  }
}
