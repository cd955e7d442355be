/*
 * Makes an enemy face the object named "ShooterTarget" and, once that object comes within MyRange,
 * fire physics bullets at it in step with the shoot animation. The animation restarts every three
 * seconds, and a bullet spawns after 1.2 seconds of each play.
 */
using UnityEngine;

public class Shooter : MonoBehaviour {

	public Transform SpawnPoint;
	private bool Shooted;
	public Transform Target;
	GameObject Bullet;
	public GameObject FireEffect;
	Vector3 Direction,TargetPosition;
	public bool ImAcctive;
	public bool ShootTrigger;
	public float MyRange = 20f;
	Vector3 LookAtMe ;
			
	void Start ()
	{
		ImAcctive = false;
	}
	
	void Update ()
	{	
		if(ShootTrigger)
		{
			// Starts the repeating three-second animation cycle; ImAcctive stays true after this,
			// so the cycle is started once.
			InvokeRepeating("PlayShootAnim",0.0f,3f);
			ShootTrigger = false;
		}

		// With no active ShooterTarget there is nothing to aim at or shoot at this frame.
		if(GameObject.Find("ShooterTarget") == null)
			return;
		if(GameObject.Find("ShooterTarget").name =="ShooterTarget" && Target == null )
		{
			Target = GameObject.Find("ShooterTarget").transform;
			TargetPosition = Target.position;
			TargetPosition.y = transform.position.y; 
		}

		if(Vector3.Distance(transform.position,Target.position) < MyRange && !ImAcctive)
		{
			ImAcctive = true;
			ShootTrigger = true;
		}
				
		LookAtMe = Target.position;
		LookAtMe = new Vector3(Target.position.x, transform.position.y, Target.position.z);
		transform.LookAt(LookAtMe);
		
		if(animation.IsPlaying("Shoot")) 
		{
			// Shooted limits firing to one bullet per play: it is set when the shot fires and
			// cleared once a new play is back below one second.
			if(animation["Shoot"].time > 1.2  && Shooted == false)
			{
				ShootNow(); 
			}
			
			if(animation["Shoot"].time < 1f  )
			{
				Shooted = false;								 
			}
		}
	}
	
	void ShootNow ()
	{
		Target = GameObject.Find("ShooterTarget").transform;
		Direction = Target.transform.position - SpawnPoint.transform.position;
		Direction.Normalize();
		
		Bullet = Instantiate(Resources.Load("Bullet")) as GameObject;
		
		Bullet.transform.position = SpawnPoint.transform.position;
		Bullet.rigidbody.isKinematic = false;
		Shooted = true;
		
		Bullet.rigidbody.AddForce(Direction * 2000f);
		// Bullet holds only the most recent bullet, so this destroys whichever one was spawned
		// last.
		Invoke("DestroyBullet",1.0f);
		
	}
	void PlayShootAnim()
	{
		if(ImAcctive)
		{
			animation.Play();
			
		}
	}
	
	void DestroyBullet()
	{
		Destroy(Bullet);
	}
}
