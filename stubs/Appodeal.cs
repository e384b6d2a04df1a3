// Stand-in for the Appodeal ad SDK, not the SDK: no network and no real ads. Initializing for an
// ad type makes one ad of it loaded; showing a rewarded video plays it to the listener at once.
using System.Collections.Generic;
using AppodealAds.Unity.Common;
using UnityEngine;

namespace AppodealAds.Unity.Api {
	public static class Appodeal {
		public const int REWARDED_VIDEO = 128;
		// The ad types with an ad ready to show.
		public static int loaded;
		public static bool locationPermissionCheck = true;
		public static readonly HashSet<string> disabledNetworks = new HashSet<string>();
		static IRewardedVideoAdListener listener;

		public static void disableNetwork(string network) {
			disabledNetworks.Add(network);
			Debug.Log("Ads: network off: " + network);
		}

		public static void disableLocationPermissionCheck() {
			locationPermissionCheck = false;
			Debug.Log("Ads: location check off");
		}

		public static void initialize(string appKey, int adTypes) {
			loaded |= adTypes;
			Debug.Log("Ads: initialized for " + adTypes);
		}

		public static void setRewardedVideoCallbacks(IRewardedVideoAdListener rewardedVideoListener) {
			listener = rewardedVideoListener;
			if (isLoaded(REWARDED_VIDEO)) listener.onRewardedVideoLoaded();
		}

		public static bool isLoaded(int adTypes) => (loaded & adTypes) != 0;

		public static bool show(int adTypes) {
			if (!isLoaded(adTypes)) return false;
			Debug.Log("Ads: rewarded video plays");
			listener.onRewardedVideoShown();
			listener.onRewardedVideoFinished(1, "Respawn");
			listener.onRewardedVideoClosed(true);
			return true;
		}
	}
}

namespace AppodealAds.Unity.Common {
	public interface IRewardedVideoAdListener {
		void onRewardedVideoLoaded();
		void onRewardedVideoFailedToLoad();
		void onRewardedVideoShown();
		void onRewardedVideoFinished(int amount, string name);
		void onRewardedVideoClosed(bool finished);
	}
}
