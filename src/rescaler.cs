using UnityEngine;

public class rescaler : MonoBehaviour {

	private float temp_x;
	private float temp_y;

	// Use this for initialization
	void Start () {
		temp_x = transform.localPosition.x;
		temp_y = transform.localPosition.y;

	}

	/// <summary>
	/// Position scales with size from the start position, e.g. (100, 40) at 0.5 becomes (50, 20);
	/// the value is kept for saving.
	/// </summary>
	public void Get_Scale(float scale){ //pedal scroll bar slider
		transform.localScale = new Vector3 (scale, scale, scale);
		transform.localPosition = new Vector3 (temp_x*scale,temp_y*scale,0); //position seems to slide not to scale in editor
		SerializedData.g_data.g_pedalscale = scale;
	}

}
