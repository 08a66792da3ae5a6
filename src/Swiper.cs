using UnityEngine;

/// <summary>
/// The flying scene's layout, as hangarcanvas.Layout is in the hangar: 0 in portrait, 1 in
/// landscape.
/// </summary>
public class Swiper : MonoBehaviour {

	public static int Layout;

	void Update () {
		// Other orientations leave Layout at its last value.
		if (Screen.orientation == ScreenOrientation.Portrait) {
			Layout = 0;
		}
		if ((Screen.orientation == ScreenOrientation.LandscapeLeft) || (Screen.orientation == ScreenOrientation.LandscapeRight)) {
			Layout = 1;
		}
	}
}
