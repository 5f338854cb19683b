/*
 * Plays the background audio once on the first frame if MotoState.check_sound is on, and pauses it
 * on any frame the setting is off. Click one-shots play only while sound is on.
 */
using UnityEngine;

public class SoundClick : MonoBehaviour {
	
	public AudioClip sound_click;
	bool check_sound=true;
	void Start () {
		audio.Pause ();
	}
	
	// Update is called once per frame
	void Update () {
		if (!MotoState.check_sound) {
			audio.Pause ();
				
		}
		if (check_sound) {
			if(MotoState.check_sound){
				audio.Play ();
			}
			check_sound = false;
		}
	}
	public void play_click(){
		if (MotoState.check_sound) {
			audio.PlayOneShot (sound_click);
		}
	}
	public void play_nen(){
		audio.Play ();
	}
}
