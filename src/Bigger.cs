using UnityEngine;

public class Bigger : MonoBehaviour {
    int biggercounter;
	// Use this for initialization
	void Start () {
        // Lives 50 frames, growing 0.05 per frame from 0.5 to about 3.0 before removal.
        biggercounter = 50;
        transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
	}
	
	// Update is called once per frame
	void Update () {
        transform.localScale += new Vector3(0.05f, 0.05f, 0.05f);
	    // Checked before the decrement, so the object is destroyed on the 50th update.
	    if (biggercounter <= 1)
        {
            Destroy(transform.gameObject);
        }
        biggercounter--;
	}
}
