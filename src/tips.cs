/*
 * Runs the hangar onboarding while the static hangar_ui_set is true. Update first plays dialog_1
 * and then dialog_2; each stays hidden for one second, is shown until nine seconds, and then
 * advances. After the dialogs it moves to a rotating cycle of three tips, each shown in its
 * portrait or landscape form to match the screen orientation. A tip is skipped when hangarcanvas's
 * viewing state does not match it. Clearing the flag hides everything and restarts the tips at 1,
 * but finished dialogs do not return. next_dialog and next_tip let the player move ahead early.
 */
using UnityEngine;
using UnityEngine.UI;

public class tips : MonoBehaviour {

	/// <summary>
	/// This is static, so every tips instance reads the same flag.
	/// </summary>
	public static bool hangar_ui_set;

	public GameObject dialogues, dialog_1, dialog_2, dialog_3, dialog_4, dialog_5, dialog_6, dialog_7, dialog_8, dialog_9, dialog_10, dialog_11, tipsObject;
	
	public GameObject tips_1_landscape, tips_2_landscape, tips_3_landscape, tips_4_landscape, tips_5_landscape, tips_6_landscape, tips_7_landscape, tips_8_landscape, tips_9_landscape, tips_10_landscape, tips_11_landscape, tips_12_landscape; //reserve
	public GameObject tips_1_portrait, tips_2_portrait, tips_3_portrait, tips_4_portrait, tips_5_portrait, tips_6_portrait, tips_7_portrait, tips_8_portrait, tips_9_portrait, tips_10_portrait, tips_11_portrait, tips_12_portrait; //reserve

	/// <summary>
	/// It stays false until the dialogs reach count 3.
	/// </summary>
	private bool tipswitch;
	/// <summary>
	/// Seconds elapsed for the current tip; it is shared by every tip and reset only at nine
	/// seconds or on a wrap in next_tip.
	/// </summary>
	private float tipstimer;
	/// <summary>
	/// Runs from 1 to 3; 4 wraps back to 1.
	/// </summary>
	private int tipscount=1;
	private bool dialogswitch=true;
	private float dialogtimer;
	private int dialogcount=1;

	/// <summary>
	/// Hides the first three tip pairs and both dialogs.
	/// </summary>
	void Start () {

		alltipsfalse();
		alldialogfalse();
	}
	
	void Update () {
		if (hangar_ui_set) {
			if (dialogswitch) {
				dialogcounter ();
			}
			if (tipswitch){
				tipscounter();
			}
		}
		// Only tipscount is reset here. dialogcount, dialogswitch and both timers keep their
		// values, so dialogs that have finished stay finished and a paused timer resumes where it
		// stopped.
		if (!hangar_ui_set) {
			alltipsfalse();
			alldialogfalse();
			tipscount = 1;
		}
	}

	// dialog //
	public void dialogcounter(){
		// Count 3 is reached through timed_dialog or next_dialog. It hands control to the tips
		// once, after which Update no longer calls this.
		if (dialogcount ==1){
			timed_dialog(dialog_1);
		}
		if (dialogcount ==2){
			timed_dialog(dialog_2);
		}
		if (dialogcount ==3){
			tipswitch = true;
			dialogswitch = false;
		}
	}
	
	/// <summary>
	/// Hides only the three tip pairs that tipscounter rotates through.
	/// </summary>
	public void alltipsfalse() { 
		tips_1_landscape.gameObject.SetActive(false); 
		tips_1_portrait.gameObject.SetActive(false); 
		tips_2_landscape.gameObject.SetActive(false); 
		tips_2_portrait.gameObject.SetActive(false); 
		tips_3_landscape.gameObject.SetActive(false); 
		tips_3_portrait.gameObject.SetActive(false); 
	}

	/// <summary>
	/// Hides all twelve landscape and all twelve portrait tip objects, so every one of the 24
	/// references is used.
	/// </summary>
	public void alltipsfalsereserve() { 

		tips_1_landscape.gameObject.SetActive(false); 
		tips_2_landscape.gameObject.SetActive(false); 
		tips_3_landscape.gameObject.SetActive(false); 
		tips_4_landscape.gameObject.SetActive(false); 
		tips_5_landscape.gameObject.SetActive(false); 
		tips_6_landscape.gameObject.SetActive(false); 
		tips_7_landscape.gameObject.SetActive(false); 
		tips_8_landscape.gameObject.SetActive(false); 
		tips_9_landscape.gameObject.SetActive(false); 
		tips_10_landscape.gameObject.SetActive(false); 
		tips_11_landscape.gameObject.SetActive(false); 
		tips_12_landscape.gameObject.SetActive(false); 

		tips_1_portrait.gameObject.SetActive(false); 
		tips_2_portrait.gameObject.SetActive(false); 
		tips_3_portrait.gameObject.SetActive(false); 
		tips_4_portrait.gameObject.SetActive(false); 
		tips_5_portrait.gameObject.SetActive(false); 
		tips_6_portrait.gameObject.SetActive(false); 
		tips_7_portrait.gameObject.SetActive(false); 
		tips_8_portrait.gameObject.SetActive(false); 
		tips_9_portrait.gameObject.SetActive(false); 
		tips_10_portrait.gameObject.SetActive(false); 
		tips_11_portrait.gameObject.SetActive(false); 
		tips_12_portrait.gameObject.SetActive(false); 
	}

