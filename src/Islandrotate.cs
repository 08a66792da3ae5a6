using UnityEngine;

public class Islandrotate : MonoBehaviour {
	// Use this for initialization
	void Start () {
        // Random heading at start so repeated islands do not look identical.
        transform.Rotate(Vector3.up, Random.Range(0f, 360f));	
	}
	
}
