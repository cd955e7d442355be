/*
 * Moves the object back and forth between two transforms at one unit per second, facing its target
 * and swapping the target when it reaches either end.
 */
using UnityEngine;
public class Walk : MonoBehaviour {
 
    public Vector3 Target;
 
    public Transform Pos1;
    public Transform Pos2;
    void Start()
    {
 
        Target = Pos2.transform.position;
    }
    void Update()
    {
        transform.position = Vector3.MoveTowards(transform.position, Target, Time.deltaTime);  
        transform.LookAt(Target);
 
        // MoveTowards returns Target itself once it is within one frame's step, so this end check
        // is reached.
        if (transform.position == Pos1.position)

        {

            Target = Pos2.position;
         


        }
        if (transform.position == Pos2.position)
        {

            Target = Pos1.position;
       


        }
    }
}
