/*
 * Manages the child objects of this transform relative to the object named "Motorcycle". During
 * play, children up to distanceSetactiveTrue ahead are shown and passed ones hidden. Once every
 * child is more than 10 behind, each receives SetVitri to move it vitricong ahead. The AudioSource
 * plays as a warning while an active motorAI child stays level with the motorcycle.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class Quanlyxeco : MonoBehaviour
{
	private float timeWarning;
	void Start () {
		moto=GameObject.Find("Motorcycle").GetComponent<Transform>();
		tr=transform;
	}
	public float distanceSetactiveTrue =100; 
	public int vitricong=300;
	private int demxe;
	private Transform moto;
	private Transform tr;
	void Update () {
		
		
		if(CheckWarning())
		{
			timeWarning+=Time.deltaTime;
		}
		else
		{
			timeWarning=0;
		}
		// The warning sounds only after 0.3 seconds of continuous proximity, and pauses as soon as
		// it lapses.
		if(timeWarning>=0.3f)
		{
			if(!audio.isPlaying)
			{
				audio.Play();
			}
		}
		else
		{
			audio.Pause();
		}
		
			if(GameOverScrip.state==GameOverScrip.GAME_PLAY)
			{
				Vector3 vitri=moto.position;
			for (int i=0;i<tr.childCount;i++)
			{
				if((vitri.z+distanceSetactiveTrue)>tr.GetChild(i).transform.position.z)
				{
					// Children tagged motorAIDead or enemyDead are never reactivated here.
					if((vitri.z)<tr.GetChild(i).transform.position.z && (tr.GetChild(i).gameObject.tag!="motorAIDead") 
					&& (tr.GetChild(i).gameObject.tag!="enemyDead"))
					{
					tr.GetChild(i).gameObject.SetActive(true);
					}
				}
		
				// Most children are hidden 5 units after being passed, but motorAI children stay
				// active until 250 behind.
				if((vitri.z)>(tr.GetChild(i).transform.position.z+5) && tr.GetChild(i).gameObject.activeInHierarchy==true 
				&& tr.GetChild(i).gameObject.tag!="motorAI"){
				
					tr.GetChild(i).gameObject.SetActive(false);
				}
				if((vitri.z)>(tr.GetChild(i).transform.position.z+250) && tr.GetChild(i).gameObject.activeInHierarchy==true &&
				tr.GetChild(i).gameObject.tag=="motorAI"){
				
					tr.GetChild(i).gameObject.SetActive(false);
				}
				if((vitri.z)>tr.GetChild(i).transform.position.z+10)
				{
					demxe++;
				}
			}
			// demxe counts this frame's children more than 10 behind and is zeroed after every
			// pass. With 4 children all passed, it reaches 4 and the whole set is relocated.
			if(demxe==tr.childCount)
				{
					for(int i=0;i<tr.childCount;i++)
					{
						tr.GetChild(i).gameObject.SetActive(true);
						tr.GetChild(i).gameObject.SendMessage("SetVitri",(int)(vitri.z+vitricong));
						tr.GetChild(i).gameObject.SetActive(false);
					}
				}
				demxe=0;
			}
	}
	private bool CheckWarning()
	{
		Vector3 vitri=moto.position;
		for (int i=0;i<tr.childCount;i++)
			{
				// Returns true for an active motorAI child within 3 units in z and 2 in y of the
				// motorcycle.
				if(tr.GetChild(i).gameObject.activeInHierarchy==true && tr.GetChild(i).gameObject.tag=="motorAI")
				{
					if(Mathf.Abs(vitri.z-tr.GetChild(i).position.z)<3)
					{
						if(Mathf.Abs(vitri.y-tr.GetChild(i).position.y)<2)
						{
							return true;
						}
					}
				}
			}
			return false;
	}
}
