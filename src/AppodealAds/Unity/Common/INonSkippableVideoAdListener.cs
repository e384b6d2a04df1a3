/*
 * Callback contract for non-skippable video ad events, ending with a close that reports whether
 * playback finished.
 */
using UnityEngine;

namespace AppodealAds.Unity.Common {
	public interface INonSkippableVideoAdListener {
		void onNonSkippableVideoLoaded ();

		void onNonSkippableVideoFailedToLoad ();

		void onNonSkippableVideoShown ();

		void onNonSkippableVideoFinished ();

		void onNonSkippableVideoClosed (bool finished);
	}
}
