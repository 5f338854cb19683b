/*
 * Runs a pursuing rider that chases the selected motorcycle along the z axis, strikes it when
 * alongside, and can be knocked down. Update runs a timer-driven state machine that sets
 * currentSpeed, the side flag left and the baton animations. FixedUpdate turns those values into
 * Rigidbody velocity and tilt while GameOverScrip.state is GAME_PLAY. The trigger handlers lower
 * hp or kill the rider outright, after which Update plays a three-second fall and respawns it.
 * OnEnable caches tr and rid before Start runs, and both Update and FixedUpdate depend on them.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class PoliceScrip : MonoBehaviour
{
	public Transform WN;
	public Transform WB;
	public float speed = 80f;
	/// <summary>
	/// Applied to the Rigidbody's centerOfMass in OnEnable.
	/// </summary>
	public Vector3 v_center = new Vector3(0, 0, 0);

	public Transform body;
	public Transform head;
	public Transform tail;

	private GameObject moto;
	public GameObject nhanvat;

	public GameObject gayL;
	public GameObject gayR;

	/// <summary>
	/// The state codes are: 0 swinging while matching the moto's speed, 1 sitting still, 2 catching
	/// up at 40, 3 sprinting at 90, 4 alongside the moto, 5 winding down after a strike, and 6
	/// slowed to 30 after getting ahead.
	/// </summary>
	private int state;
	/// <summary>
	/// True when the rider's body has a larger x than the moto. It is sampled on entry to states 3
	/// and 4, and in states 4 and 6 it chooses whether Left() runs.
	/// </summary>
	private bool left = true;
	private float currentSpeed;
	private float time;
	/// <summary>
	/// Death happens only once hp goes below zero, so exactly 0 survives. With bare-hand hits of 4,
	/// fifteen hits bring 60 down to 0 and the sixteenth kills.
	/// </summary>
	private int hp = 60;
	/// <summary>
	/// CheckFriction sets these flags each frame when a "moto"-tagged collider is within 1.5 units
	/// on that side. FixedUpdate then refuses to steer into it.
	/// </summary>
	private bool friction_left = false;
	private bool friction_right = false;
	public AudioClip coi;
	/// <summary>
	/// Seconds since the last baton swing; a swing fires each time this passes 1.
	/// </summary>
	private float timedanh;
	/// <summary>
	/// Grows while the game is neither ready nor playing, and is subtracted from currentSpeed to
	/// bring the rider to a stop.
	/// </summary>
	private float reduce_velocity = 0;

	public GameObject moto1;
	public GameObject moto2;
	public GameObject moto3;
	public GameObject moto4;
	public GameObject moto5;
	public GameObject moto6;

	void Start()
	{
		// Picks the pursued bike from MotoState.state_moto. A value outside 1–6 leaves moto null,
		// and the GetComponent call below then fails.
		if(MotoState.state_moto==1)
		{
			moto=moto1;
		}
		if(MotoState.state_moto==2)
		{
			moto=moto2;
		}
		if(MotoState.state_moto==3)
		{
			moto=moto3;
		}
		if(MotoState.state_moto==4)
		{
			moto=moto4;
		}
		if(MotoState.state_moto==5)
		{
			moto=moto5;
		}
		if(MotoState.state_moto==6)
		{
			moto=moto6;
		}
		// The rider starts with the right baton shown and the left one hidden.
		gayR.SetActive(true);
		gayL.SetActive(false);
		state=0;
		time=0;
		bikeControl=moto.GetComponent<BikeControler>();
	}
	private BikeControler bikeControl;
	private Rigidbody rid;
	/// <summary>
	/// Unity calls OnEnable before Start, so tr and rid are already set when Start and the update
	/// loops run.
	/// </summary>
	void  OnEnable()
	{
		tr=transform;
		rid=rigidbody;
		rid.centerOfMass= v_center;
	}
	void Update()
	{
		// While dead, the rider eases toward lying on its side. After 3 seconds it is placed
		// upright at the spot where it died, with y set to 1.6 and hp back to 60.
		if(isDead)
		{
			Quaternion rot;
			rot=Quaternion.Euler(tr.eulerAngles.x,-60,90);
			tr.rotation= Quaternion.Slerp(tr.rotation,rot,Time.deltaTime * 5);
			timeDead+=Time.deltaTime;
				if(timeDead>=3)
				{
					isDead=false;
					timeDead=0;
					hp=60;
					tr.rotation=Quaternion.Euler(Vector3.zero);
					deadPosition.y=1.6f;
					tr.position=deadPosition;
					rid.constraints=RigidbodyConstraints.FreezeRotation;
					rid.constraints=RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY;
				}
		}
		else
		{
			// Snaps the rider back to road height if it rises above 2.6.
			if(tr.position.y>2.6f)
			{
				tr.position=new Vector3(tr.position.x,2.486883f,tr.position.z);
			}
			CheckFriction();
			if(GameOverScrip.state!=GameOverScrip.GAME_READY && GameOverScrip.state!=GameOverScrip.GAME_OVER)
			{
				// While the bike's sudungkhien flag is set, the rider is forced back to state 1
				// every frame. Pursuit therefore waits out the flag and then the 8-second sit.
				if(bikeControl.sudungkhien==true)
				{
					state=1;
				}
				// In state 0, speed tracks the moto's z velocity plus 0.5, capped at 80. After 3
				// seconds the rider drops to state 1.
				if(state==0)
				{
					currentSpeed=moto.rigidbody.velocity.z+0.5f;
					if(currentSpeed>80)
					{
						currentSpeed=80;
					}
					time+=Time.deltaTime;
					if(time>3)
					{
						time=0;
						state=1;
					}
					timedanh+=Time.deltaTime;
					if(timedanh>1)
					{
						timedanh=0;
						nhanvat.animation.wrapMode=WrapMode.Once;
						gayR.SetActive(true);
						nhanvat.animation.CrossFade("danhgayphai");
					}
				}
				// In state 1 the rider plays the looping sit animation at zero speed for 8
				// seconds, then moves on to state 2.
				if(state==1)
				{
					nhanvat.animation.wrapMode=WrapMode.Loop;
					nhanvat.animation.CrossFade("ngoi");
					gayR.SetActive(false);
					currentSpeed=0;
					time+=Time.deltaTime;
					if(time>8)
					{
						time=0;
						state=2;
					}
				}
				// After 8 seconds in state 2, the rider is moved to x 78 and pulled up to no more
				// than 60 behind the moto. With the moto at z 500, a rider at 400 jumps to 440,
				// while a rider at 470 keeps its z.
				if(state==2)
				{
					time+=Time.deltaTime;
					currentSpeed=40;
					if(time>8)
					{
						state=3;
						time=0;
						if(tr.position.z<moto.transform.position.z-60)
						{
							tr.position=new Vector3(78,tr.position.y,moto.transform.position.z-60);
						}
						else
						{
							tr.position=new Vector3(78,tr.position.y,tr.position.z);
						}
					}
					// Once the rider is within 2.5 units behind the moto, or ahead of it, it goes
					// to state 3, records its side and sounds the siren. This check runs even in
					// the frame where the 8-second jump happened.
					if(tr.position.z+2.5f >= moto.transform.position.z)
					{
						state=3;
						if(body.position.x > moto.transform.position.x )
						{
							left = true;
						}
						else
						{
							left = false;
						}
						time=0;
						if(MotoState.check_sound==true)
						{
							audio.PlayOneShot(coi);
						}
					}
				}
				// State 3 sprints at 90. Falling more than 100 behind returns the rider to state
				// 2, and closing to within 5 hands it to state 4.
				if(state==3)
				{
					time+=Time.deltaTime;
					currentSpeed=90;
					if(tr.position.z+100 < moto.transform.position.z)
					{
						state=2;
						time=0;
					}
					if(tr.position.z + 5 >= moto.transform.position.z)
					{
						state=4;
						if(body.position.x > moto.transform.position.x )
						{
							left = true;
						}
						else
						{
							left = false;
						}
						time=0;
						if(MotoState.check_sound==true)
						{
							audio.PlayOneShot(coi);
						}
					}
				}
				// State 6 slows to 30 so the moto pulls ahead. Its block runs before state 4's, so
				// a switch to 4 takes effect in the same frame. Time is not reset on that switch,
				// so seconds spent here count toward state 4's 5-second strike.
				if(state==6)
				{
					time+=Time.deltaTime;
					currentSpeed=30;
					if(tr.position.z + 5 < moto.transform.position.z)
					{
						state=4;
						if(body.position.x > moto.transform.position.x )
						{
							left = true;
						}
						else
						{
							left = false;
						}
						if(MotoState.check_sound==true)
						{
							audio.PlayOneShot(coi);
						}
					}
					// If the moto has not pulled 5 ahead within 4 seconds, the rider strikes
					// anyway.
					if(time>4)
					{
						Quaternion rot1;
						rot1=Quaternion.Euler(0,0,0);
						tr.rotation=rot1;
						nhanvat.animation.wrapMode=WrapMode.Once;
						// The baton side depends on whether the rider's x is greater than the
						// moto's x minus 3. With the moto at x 80, a rider at x 78 is past 77 and
						// swings left.
						if(tr.position.x>moto.transform.position.x-3)
						{
							gayL.SetActive(true);
							nhanvat.animation.CrossFade("danhgaytrai");
						}
						else
						{
							gayR.SetActive(true);
							nhanvat.animation.CrossFade("danhgayphai");
						}
						state=5;
						time=0;
					}
				}
				// State 4 counts strike time only while the moto is on the ground (y below 3) and
				// within 5 units in z.
				if(state==4)
				{
					if(moto.transform.position.y<3)
					{
					if(Mathf.Abs(body.position.z-moto.transform.position.z)<5)
					{
						time+=Time.deltaTime;
					}
					}
					// Speed stays one below the moto's, capped at 80. If the rider is more than 5
					// behind, it is forced to 80 to close the gap.
					currentSpeed=moto.rigidbody.velocity.z-1;
					if(currentSpeed>=80 || tr.position.z+5 < moto.transform.position.z)
					{
						currentSpeed=80;
					}
					// Getting more than 5 ahead of the moto hands the rider to state 6 to drop
					// back.
					if(tr.position.z-5 > moto.transform.position.z)
					{
						state=6;
						time=0;
					}
					// After 5 counted seconds, the rider strikes only if the moto is still within
					// 5 in z, on the ground and within 3 in x. Otherwise time keeps running and
					// every later frame retries.
					if(time>5)
					{
					if(Mathf.Abs(body.position.z-moto.transform.position.z)<5)
					{
					if(moto.transform.position.y<3)
					{
					if(Mathf.Abs(body.position.x-moto.transform.position.x)<3)
					{
						Quaternion rot2;
						rot2=Quaternion.Euler(0,0,0);
						tr.rotation=rot2;
						nhanvat.animation.wrapMode=WrapMode.Once;
						if(tr.position.x>moto.transform.position.x-3)
						{
							gayL.SetActive(true);
							nhanvat.animation.CrossFade("danhgaytrai");
						}
						else
						{
							gayR.SetActive(true);
							nhanvat.animation.CrossFade("danhgayphai");
						}
						state=5;
						time=0;
					}
					}
					}
					}

					// Falling more than 10 behind sends the rider back to catching up.
					if(tr.position.z+10 < moto.transform.position.z)
					{
						state=2;
						time=0;
					}
				}
				// After the strike animation has had 2.5 seconds, the global state becomes
				// GAME_CATCH. It is set again on every later frame until the state leaves play.
				if(state==5)
				{
					time+=Time.deltaTime;
					if(time>2.5f)
					{
						GameOverScrip.state=GameOverScrip.GAME_CATCH;
					}
				}
			}
			else if(GameOverScrip.state==GameOverScrip.GAME_READY)
			{
				// During GAME_READY the rider swings once a second. FixedUpdate ignores
				// currentSpeed in this phase and uses a fixed 21.
				timedanh+=Time.deltaTime;
				if(timedanh>1)
				{
					timedanh=0;
					nhanvat.animation.wrapMode=WrapMode.Once;
					gayR.SetActive(true);
					nhanvat.animation.CrossFade("danhgayphai");
				}
				else
				{
					currentSpeed=0;
				}
			}
			if(tr.position.y > 5)
			{
				tr.position=new Vector3(tr.position.x,2.486743f,tr.position.z);
			}
		}
		
	}
	/// <summary>
	/// Frees x position while keeping rotation frozen, leans the rider and drives it left at 12
	/// while keeping forward speed. Right mirrors this.
	/// </summary>
	void Left()
	{
		rid.constraints=RigidbodyConstraints.FreezeRotation;
		Quaternion rot;
		rot=Quaternion.Euler(tr.eulerAngles.x,-9,10);
		tr.rotation= Quaternion.Slerp(tr.rotation,rot,Time.deltaTime * 5);
		rid.velocity = new Vector3(-12, rid.velocity.y, currentSpeed);
	}
	void Right()
	{
		rid.constraints=RigidbodyConstraints.FreezeRotation;
		Quaternion rot1;
		rot1=Quaternion.Euler(tr.eulerAngles.x,9,-10);
		tr.rotation= Quaternion.Slerp(tr.rotation,rot1,Time.deltaTime * 5);
		rid.velocity = new Vector3(12, rid.velocity.y,currentSpeed);
	}
	void  FixedUpdate()
	{
		// While dead, no velocity or constraints are set here, so the constraints of None set on
		// death let physics tumble the body.
		if(isDead)
		{
			
		}
		else
		{
			if(GameOverScrip.state==GameOverScrip.GAME_PLAY)
			{
				WN.Rotate(1000 * Time.deltaTime, 0, 0);
				WB.Rotate(1000 * Time.deltaTime, 0, 0);
				// Sideways steering happens only in states 4 and 6, when the moto is on the ground
				// and on the rider's smaller-x side. Otherwise the rider is locked in x and y,
				// driven straight at currentSpeed and eased upright.
				if(state==2 || state==3 || ((state==4 || state==6) && moto.transform.position.y<3 && body.position.x>moto.transform.position.x))
				{
					if(state==4 || state==6)
					{
						if((!friction_left) ||(!friction_right))
						{
							if(left==true && !friction_left)
							{
								Left();
							}
							else
							{
								rid.constraints=RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotation;	
								rid.velocity =new Vector3(0,rid.velocity.y,currentSpeed);
								Quaternion rot2;
								rot2=Quaternion.Euler(0,0,0);
								tr.rotation= Quaternion.Slerp(tr.rotation,rot2,Time.deltaTime * 5);
							}
						}
						else
						{
							rigidbody.constraints=RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotation;	
							rid.velocity =new Vector3(0,rid.velocity.y,currentSpeed);
							Quaternion rot3;
							rot3=Quaternion.Euler(0,0,0);
							tr.rotation= Quaternion.Slerp(tr.rotation,rot3,Time.deltaTime * 5);
						}
					}
					else
					{
						rigidbody.constraints=RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotation;	
						rid.velocity =new Vector3(0,rid.velocity.y,currentSpeed);
						Quaternion rot4;
						rot4=Quaternion.Euler(0,0,0);
						tr.rotation= Quaternion.Slerp(tr.rotation,rot4,Time.deltaTime * 5);
					}
					
				}
				else if(state==2 || state==3 || (state==4 && moto.transform.position.y<3 && body.position.x<moto.transform.position.x))
				{
					// In state 4 with the rider at smaller x than the moto, it steers right unless
					// a moto already touches it on the right.
					if(state==4 || state==6)
					{
						if((!friction_left) ||(!friction_right))
						{
							if(left==false && !friction_right)
							{
								Right();
							}
							else
							{
								rid.constraints=RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotation;	
								rid.velocity =new Vector3(0,rid.velocity.y,currentSpeed);
								Quaternion rot5;
								rot5=Quaternion.Euler(0,0,0);
								tr.rotation= Quaternion.Slerp(tr.rotation,rot5,Time.deltaTime * 5);
							}
						}
						else
						{
							rigidbody.constraints=RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotation;	
							rid.velocity =new Vector3(0,rid.velocity.y,currentSpeed);
							Quaternion rot6;
							rot6=Quaternion.Euler(0,0,0);
							tr.rotation= Quaternion.Slerp(tr.rotation,rot6,Time.deltaTime * 5);
						}
					}
					else
					{
						rigidbody.constraints=RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotation;	
						rid.velocity =new Vector3(0,rid.velocity.y,currentSpeed);
						Quaternion rot7;
						rot7=Quaternion.Euler(0,0,0);
						tr.rotation= Quaternion.Slerp(tr.rotation,rot7,Time.deltaTime * 5);
					}
				}
				else
				{
					rigidbody.constraints=RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotation;	
					rid.velocity =new Vector3(0,rid.velocity.y,currentSpeed);
					Quaternion rot8;
					rot8=Quaternion.Euler(0,0,0);
					tr.rotation= Quaternion.Slerp(tr.rotation,rot8,Time.deltaTime * 5);
				}
			}
			else if(GameOverScrip.state==GameOverScrip.GAME_READY)
			{
				WN.Rotate(1000 * Time.deltaTime, 0, 0);
				WB.Rotate(1000 * Time.deltaTime, 0, 0);
				rid.velocity =new Vector3(0,rid.velocity.y, 21);
			}
			else
			{
				// The same sequence runs for GAME_OVER, GAME_CATCH and any other non-ready state.
				// Each step, reduce_velocity grows by half of currentSpeed per second until it
				// catches up, so 80 fades to a standstill in about 2 seconds.
				if(currentSpeed>reduce_velocity)
				{
					reduce_velocity+=Time.deltaTime * (currentSpeed/2);
				}
				else
				{
					currentSpeed=reduce_velocity;
				}
				rid.constraints=RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotation;
				rid.velocity=new Vector3(0,rid.velocity.y,currentSpeed-reduce_velocity);
				Quaternion rot9;
				rot9=Quaternion.Euler(0,0,0);
				tr.rotation= Quaternion.Slerp(tr.rotation,rot9,Time.deltaTime * 5);
			}
		}
	}
	/// <summary>
	/// After first contact with slope, enemy or motorAI colliders, all further collisions with them
	/// are ignored. For motorAI, this happens only while that collider is enabled.
	/// </summary>
	void  OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.CompareTag ("slope"))
		{
			if(collision.gameObject.collider)
			{
				Physics.IgnoreCollision (collision.gameObject.collider, collider);
			}
		}
		if (collision.gameObject.CompareTag ("enemy"))
		{
			if(collision.gameObject.collider)
			{
				Physics.IgnoreCollision (collision.gameObject.collider, collider);
			}
		}
		if (collision.gameObject.CompareTag ("motorAI"))
		{
			if(collision.gameObject.collider && collision.gameObject.collider.enabled)
			{
				Physics.IgnoreCollision (collision.gameObject.collider, collider);
			}
		}
	}
	/// <summary>
	/// Casts right from head, body and tail, then left from each. The first ray that hits anything
	/// decides the result: a matching tag sets the side and returns true, and any other tag returns
	/// false without trying the rest.
	/// </summary>
	private bool ViewToAttack(float distance, string name)
	{
		RaycastHit hit;
		bool res;
		if(Physics.Raycast(head.position, Vector3.right, out hit, distance))
		{
			if(hit.collider.gameObject.tag==name)
			{
				left=false;
				res= true;
			}
			else
			{
				res= false;
			}
		}
		else if(Physics.Raycast(body.position, Vector3.right, out hit, distance))
		{
			if(hit.collider.gameObject.tag==name)
			{
				left=false;
				res= true;
			}
			else
			{
				res= false;
			}
		}
		else if(Physics.Raycast(tail.position, Vector3.right, out hit, distance))
		{
			if(hit.collider.gameObject.tag==name)
			{
				left=false;
				res= true;
			}
			else
			{
				res= false;
			}
		}
		else if(Physics.Raycast(head.position, Vector3.left, out hit, distance))
		{
			if(hit.collider.gameObject.tag==name)
			{
				left=true;
				res= true;
			}
			else
			{
				res= false;
			}
		}
		else if(Physics.Raycast(body.position, Vector3.left, out hit, distance))
		{
			if(hit.collider.gameObject.tag==name)
			{
				left=true;
				res= true;
			}
			else
			{
				res= false;
			}
		}
		else if(Physics.Raycast(tail.position, Vector3.left, out hit, distance))
		{
			if(hit.collider.gameObject.tag==name)
			{
				left=true;
				res= true;
			}
			else
			{
				res= false;
			}
		}
		else
		{
			res=false;
		}
		return res;
	}
	/// <summary>
	/// For each side, the first of three 1.5-unit rays that hits decides. A "moto" tag sets the
	/// flag. The flag is cleared only when no ray hits, so a hit on anything else keeps the
	/// previous value.
	/// </summary>
	private void CheckFriction()
	{
		RaycastHit hit;
		if(Physics.Raycast(head.position, Vector3.left, out hit, 1.5f))
		{
			if(hit.collider.gameObject.tag=="moto")
			{
				friction_left= true;
			}
		}
		else if(Physics.Raycast(body.position, Vector3.left, out hit, 1.5f))
		{
			if(hit.collider.gameObject.tag=="moto")
			{
				friction_left= true;
			}
		}
		else if(Physics.Raycast(tail.position, Vector3.left, out hit, 1.5f))
		{
			if(hit.collider.gameObject.tag=="moto")
			{
				friction_left= true;
			}
		}
		else
		{
			friction_left=false;
		}
		if(Physics.Raycast(head.position, Vector3.right, out hit, 1.5f))
		{
			if(hit.collider.gameObject.tag=="moto")
			{
				friction_right= true;
			}
		}
		else if(Physics.Raycast(body.position, Vector3.right, out hit, 1.5f))
		{
			if(hit.collider.gameObject.tag=="moto")
			{
				friction_right= true;
			}
		}
		else if(Physics.Raycast(tail.position, Vector3.right, out hit, 1.5f))
		{
			if(hit.collider.gameObject.tag=="moto")
			{
				friction_right= true;
			}
		}
		else
		{
			friction_right=false;
		}
	}
	/// <summary>
	/// Puts the rider in the sitting state and, if a moto exists, at x 78 and 60 units behind it.
	/// </summary>
	public void Reset()
	{
		state=1;
		if(moto)
		{
			tr.position=new Vector3(78,tr.position.y,moto.transform.position.z-60);
		}
	}
	private float timeDead;
	private Vector3 deadPosition;
	public AudioClip sound_DeadByStick;
	public CoinInfo coinInfoFind;
	public GameObject explosion;	
	private Vector3 positionDead;
	private Transform tr;
	private bool isDead;
	/// <summary>
	/// A bullet kills at once, whatever hp remains. Constraints are released so the body falls, and
	/// state 2 makes it catch up again after the respawn.
	/// </summary>
	void OnTriggerEnter(Collider hit)
	{
		if(hit.gameObject.tag=="bullet")
		{
			if(isDead==false)
			{
				Destroy(hit.gameObject);
				if(MotoState.check_sound==true)
				{ 
					audio.PlayOneShot(sound_DeadByStick);				
				}
				MotoState.kill=MotoState.kill+1;
				coinInfoFind.AddHit();
				Instantiate(explosion,tr.position,tr.rotation);
				positionDead=tr.position;
				isDead=true;
				MotoState.kill=MotoState.kill+1;
				coinInfoFind.AddHit();
				rid.constraints=RigidbodyConstraints.None;
				state=2;
				deadPosition=tr.position;
			}		
		}
	}
	void OnTriggerStay(Collider hit)
	{
		// Damage needs the attack-range tag, the global Attack flag and the bike's attackMotor
		// flag together. Attack is cleared at once, so one swing hurts at most once.
		if(hit.gameObject.tag=="phamvitatancong" && VukhiControl.Attack==true && isDead==false && bikeControl.attackMotor)
		{
			positionDead=tr.position;
			VukhiControl.Attack=false;
			if(VukhiControl.state==VukhiControl.CAMTAY)
			{
				hp=hp-4;
			}
			else
			{
				// The damage table is indexed from state_coldWeapon minus 1, so weapon numbering
				// starts at 1. With damage 20, hp goes 40, 20, 0, and the fourth hit kills at -20.
				hp=hp-MotoState.damegay[MotoState.state_coldWeapon-1];
			}
			if(hp<0)
			{
				if(MotoState.check_sound==true)
				{ 
					audio.PlayOneShot(sound_DeadByStick);				
				}
				bikeControl.attackMotor=false;
				isDead=true;
				MotoState.kill=MotoState.kill+1;
				coinInfoFind.AddHit();
				rid.constraints=RigidbodyConstraints.None;
				state=2;
				deadPosition=tr.position;
			}
		}
	}
}
