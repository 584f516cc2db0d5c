// Stand-in for the Google Mobile Ads service (GoogleMobileAds.Api): a banner that logs what it
// does instead of fetching and drawing an ad.
namespace GoogleMobileAds.Api {

	using UnityEngine;

	public class AdSize {
		public static readonly AdSize SmartBanner = new AdSize ("SmartBanner");

		readonly string name;

		AdSize (string name) {
			this.name = name;
		}

		public override string ToString () {
			return name;
		}
	}

	public class AdRequest {
		public class Builder {
			public AdRequest Build () {
				return new AdRequest ();
			}
		}
	}

	public class BannerView {
		readonly string adUnitId;
		readonly AdSize adSize;
		readonly System.Enum position;

		// The position is the game's own AdPosition (src/GoogleMobileAds/Api), which this
		// assembly cannot name, so it comes in as its enum value.
		public BannerView (string adUnitId, AdSize adSize, System.Enum position) {
			this.adUnitId = adUnitId;
			this.adSize = adSize;
			this.position = position;
		}

		public void LoadAd (AdRequest request) {
			Debug.Log ("BannerView: loaded a " + adSize + " ad for " + adUnitId);
		}

		public void Show () {
			Debug.Log ("BannerView: showing the banner at the " + position);
		}
	}
}
