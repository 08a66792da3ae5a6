using UnityEngine;

public class rescaler : MonoBehaviour {

	private float start_x;
	private float start_y;

	// Use this for initialization
	void Start () {
		start_x = transform.localPosition.x;
		start_y = transform.localPosition.y;

	}

	/// <summary>
	/// Position scales with size from the start position, e.g. (100, 40) at 0.5 becomes (50, 20);
	/// the value is kept for saving.
	/// </summary>
	public void Get_Scale(float scale){ //pedal scroll bar slider
		transform.localScale = new Vector3 (scale, scale, scale);
		transform.localPosition = new Vector3 (start_x*scale,start_y*scale,0); //position seems to slide not to scale in editor
		SerializedData.g_data.g_pedalscale = scale;
	}

}
