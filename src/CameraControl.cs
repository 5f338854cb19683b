/*
 * Drives a follow camera for one bike, picked in Awake from six by MotoState.state_moto, and reads
 * that bike's BikeControler each physics step. During GAME_READY it plays a short orbit intro.
 * During GAME_PLAY and GAME_CATCH it trails the bike at a distance that grows with target. Bonus
 * switches between trailing, a slow zoom-out and an overhead circling view. position_x and
 * position_y take the bike's position only while it stays within the road width and below height
 * 30.
 */
using UnityEngine;

public class CameraControl : MonoBehaviour {
	
	float position_x, position_y;
	GameObject moto;
	bool isIncreaseDistance = false;
	float target;
	float k = 5;
	float tx = 5;
	
	float timeBonus = 0;
	int bonus = 0;
	float time = 0;
	
	float roX,roY,roZ;
	float goc;
	int state = 3;
	int start = 1;
	
	public GameObject moto1;
	public GameObject moto2;
	public GameObject moto3;
	public GameObject moto4;
	public GameObject moto5;
	public GameObject moto6;
	
	BikeControler bikecontrol;
	Transform tr;
	bool check = false;
	void Awake(){
		// state_moto must be 1 to 6, or moto stays null and the GetComponent call below fails.
		if(MotoState.state_moto==1){
			moto1.SetActive(true);	moto2.SetActive(false);	moto3.SetActive(false);	moto4.SetActive(false);	moto5.SetActive(false);	moto6.SetActive(false);
			moto = moto1;
		}
		if(MotoState.state_moto==2){
			moto1.SetActive(false);	moto2.SetActive(true);	moto3.SetActive(false);
											moto5.SetActive(false);	moto6.SetActive(false);	moto4.SetActive(false);
			moto = moto2;
		}
		if(MotoState.state_moto==3){
			moto1.SetActive(false);	moto2.SetActive(false);	moto3.SetActive(true);
											moto5.SetActive(false);	moto6.SetActive(false);	moto4.SetActive(false);
			moto = moto3;
		}
		if(MotoState.state_moto==4){
			moto1.SetActive(false);	moto2.SetActive(false);						moto3.SetActive(false);
											moto5.SetActive(false);	moto6.SetActive(false);	moto4.SetActive(true);
			moto = moto4;
		}
		if(MotoState.state_moto==5){
			moto1.SetActive(false);	moto2.SetActive(false);						moto3.SetActive(false);	moto4.SetActive(false);
											moto6.SetActive(false);	moto5.SetActive(true);					
			moto = moto5;
		}
		if(MotoState.state_moto==6){
			moto1.SetActive(false);	moto2.SetActive(false);						moto3.SetActive(false);	moto4.SetActive(false);
											moto6.SetActive(true);	moto5.SetActive(false);					
			moto = moto6;
		}

		
		tr = transform;
		roX = tr.rotation.x;
		roY = tr.rotation.y;
		roZ = tr.rotation.z;
		bikecontrol = moto.GetComponent<BikeControler>();
	}
	
