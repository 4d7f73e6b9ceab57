/*
 * Controls an enemy soldier that shoots at the player once it is activated, either by taking
 * damage or through solderActive. While its Life is above 100, it turns toward the player, plays
 * the fire animation and takes 2 health from the player every 20 frames. Damage that brings Life
 * to 100 or below kills it. Die reports the kill to UIScript once, swaps the child models and
 * destroys the object after five seconds.
 */
using UnityEngine;

public class soldiger : MonoBehaviour
{
	public TPSA_PlayerController PController;
	/// <summary>
	/// The soldier dies at 100 or below, so a starting Life of 600 takes 500 damage.
	/// </summary>
	public float Life=600;
	public bool IsDead;
	public Transform SelfTransform;
	public bool SawOrHeardTarget;

	private int howManyDamages;
	private bool activateScreamAndFollow;


	private bool isWounded;
	private bool wasWounded;
	public AnimationClip fire;
	public int FrameCounter;
	private Transform player;
	public bool isact;
	public AudioClip firesound;
	/// <summary>
	/// A static field, so one value is shared by every soldier.
	/// </summary>
	public static bool isattacking;
	public GameObject UIscriptcallin;
	public GameObject GunFire;

	void Start () 
	{
		SelfTransform = transform;
		player = PController.transform;
		isattacking=false;
	}
	void Update () 
	{



		if(Life>100&&isact==true)
		{
			// Counted per frame, so the damage rate depends on frame rate: at 60 fps, three hits a
			// second take 6 health.
			FrameCounter++;
			if(FrameCounter==20)
			{
				FrameCounter=0;
				PController.Health-=2;
				if(PController.Health==0)
				{
					UIscriptcallin.GetComponent<UIScript>().gameovers();
				}
				GetComponent<AudioSource>().PlayOneShot(firesound);
			}
			transform.LookAt(player);
			gameObject.GetComponent<Animation>().Play(fire.name);

			if(GetComponent<Animation>().Play(fire.name))
			{
							isattacking=true;
						GunFire.SetActive(true);

			}
			
	}
}

	public void ReceiveDamage(TPSA_Damage dmg)
	{
		if(IsDead) { return; }
		if(Life>0)
		{
			isact=true;
			howManyDamages++;
			// Hits on colliders tagged "Metal", hits with no collider and hits after the soldier
			// is wounded leave Life unchanged.
			if(dmg.collider!=null&&dmg.collider.tag!="Metal"&&!isWounded)
			{
				Life-=dmg.Damage;
			}
			
			if(!wasWounded&&Life<=100)
			{
				isWounded=true;
				
			}
			
			if(howManyDamages==1&&!SawOrHeardTarget) { activateScreamAndFollow=true; }
			
			if(Life<=100)
			{
				Die ();
			}	

		}
		else
		{
				Die ();
		}
	}

	
	
	
	public void Die()
	{
		// The IsDead guard makes sure each soldier is counted only once, even when damage keeps
		// arriving.
		if(!IsDead)
		{
			IsDead=true;
			isattacking=false;
			UIscriptcallin.GetComponent<UIScript>().SoldierDeadFunction();
			// Needs at least three children: the first two are hidden and the third is shown as
			// the dead model.
			transform.GetChild(0).gameObject.SetActive(false);
			transform.GetChild(1).gameObject.SetActive(false);
			transform.GetChild(2).gameObject.SetActive(true);
			
			Destroy(gameObject,5);
		}
	}
	
	public void solderActive()
	{
		isact=true;
	}
					
}
