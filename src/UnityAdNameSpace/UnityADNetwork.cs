/*
 * Wraps Unity Ads: the constructor initializes the SDK, one method plays the default placement if
 * ready and reports whether it did, and another plays the "rewardedVideo" placement with a result
 * callback. A finished rewarded ad raises a static event, while a not-ready rewarded placement
 * calls AdManager.instance directly, so that singleton must exist.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System;

namespace UnityAdNameSpace {
	public class UnityADNetwork : MonoBehaviour {

		public static event Action onRewardedVideoAdCompletedEvent;

		public UnityADNetwork(string ID, bool isTesting) {

			Advertisement.Initialize (ID, isTesting);

		}

		public bool ShowUnityVideoAdOnly () {

			if (Advertisement.IsReady ()) {
				Advertisement.Show ();
				return true;
			} else {
				return false;
			}

		} // END SHOW VIDEO ONLY METHOD

		public void ShowUnityRewardedAd() {

			ShowOptions options = new ShowOptions();
			// The handler is set before the readiness check so it is attached whenever Show runs.
			options.resultCallback = AdCallbackhandler;

			if (Advertisement.IsReady ("rewardedVideo")) {
				Advertisement.Show ("rewardedVideo", options);

			} else {

				AdManager.instance.RewardedFailed ();

			}

		} // END SHOW AD REWARDED METHOD

		void AdCallbackhandler(ShowResult result) {

			switch (result) {

			case ShowResult.Finished:
				// Checked for null because an event with no subscribers has no delegate to invoke.
				if (onRewardedVideoAdCompletedEvent != null) {
					onRewardedVideoAdCompletedEvent ();
				}
				Debug.Log ("Ad Finished. Rewarding player...");
				break;
			// Skipped and failed results only log, so no reward event is raised.
			case ShowResult.Skipped:
				Debug.Log ("Ad skipped. Son, I am dissapointed in you");
				break;
			case ShowResult.Failed:
				Debug.Log ("I swear this has never happened to me before");
				break;

			}
		}

	} // END CLASS







} // END NAMESPACE
