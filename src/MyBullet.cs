using UnityEngine;

public class MyBullet : MonoBehaviour
{
	public  Transform tmpBlood;//for instantiate blood
	private int  dmg;//set Dmg for
	public  int  gunType; // for tutorial... set from setgun method in inspector
	
	private void SetDmg(int d) // from player control
	{
		dmg = d;		
	}
	private void OnTriggerEnter(Collider other)//for triggerring
	{
		//if collisison is zombie 
	  	if(other.collider.tag == "zombie")
		{	// set Bullet gun tpe
			// The gun type is sent before the damage so the zombie knows the weapon when the
			// damage arrives.
			other.SendMessage("setBulletType",gunType,SendMessageOptions.RequireReceiver);
			//set Dmg
			other.SendMessage("SetDamageBullet",dmg,SendMessageOptions.RequireReceiver);
			// Blood is placed 2 units closer on z, facing against the zombie's forward direction.
			Transform t = Instantiate(tmpBlood,new Vector3(transform.position.x,transform.position.y,transform.position.z-2),Quaternion.LookRotation(-other.collider.transform.forward)) as Transform;
			//destroy after 0.6sec
			Destroy(t.gameObject,0.6f);
			//destroy bullet
			Destroy(gameObject);
			
		}
		//set collistion With Car
		if(other.collider.tag == "car")
		{
			other.SendMessage("SetDamage",dmg,SendMessageOptions.RequireReceiver);
			Destroy(gameObject);
		}
		// The checks are not exclusive; a bullet already destroyed above is still tested here
		// within this call.
		if(other.collider.name == "mermiStopDur")
		{
			Destroy(gameObject);
		}
	}
}
