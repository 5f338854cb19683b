/*
 * Runs a boss that chases the "Motorcycle" through phases in FixedUpdate. First it rushes until it
 * reaches the bike. Next it is "inside" for three melee swings. After that it is "ahead", where it
 * swings when the bike is close; otherwise it fires four shots and then a laser burst.
 * thoiGianChemDKM is one timer that every phase and the death countdown reuse and reset. Health
 * lives in the static hp. Bullet triggers and the static Hit lower it, and at zero the boss
 * explodes and deactivates 4 s later. OnEnable resets all state on each activation, and
 * CallEnemy.isBoss marks the boss as present.
 */
using UnityEngine;

public class Boss : MonoBehaviour {
	public Transform wheelF, wheelB;
	public GameObject enemyCreator;
	public GameObject police;
	public GameObject nitro,laser;
	public GameObject explosion;
	public GameObject muzzleFlash;
	public GameObject blood;
	public GameObject warning;
	
	Transform target;
	Transform tr;
	Animation anim;
	/// <summary>
	/// Because hp is static, Hit can lower it without an instance, and every Boss shares it.
	/// OnEnable sets it to 1000.
	/// </summary>
	static int hp = 100;
	int chemCount;
	float thoiGianChemDKM;
	float timerBlood;
	
	bool isRush;
	bool isInside;
	bool isAhead;
	bool isFire;
	
	bool isDead;
	BikeControler bikecontrol;
	Rigidbody rid;
	
	float speedRush = 2f;
	int HP = 1000;

	/// <summary>
	/// Hit sets this flag, and Update consumes it on the next frame to show the blood effect.
	/// </summary>
	static bool ishited;

	//Start
	void Start(){		
		tr = transform;
		anim = animation;
		target = GameObject.Find("Motorcycle").transform;
		bikecontrol = target.GetComponent<BikeControler>();
		rid = rigidbody;
		
	}
	
	//OnEnable
	bool flagExplision;

	void OnEnable ()
	{
		warning.SetActive(true);
		ishited = false;
		timerBlood = 0f;
		flagExplision = false;
		isDead = false;	
		hp = 1000;
		isFire = false;		
		chemCount = 0;
		thoiGianChemDKM = 0f;
		isInside = false;
		isRush = true;
		isAhead = false;
		speedRush = 2f;
		CallEnemy.isBoss = true;
		police.SetActive(false);
		nitro.SetActive(false);
		laser.SetActive(false);
		// On the first activation Unity calls OnEnable before Start, so rid and tr are still
		// unset. The position and velocity reset therefore applies only when the boss is
		// re-enabled.
		if (rid)
		{
			// Velocities are cleared while the body is non-kinematic. It is then made kinematic,
			// so FixedUpdate moves it only by setting its position.
			rid.isKinematic = false;
			rid.angularVelocity = Vector3.zero;
			rid.velocity = Vector3.zero;
			tr.rotation = Quaternion.Euler(Vector3.zero);
			Vector3 tmp = tr.position;
			tmp.x = 75.7f;
			tmp.y = 0.3f;
			tr.position = tmp;
			rid.isKinematic = true;
		}
	}
	
	//Update
	void Update(){ 		
		if (GameOverScrip.state == GameOverScrip.GAME_OVER) {
			CallEnemy.isBoss = false;
			gameObject.SetActive(false);
			return;
		}
		
		if(hp <= 0 )
		{
			// The explosion happens once, on the first frame with hp at or below zero. Later
			// frames only advance the 4-second countdown, because FixedUpdate returns early once
			// hp reaches zero.
			if (!flagExplision)
			{
				anim.Stop();
				CallEnemy.isBoss = false;
				isDead = true;
				rid.isKinematic = false;		
				rid.AddExplosionForce(2000f, tr.position, 3f, 5f );
		
				Instantiate(explosion, tr.position, tr.rotation);
				flagExplision = true;
				thoiGianChemDKM = 0f;
			}
			
			thoiGianChemDKM += Time.deltaTime;
			if (thoiGianChemDKM >= 4)
				this.gameObject.SetActive(false);
		}
		
		if (ishited)
		{
			blood.SetActive(true);
			ishited = false;
		}
		
		// The blood effect stays for 0.8 s. A hit while it is already showing does not restart
		// that timer.
		if (blood.activeSelf)
		{
			timerBlood += Time.deltaTime;
			if (timerBlood > 0.8f)
			{
				blood.SetActive(false);
				timerBlood = 0f;		
			}
		}
		
		wheelF.Rotate(2000*Time.deltaTime, 0, 0);
		wheelB.Rotate(2000*Time.deltaTime, 0, 0);		
	}
	
