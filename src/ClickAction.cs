/*
 * On each left click, casts a ray from the cursor through the main camera, up to 100 units, and
 * logs the hit point or a miss.
 */
using UnityEngine;

public class ClickAction : MonoBehaviour
{
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            RaycastHit hit;
            if (Physics.Raycast(ray, out hit, 100)) { Debug.Log(hit.point); } else { Debug.Log("didn't hit anything"); }
           

        }
    }
}
