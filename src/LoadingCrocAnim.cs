/*
 * Moves the object toward the target at 3 units per second and, once it sits exactly on the
 * target, plays a slowed bite animation a single time.
 */
using UnityEngine;

public class LoadingCrocAnim : MonoBehaviour {
	
	public GameObject target;
	
	bool flag;
	
	void Start () {
		
		animation.Play("swim");
	
	}
	
	void Update () {
		
		if(transform.position == target.transform.position && !flag)
		{
			animation.Play("biteLow");
			animation["biteLow"].speed = .3f;
			flag = true;
		}
		else
		{
			 transform.position = Vector3.MoveTowards(transform.position, target.transform.position, 3*Time.smoothDeltaTime);
		}
		
		
	}
}
