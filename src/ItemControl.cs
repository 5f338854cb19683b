/*
 * Spins a pickup and hides it once it is over 30 units behind the object named Motorcycle, except
 * at game over.
 */
using UnityEngine;

public class ItemControl : MonoBehaviour
{
	Transform moto;
	Transform tr;

	void Start ()
	{
		moto = GameObject.Find ("Motorcycle").transform;
		tr = transform;
	}

	void Update ()
	{
		tr.Rotate (0, 0, 60 * Time.deltaTime);
		if (GameOverScrip.state != GameOverScrip.GAME_OVER) {
						if (moto.position.z - tr.position.z > 30) {
								gameObject.SetActive (false);
						}
				}
	}
}