	void FixedUpdate () {
		Vector3 pos_moto = moto.transform.position;
		
		
		//toc do camera chuyen dong khi mo may cao
		if(GameOverScrip.state != GameOverScrip.GAME_OVER){
			// Only the values 1, 0 and 3 change the flag; any other value leaves it as it was.
			if(bikecontrol.getTangToc()==1)				isIncreaseDistance=true;
			else if(bikecontrol.getTangToc()==3 || bikecontrol.getTangToc()==0)		isIncreaseDistance=false;
		}
		// Once target reaches 4 the flag is cleared, so with the throttle held target hovers near
		// 4: at 0.02 s steps it goes 3.98, 4.04, 3.98.
		if(target>=4)	isIncreaseDistance = false;
		if (isIncreaseDistance)	
		{
			if (target < 4)
				target += 3 * Time.deltaTime;
			else target = 4;
		}
		else {
			if (target > 0)
				target -= 3 * Time.deltaTime;
			else target = 0;
		}
				
		
		if (GameOverScrip.state == GameOverScrip.GAME_READY) {
			time+=Time.deltaTime;
			// Intro stage 1 holds a fixed point 18 units from the bike, at an angle of 60 radians,
			// for 2 s.
			if(start==1){
				int g = 60;
				float x1 = 18*Mathf.Cos(g) + position_x +3;
				float y1 = 18*Mathf.Sin(g) + pos_moto.z ;
				tr.position = new Vector3(x1, position_y, y1);
				tr.LookAt(moto.transform);
				goc = g;
				if(time>2){
					start = 2;
					time = 0;
		   		}
			}else if(start==2){
				// Stage 2 orbits at different rates on x and z (0.4 and 0.55), so the path is not
				// a circle. Stage 3 has no branch, so the camera stays where stage 2 left it.
				float x1 = 18*Mathf.Cos(0.4f*time+goc) + position_x + 3;
				float y1 = 18*Mathf.Sin(0.55f*time+goc) + pos_moto.z ;
				tr.position = new Vector3(x1, position_y, y1);
				tr.LookAt(moto.transform);
				if(time>=3){
					start = 3 ;
				}
			}
		} else	 if ((GameOverScrip.state == GameOverScrip.GAME_PLAY || GameOverScrip.state == GameOverScrip.GAME_CATCH)){
				// bonus 0 trails 5 + target behind the bike for 3 s, then moves to the zoom-out
				// state 1.
				if (bonus==0){
					Vector3 pos = new Vector3(position_x, position_y, pos_moto.z - 5 - target);
					tr.position = Vector3.Slerp(tr.position, pos, 5*Time.deltaTime);
					timeBonus+=Time.deltaTime;
					if(timeBonus>=3){
						bonus = 1;
						timeBonus = 0;
					}	
				}else if(bonus==2){
					// bonus 2 circles at radius 1 around a point 4.5 + target behind and 11 units
					// above, looking 2 units ahead of the bike.
					time+=Time.deltaTime;
					float x1 = Mathf.Sin(0.6f*time) + position_x;
					float y1 = Mathf.Cos(0.6f*time) + pos_moto.z - 4.5f - target;
					tr.position = new Vector3(x1, position_y+11, y1);
					tr.LookAt( pos_moto + new Vector3(0, 0, 2));
				}else if(bonus==1){
					// Over 4 s, tx grows from 5 to 65 and k from 5 to 15. Lerp clamps its factor
					// at 1, so once tx*deltaTime reaches 1 (tx 50 at 0.02 s) the camera lands on
					// the point each step.
					if (tx < 65)
					{
						tx += Time.deltaTime * 60 / 4;
						
					}
					else tx = 65;
					if (k < 15)
					{
						k += Time.deltaTime * 10 / 4;
						
					}
					else k = 15;
	
					Vector3 pos = new Vector3(position_x, position_y, pos_moto.z - k - target);
					tr.position = Vector3.Lerp(tr.position, pos, tx * Time.deltaTime);
 					
				}
		}
		
		// Outside 7.3 of race_center the last x is kept, so the camera stops sliding sideways at
		// the road edges.
		if (pos_moto.x < BikeControler.race_center + 7.3f && pos_moto.x > BikeControler.race_center - 7.3f ) 
		{
			position_x = pos_moto.x;
		}
 
		//toa do camera
		if (pos_moto.y < 30f)
		{
			position_y = pos_moto.y + 6.5f;
		}
	}
	
	
	/// <summary>
	/// true switches to the circling view. false returns to trailing and resets k and tx, except
	/// during zoom-out, and turns one Slerp step toward a fixed angle, so it must be called
	/// repeatedly to settle.
	/// </summary>
	public void Bonus(bool set){
		if(set){
			bonus = 2;
			roX = tr.rotation.x;
			roY = tr.rotation.y;
			roZ = tr.rotation.z;
			
		}else{
			if(bonus!=1){
				bonus = 0;
				k=5;
				tx = 5;
			}
			Quaternion pos = Quaternion.Euler(11.67505f, 1.635321f, 1.14599f);
			tr.rotation = Quaternion.Slerp(tr.rotation, pos, Time.deltaTime*5);
			
		}
	}
}
