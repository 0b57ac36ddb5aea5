/*
 * Client contract for a custom native template ad: template id, asset names, text or image bytes
 * by key, plus click and impression recording.
 */
#region

using System.Collections.Generic;

#endregion

namespace GoogleMobileAds.Common
{
    internal interface ICustomNativeTemplateClient
    {
        string GetTemplateId();

        byte[] GetImageByteArray(string key);

        List<string> GetAvailableAssetNames();

        string GetText(string key);

        void PerformClick(string assetName);

        void RecordImpression();
    }
}