	//FixedUpdate
	void FixedUpdate(){
		if (GameOverScrip.state == GameOverScrip.GAME_OVER) {
			return;
		}
		if(hp <= 0) 
			return; 
		
		Vector3 tmp = tr.position;		
		if (!isRush)
		{
			// The boss holds 3 units to the side of the bike, on the side facing x = 72.15. For
			// example, bike x 74 gives 71 and bike x 70 gives 73. Along z it aims 20 ahead of the
			// bike, or 60 ahead during the ahead phase.
			if (!isFire) tmp.x = Mathf.Lerp(tmp.x, target.position.x > 72.15f ? target.position.x - 3 : target.position.x + 3, 1.4f * Time.deltaTime );
			tmp.z = Mathf.Lerp( tmp.z, target.position.z + (isAhead ? 60 : 20), 3f * Time.fixedDeltaTime);
			tr.position = tmp;
			
			if (!isFire)
					tr.rotation = Quaternion.Lerp(tr.rotation, target.rotation, 1.4f * Time.deltaTime);
			else tr.rotation = Quaternion.Lerp(tr.rotation, Quaternion.Euler(Vector3.zero), 3f * Time.deltaTime);
			
			if (isInside)
			{
				if (warning.activeSelf)
					warning.SetActive(false);
				thoiGianChemDKM += Time.fixedDeltaTime;
				// A swing happens once more than 2 s have passed and no animation is playing. When
				// both x values are equal, no animation plays, but the swing still counts.
				if( thoiGianChemDKM > 2f && !anim.isPlaying)
				{			
					if (tr.position.x > target.position.x)
					{
						anim.Play("ChemTrai");
					}
					else if(tr.position.x < target.position.x)
					{
						anim.Play("ChemPhai");
					}
					
					// A squared distance under 65 means the boss is within about 8.06 units, and
					// the swing then deals 30 damage.
					if ((tr.position-target.position).sqrMagnitude < 65)
					{	bikecontrol.IsBossAttacked(30);
					}
					
					chemCount++;
					thoiGianChemDKM = 0f;
					
					// After the third swing the boss moves to the ahead phase, 60 units in front
					// of the bike.
					if(chemCount >= 3)
					{	
						isInside = false;
						isAhead = true;
						thoiGianChemDKM = 0f;
						chemCount = 0;
					}
				}
			}
			
			if (isAhead)
			{
				// A squared distance under 230 means within about 15.2 units, which mostly happens
				// when the bike catches up. The swing here deals 30 damage within 12 units.
				if((tr.position - target.position).sqrMagnitude <  230)	
				{
					thoiGianChemDKM += Time.fixedDeltaTime;
					if( thoiGianChemDKM > 2f && !anim.isPlaying)
					{		
						if (tr.position.x > target.position.x)
						{												
							anim.Play("ChemTrai");
						}						
						else if(tr.position.x < target.position.x)
						{
							anim.Play("ChemPhai");
						}							
						if ((tr.position - target.position).sqrMagnitude < 144)
						{	bikecontrol.IsBossAttacked(30);
							
						}
						thoiGianChemDKM = 0;
					}					
				}
				else
				{
					thoiGianChemDKM += Time.fixedDeltaTime;
					if (thoiGianChemDKM > 1.5f)
						muzzleFlash.SetActive(false);
					
					// Trace: each shot needs more than 4 s on the timer and raises chemCount from
					// 0 up to 4. At 4, isFire freezes sideways following and levels the rotation.
					// The laser is on while the timer runs from 6 to 9 s, and then the cycle
					// restarts.
					if (chemCount == 4)
					{
						isFire = true;
						if (thoiGianChemDKM > 6) 
						{
							laser.SetActive(true);
							nitro.SetActive(false);
						}
						if(thoiGianChemDKM > 9)
						{
							laser.SetActive(false);
							isFire = false;
							thoiGianChemDKM = 0f;
							chemCount = 0;
						}
					}
					
					else if( thoiGianChemDKM > 4f && !anim.isPlaying)
					{	
						anim.Play("BanSung");
						muzzleFlash.SetActive(true);
						bikecontrol.IsBossAttacked(5);						
						thoiGianChemDKM = 0f;	
						chemCount++;
					}
				}
			}
		}
		else
		{
			// During the rush the target is 15 ahead of the bike, or 145 ahead if the bike's z
			// velocity is 100 or more. speedRush eases from 2 toward 5.
			if (target.rigidbody.velocity.z < 100)
				tmp.z = Mathf.Lerp(tmp.z, target.position.z + 15, speedRush * Time.deltaTime);
			else tmp.z = Mathf.Lerp(tmp.z, target.position.z + 145, speedRush * Time.deltaTime);
			
			speedRush = Mathf.Lerp(speedRush, 5, Time.deltaTime);
			tr.position = tmp;
			// The rush also ends whenever the boss is anywhere ahead of the bike, since that
			// difference is then negative.
			if (target.position.z - tmp.z < 2.8f)
			{
				isRush = false;
				isInside = true;
			}
		}
		
		if (laser.activeSelf)
		{
			if (Mathf.Abs(target.position.x - tr.position.x)<3f)
			{
				// The laser deals 1 damage per physics step while the bike is within 3 units
				// sideways.
				bikecontrol.IsBossAttacked(1);
			}
		}
		
	}	

	//OntriggerEnter
	void OnTriggerEnter(Collider hit){
		if(hit.gameObject.tag == "bullet")
		{			
			Destroy(hit.gameObject);
			MotoState.kill++;
			Instantiate(explosion, tr.position, tr.rotation);
			// MotoState.state_hotWeapon counts from 1, so one is subtracted to index damesung.
			hp -= MotoState.damesung[MotoState.state_hotWeapon-1];
			
		}
	}
		
	public static void Hit(int dame)
	{
		hp -= dame;		
		ishited = true;
	}
}
