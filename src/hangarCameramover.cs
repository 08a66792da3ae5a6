using UnityEngine;

/// <summary>
/// The hangar camera's mover: hangarcanvas sets pos and cameraset when the view changes.
/// </summary>
public class hangarCameramover : MonoBehaviour {

	public static bool cameraset;
	public static int pos;

	// 0 the whole plane, 1 engine and propeller, 2 wing, 3 fuselage, 4 empennage, 5 floats,
	// 6 radiators
	public Transform[] viewpoints;

	void Update () {
		if (cameraset) {
			transform.position = viewpoints[pos].position;
			transform.rotation = viewpoints[pos].rotation;
			cameraset = false;
		}
	}
}
