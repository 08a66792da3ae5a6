using UnityEngine;

public class Manualrotator : MonoBehaviour {


	// Update is called once per frame
	void Update () {

        // Speed is averaged with a small floor, so rotation continues even at zero speed.
        transform.Rotate(Vector3.forward, (0.05f + Playermover.rotatespeed) / 2 * Time.deltaTime);
        // Destroyed once its roll passes 100 degrees.
        if (transform.rotation.eulerAngles.z > 100)
        {Destroy(gameObject);}
    }
}
