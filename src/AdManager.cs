/*
 * Keeps one ad manager alive across scenes that owns a Unity Ads wrapper and an AdMob wrapper,
 * built in Awake, with an AdMob interstitial and a rewarded ad requested in Start. The show
 * methods try one network and fall back to the other. A finished Unity rewarded ad reaches
 * RewardedAdCompleted through UnityADNetwork's static event, which re-raises this class's own
 * event and respawns through uISelection.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityAdNameSpace;
using AdmobAdNameSpace;
using System;

public class AdManager : MonoBehaviour {

	public static event Action onRewardedVideoAdCompletedEvent;

	//GAME MAKE SETTINGS
	public static AdManager instance;

	public string unityAdID;

	public UISelection uISelection;
	public GameObject adNotAvailable;


	//ADMOB ATTRIBUTES
	public string admobInterstitial = "ca-app-pub-3940256099942544/1033173712";
	public string admobBanner = "ca-app-pub-3940256099942544/6300978111";
	public string admobRewarded = "ca-app-pub-3940256099942544/5224354917";

	UnityADNetwork unityAdNetworkObject;
	AdmobADNetwork admobAdNetworkObject; 

	//VARS
	public bool isTesting = true;

	private void Awake() {

		// The first instance keeps itself; any later copy destroys its GameObject and returns
		// before subscribing, so only the kept instance handles the static reward event.
		if (instance == null) {
			instance = this;
		} else if (instance != this) {
			Destroy(gameObject);
			return;
		}

		DontDestroyOnLoad (gameObject);

		InitializeAdNetworks ();

		UnityADNetwork.onRewardedVideoAdCompletedEvent += RewardedAdCompleted;

	} // END AWAKE

	private void Start() {

		// Start runs after every Awake, so both wrappers exist by the time loads are requested.
		LoadAllAdNetworks ();

	} // END START

	void InitializeAdNetworks() {

		// The constructor initializes Unity Ads with these inspector values, so unityAdID and
		// isTesting must be set before Awake.
		unityAdNetworkObject = new UnityADNetwork (unityAdID, isTesting);

		admobAdNetworkObject = new AdmobADNetwork (admobBanner, admobInterstitial, admobRewarded);

	}

	void LoadAllAdNetworks() {

		LoadAdmobInterstitial ();
		LoadAdmobRewardedAd ();

	}

	public void ShowUnityRewardedAd() {

		unityAdNetworkObject.ShowUnityRewardedAd ();

	} // END SHOW AD REWARDED METHOD

	public void ShowAdmobRewardedAd() {

		admobAdNetworkObject.ShowAdmobRewardedAd ();

	}

	public void ShowUnityVideoAdOnly() {

		// Unity's video goes first; only if it isn't ready is the AdMob interstitial tried, and a
		// shown one is used up, so another is requested.
		if (unityAdNetworkObject.ShowUnityVideoAdOnly ()) {
			
		} else if (admobAdNetworkObject.ShowInterstitial(false)){				//if failed try the Admob Video
			LoadAdmobInterstitial();
			return;
		} 

	} // END SHOW VIDEO ONLY METHOD

	public void ShowAdmobInterstitialAd() {

		// Same fallback in reverse order: AdMob first, then Unity's video if no interstitial could
		// be shown.
		if (admobAdNetworkObject.ShowInterstitial(false)) {
			LoadAdmobInterstitial();
			
		} else if (unityAdNetworkObject.ShowUnityVideoAdOnly ()){		//if failed try the UnityAd Video
			return;
		}


	} // END SHOW INTERSTITIAL METHOD

	public void ShowBanner() {

		admobAdNetworkObject.ShowBanner ();

	}

	public void HideBanner() {

		admobAdNetworkObject.HideBanner ();

	}

	void LoadAdmobInterstitial() {

		admobAdNetworkObject.RequestInterstitial (false, false);

	}  // END LOAD INTERSTITIAL METHOD

	void LoadAdmobRewardedAd() {

		admobAdNetworkObject.RequestRewardBasedVideo ();

	} // END LOAD REWARDED AD METHOD

	public void RewardedAdCompleted() {

		if (onRewardedVideoAdCompletedEvent != null) {
			onRewardedVideoAdCompletedEvent ();
		}

		// uISelection must be assigned in the inspector, or this throws after subscribers have
		// already been notified.
		uISelection.Respawn ();

	}

	public void RewardedFailed() {

		// Called by UnityADNetwork when the rewarded placement isn't ready.
		adNotAvailable.SetActive (true);
	}


}
