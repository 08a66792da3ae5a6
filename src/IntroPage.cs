/*
 * Runs the intro screen. On start it copies the inspector's ads flag into the shared save data,
 * writes the save file and, when ads are on, requests a top banner. It then switches to the
 * "flying" scene once more than 60 frames have passed. Escape quits, and destroys the banner first
 * when ads are on.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;


public class IntroPage : MonoBehaviour {
	
	public BannerView bannerView;
	public int counter;
	public bool ads; 
	
	private string adUnitId = "ca-app-pub-0000000000000000/0000000000";
	private string adTestDevice = string.Empty;
	
	public void leaving(){
		bannerView.Destroy();
	}

	void Awake () {
	}

	void Start () {
		// SerializedData.g_data must already be set by SerializedData.Awake before this runs.
		SerializedData.g_data.g_ads = ads;
		SerializedData.g_data.g_Save();
		counter = 0;
		if (ads) {
			RequestBanner ();
		}
	}

	private void Update() {
		if (Input.GetKey (KeyCode.Escape)) {
			Quit();
		}

		counter = counter + 1;
		// This counts frames, not seconds, so at 30 fps the scene loads on the 61st frame, about
		// two seconds in.
		if (counter > 60) {
			Debug.Log ("continue");
			SceneManager.LoadScene ("flying");
		}
	}
	
	public void Quit() {
		if( ads){
			bannerView.Destroy();
		}
		Application.Quit ();
	}
	
	
	private void RequestBanner()
	{
		AdRequest request = new AdRequest.Builder()
			.AddTestDevice(AdRequest.TestDeviceSimulator)
				.AddTestDevice("YOUR_TEST_DEVICE_ID")
				.Build();
		// The banner is kept in bannerView so that Quit and leaving can destroy it later.
		bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Top);
		bannerView.LoadAd(request);
	}

}
