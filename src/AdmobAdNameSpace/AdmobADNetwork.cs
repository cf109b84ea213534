/*
 * Wraps AdMob banner, interstitial and rewarded-video ads behind one object and reports rewarded
 * outcomes to AdManager.instance. Interstitials are created and loaded by RequestInterstitial,
 * which must run before ShowInterstitial, since the interstitial field stays null until then.
 */
using GoogleMobileAds.Api;

namespace AdmobAdNameSpace {
	public class AdmobADNetwork {

		string interstitialID, rewardedID;
		BannerView banner;
		InterstitialAd interstitial;

		public AdmobADNetwork(string bannerID, string interstitialID, string rewardedID) {

			banner = new BannerView (bannerID, AdSize.Banner, AdPosition.Bottom);
			this.interstitialID = interstitialID;
			this.rewardedID = rewardedID;
			// The handler goes on the shared RewardBasedVideoAd.Instance, so each new
			// AdmobADNetwork adds another reward call.
			RewardBasedVideoAd.Instance.OnAdRewarded += delegate { AdManager.instance.RewardedAdCompleted (); };

		}

		public void ShowBanner () {

			banner.LoadAd (new AdRequest.Builder ().Build ());
			banner.Show ();

		}

		public void HideBanner () {

			banner.Hide ();

		}

		public void RequestInterstitial (bool alsoRewarded, bool alsoBanner) {

			interstitial = new InterstitialAd (interstitialID);
			interstitial.LoadAd (new AdRequest.Builder ().Build ());
			if (alsoRewarded) {
				RequestRewardBasedVideo ();
			}
			if (alsoBanner) {
				ShowBanner ();
			}

		}

		public bool ShowInterstitial (bool requestNew) {

			if (!interstitial.IsLoaded ()) {
				return false;
			}
			interstitial.Show ();
			if (requestNew) {
				// After Show the ad is spent and IsLoaded turns false, so a fresh one is loaded
				// for next time.
				RequestInterstitial (false, false);
			}
			return true;

		}

		public void RequestRewardBasedVideo () {

			RewardBasedVideoAd.Instance.LoadAd (new AdRequest.Builder ().Build (), rewardedID);

		}

		public void ShowAdmobRewardedAd () {

			if (RewardBasedVideoAd.Instance.IsLoaded ()) {
				RewardBasedVideoAd.Instance.Show ();
			} else {
				AdManager.instance.RewardedFailed ();
			}

		}

	}
}
