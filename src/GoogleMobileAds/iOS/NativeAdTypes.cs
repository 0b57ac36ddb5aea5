/*
 * Native ad format flags; sequential layout keeps the declared field order for native marshalling.
 */
#region

using System.Runtime.InteropServices;

#endregion

namespace GoogleMobileAds.iOS
{
    [StructLayout(LayoutKind.Sequential)]
	public struct NativeAdTypes
	{
		public bool customTemplateAd;
		public bool appInstallAd;
		public bool contentAd;
	}
}
