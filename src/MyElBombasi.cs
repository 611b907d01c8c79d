/*
 * Runs a delayed area blast. Start fixes a blast point 8 units along x on the side the player
 * faces at that moment. About 1.3 seconds later, Update spawns the explosion effect there, sends
 * damageRatio to every zombie or car collider within 7 units, shakes the main camera and destroys
 * this object. SetDmg, received as a message, sets the damage sent.
 */
using UnityEngine;

public class MyElBombasi : MonoBehaviour
{
	public int damageRatio;
	private float lastTime;
	private MyShakeCamera myShakeCamera;
	private PlayerControl playerControl;
	
	public Transform elBobmasiPatlamaPref;
	private Vector3 patlaPosition;
	private bool isPatladi;
	
	void Start ()
	{
		lastTime = Time.time;
		playerControl = GameObject.FindWithTag("Player").GetComponent ("PlayerControl") as PlayerControl;
		myShakeCamera = GameObject.FindWithTag ("MainCamera").GetComponent ("MyShakeCamera") as MyShakeCamera;
		if(playerControl.isRight)
		{
			// This point is fixed once, so turning the player afterwards does not move the blast.
			patlaPosition = new Vector3(transform.position.x + 8,transform.position.y , transform.position.z);
		}
		else
		{
			patlaPosition = new Vector3(transform.position.x - 8,transform.position.y , transform.position.z);		
		}
	
	}
	
	
	void Update ()
	{
		if(Time.time > lastTime + 1.3F && !isPatladi)
		{
			Transform particle = (Transform) Instantiate(elBobmasiPatlamaPref, patlaPosition, Quaternion.identity);
			Destroy(particle.gameObject,2.5f);
			// The flag stops a second blast during the 0.2 s before the object is destroyed.
			isPatladi = true;
			AreaDamageEnemies(patlaPosition,7,damageRatio);
			myShakeCamera.DoShake();
			Destroy(gameObject,.2f);
		}
	}
	void SetDmg(int d)
	{
		damageRatio = d;
	}
	
	void AreaDamageEnemies(Vector3 location, float radius, float damage)
	{
	    Collider[] colliders = Physics.OverlapSphere(location, radius);
	    foreach (Collider hit in colliders)
	    {
	        if (hit.collider.tag == "zombie" || hit.collider.tag == "car")
	        {
	            hit.SendMessage("SetDamage", damageRatio,SendMessageOptions.DontRequireReceiver);
	        }
	    }
	}	
}
