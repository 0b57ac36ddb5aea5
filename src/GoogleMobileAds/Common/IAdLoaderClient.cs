/*
 * Client contract for loading ads: LoadAd takes an AdRequest, and results come back through two
 * events.
 */
#region

using GoogleMobileAds.Api;
using System;

#endregion

namespace GoogleMobileAds.Common
{
    internal interface IAdLoaderClient
    {
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<CustomNativeEventArgs> onCustomNativeTemplateAdLoaded;

        void LoadAd(AdRequest request);
    }
}