	/// <summary>
	/// The checks run one after another, so a skipped tip falls through to the next check in the
	/// same frame. For example, with LookingatEngine 2 and LookingatEmp 0, tip 2 starts in that
	/// frame. If all three are skipped, the count reaches 4, wraps to 1 and nothing shows until a
	/// later frame matches.
	/// </summary>
	public void tipscounter(){
		if (tipscount==1) { 
			if (hangarcanvas.LookingatEngine == 0 || hangarcanvas.LookingatEngine ==1) {
				timed_tips (tips_1_landscape, tips_1_portrait);
			} else {
				tipscount = tipscount + 1; //skipping
			}
		}

		if (tipscount==2) { 
			if (hangarcanvas.LookingatEmp == 0) {
				timed_tips (tips_2_landscape, tips_2_portrait);
			} else {
				tipscount = tipscount + 1; //skipping
			}
		}

		if (tipscount==3) {
			// Tip 3 shows only when LookingatWing is strictly less than LookingatEngine: with 0
			// and 1 it shows, with equal values it is skipped.
			if (hangarcanvas.LookingatWing < hangarcanvas.LookingatEngine) { 
				timed_tips (tips_3_landscape, tips_3_portrait);
			} else {
				tipscount = tipscount + 1; //skipping
			}
		}

		if (tipscount==4) {
			tipscount = 1;
		}
	}

	/// <summary>
	/// Called once per frame. Nothing shows for the first second; the tip shows from 1 up to 9
	/// seconds; then it is hidden, the timer resets and the count advances. At 60 fps the tip is
	/// visible for about 480 frames.
	/// </summary>
	public void timed_tips(GameObject tips_landscape, GameObject tips_portrait){
		if (tipstimer < 9) {
			tipstimer = tipstimer + Time.deltaTime;
			if (tipstimer > 1) {	// 1 sn sonra tipi göster

				// The check runs every frame, so rotating the device mid-tip swaps the forms.
				// Other orientations, such as PortraitUpsideDown, change nothing and leave
				// whatever was last shown.
				if (Screen.orientation == ScreenOrientation.Portrait) {
					tips_portrait.SetActive (true);
					tips_landscape.SetActive (false);
				}
				if (Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight) {
					tips_landscape.SetActive (true);
					tips_portrait.SetActive (false);
				}
			}
		}
		else if (tipstimer >= 9) { //9 sn sonra tips false yap, count+1
			tips_landscape.SetActive(false);
			tips_portrait.SetActive(false);
			tipstimer = 0;
			// The next tipscounter call then checks the condition for the following tip.
			tipscount = tipscount+1;
		}
	}

	public void alldialogfalse() { 
		dialog_1.gameObject.SetActive(false); 
		dialog_2.gameObject.SetActive(false); 
	}

	/// <summary>
	/// Uses the same one-to-nine-second timing as timed_tips, but scales the single dialog object
	/// instead of swapping forms: 0.5 in portrait and 0.25 in landscape.
	/// </summary>
	public void timed_dialog(GameObject dialog){
		if (dialogtimer < 9) {
			dialogtimer = dialogtimer + Time.deltaTime;
			if (dialogtimer > 1) {
				dialog.SetActive (true);
				if (Screen.orientation == ScreenOrientation.Portrait) {
					dialog.transform.localScale =  new Vector3(0.5f,0.5f,0.5f);
				}
				if (Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight) {
					dialog.transform.localScale =  new Vector3(0.25f,0.25f,0.25f);
				}
			}
		}
		else if (dialogtimer >= 9) { //9 sn sonra dialog false yap, count+1
			dialog.SetActive (false);
			dialogtimer = 0;
			// When this reaches 3, the next dialogcounter call starts the tips.
			dialogcount = dialogcount + 1;
			 Debug.Log (dialogcount);
		}
	}

	/// <summary>
	/// Hides the dialog showing, restarts the timer and moves on; reaching 3 starts the tips at once.
	/// </summary>
	public void next_dialog(){ //istiyorsa tips'e dusebilsin burada kalabov
		alldialogfalse();
		// The timer is reset so the next dialog gets its full one-second delay and nine seconds
		// overall.
		dialogtimer = 0;
		dialogcount = dialogcount + 1;
		// Only exactly 3 triggers the handover, which matches the check in dialogcounter.
		if (dialogcount == 3) {
			dialogswitch = false;
			alldialogfalse();
			tipswitch = true;
		}
	}
	
	/// <summary>
	/// Hides the rotating tips and moves the count on, but keeps the timer unless the count wraps.
	/// A skip at 5 seconds leaves tipstimer at 5, so the next tip shows at once and lasts about
	/// four more seconds.
	/// </summary>
	public void next_tip(){ //istiyorsa tips'e dusebilsin burada kalabov
		alltipsfalse ();
		tipscount = tipscount + 1;
		if (tipscount == 4) { // reserved campaign için
			// Only a wrap from 3 to 4 restarts the timer, so the cycle begins again with the
			// one-second delay.
			tipstimer = 0;
			tipscount=1;
		}
	}
	
}
