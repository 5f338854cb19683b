/*
 * Moves a vehicle forward along z at a constant speed, sliding toward positive x at 7 when a
 * slope-tagged collider lies within 30 units ahead. It explodes when shot down or when it falls
 * below y -2, notifying the motorcycle's controller through oto_no. Bullets subtract the current
 * hot weapon's damage from 150 hp. SetVitri relocates it relative to its spawn point and retags it
 * enemy.
 */
using UnityEngine;

public class TankScrip : MonoBehaviour
{
	public Transform NR;
	public Transform NL;
	public Transform BR;
	public Transform BL;
	public GameObject explosion;
	public float speed = 30;
	public Vector3 v_center = new Vector3(0,0,0);
	public Transform centerCheck;
	public Transform leftCheck;
	public Transform rightCheck;
	private Vector3 vitridatxe;
	private BikeControler bikeControl;
	private CoinInfo coininfo;
	private Transform tr;
	private Rigidbody rid;
	/// <summary>
	/// The tank survives only while hp stays above 0. With damage 50, hp goes 100, 50, 0, so the
	/// third bullet destroys it.
	/// </summary>
	private int hp=150;
	public GameObject hieuungno;
	void  OnEnable()
	{
		tr=transform;
		rid=rigidbody;
		rid.centerOfMass= v_center;
	}
	void Start()
	{
		vitridatxe=transform.position;
		bikeControl=GameObject.Find("Motorcycle").GetComponent<BikeControler>();
		coininfo=GameObject.Find("CoinInfo").GetComponent<CoinInfo>();
	}
	void SetVitri(int z)
	{
		// The offset is taken from the spawn position recorded in Start, not the current one, so
		// repeated calls do not add up.
		tr.position=new Vector3(vitridatxe.x,vitridatxe.y,vitridatxe.z+z);
		this.gameObject.tag="enemy";
	}
	void Update()
	{
		// Falling below y -2 counts as a crash: an explosion is spawned and the object is
		// destroyed.
		if(tr.position.y<-2)
		{
			Vector3 viT=new Vector3(tr.position.x,tr.position.y-10,tr.position.z);
			Instantiate(explosion,viT,tr.rotation);
			bikeControl.oto_no();
			Destroy(this.gameObject);
		}
		
	}
	void  FixedUpdate()
	{
		NL.Rotate(1000 * Time.deltaTime, 0, 0);
		NR.Rotate(1000 * Time.deltaTime, 0, 0);
		BL.Rotate(1000 * Time.deltaTime, 0, 0);
		BR.Rotate(1000 * Time.deltaTime, 0, 0);
		if(!CheckSlope())
		{
			rid.constraints=RigidbodyConstraints.FreezeRotation;	
			rid.velocity =new Vector3(0,rid.velocity.y, speed);
		}
		else
		{
			rid.constraints=RigidbodyConstraints.FreezeRotation;	
			rid.velocity =new Vector3(7,rid.velocity.y, speed);
		}
	}
	void OnTriggerEnter(Collider hit)
	{
		if(hit.gameObject.tag=="bullet")
		{
			// Hit and explosion effects are placed 10 units below the tank's origin.
			Vector3 vitri=new Vector3(tr.position.x,tr.position.y-10,tr.position.z);
			Destroy(hit.gameObject);
			hp=hp-MotoState.damesung[MotoState.state_hotWeapon-1];
			if(hp>0)
			{
				GameObject mifa= Instantiate(hieuungno, vitri, transform.rotation) as GameObject;
				// Parenting keeps the hit effect moving with the tank.
				mifa.transform.parent = tr;
			}
			else
			{
				Instantiate(explosion,vitri,tr.rotation);
				bikeControl.oto_no();
				coininfo.AddHit();
				Destroy(this.gameObject);
			}
			
		}
	}
	private bool CheckSlope()
	{
		RaycastHit hit;
		bool res = false;
		// A single ray from centerCheck along the tank's forward decides; no hit or a non-slope
		// hit gives false.
		if(Physics.Raycast(centerCheck.position, tr.forward, out hit, 30))
		{
			if(hit.collider.gameObject.tag=="slope")
			{
				res= true;
			}
			else
			{
				res= false;
			}
		}
		return res;
	}
	void  OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag=="slope")
		{
			if(collision.gameObject.collider)
			{
				Physics.IgnoreCollision (collision.gameObject.collider, collider);
			}
		}
	}
	public void Reset()
	{
		// Destroys the tank when it is less than 50 units ahead of the motorcycle. With the bike
		// at z 100, a tank at 120 is removed but one at 200 stays.
		if(tr.position.z-50<bikeControl.transform.position.z)
		{
			Destroy(this.gameObject);
		}
	}
}
