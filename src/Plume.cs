/*
 * Each physics step, while Playermover.revver is below 0.5, scales the plume to twice revver and
 * spins it 30 degrees; otherwise shrinks it to 0.01.
 */
using UnityEngine;

public class Plume : MonoBehaviour {

    void FixedUpdate()
    {
        if (Playermover.revver < 0.5)
        {
        
            transform.localScale = new Vector3(Playermover.revver * 2, Playermover.revver *2, Playermover.revver * 2);
            transform.Rotate(Vector3.left, 30);
        }
        else
        {transform.localScale = new Vector3(0.01f, 0.01f, 0.01f);}


    }
}
