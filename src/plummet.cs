/*
 * Sizes itself by Swiper.Layout, then each frame moves -1 on local x and y and spins, destroying
 * itself after 30 frames.
 */
using UnityEngine;

public class plummet : MonoBehaviour {
    int plummetcounter;
	// Use this for initialization
	void Start () {
        plummetcounter = 30;
	    if (Swiper.Layout == 1) {
            transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
        }
        if (Swiper.Layout == 0) {
            transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);
        }
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(-1, -1, 0);
        transform.Rotate(Vector3.up, -10);
        // The counter starts at 30 and is checked before it is decremented, so Destroy is called
        // on the 30th Update.
        if (plummetcounter <= 1)
        {
            Destroy(transform.gameObject);
        }
        plummetcounter--;
    }

}
