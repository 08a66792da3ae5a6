using UnityEngine;

public class Placenamewriter : MonoBehaviour {
    public string placename;


	// Use this for initialization
	void Start () {
    
        // Copies the inspector text into the sibling TextMesh, which must exist.
        GetComponent<TextMesh>().text = placename;
	
	}
	



}
