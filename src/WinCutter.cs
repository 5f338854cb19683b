/*
 * Flickers the material's white tint by giving it a new random alpha after each short random
 * interval.
 */
using UnityEngine;

public class WinCutter : MonoBehaviour
{
		public MeshRenderer meshRenderer;
		float time = 0;
		float countTimeToChange = 2;

		// Use this for initialization
		void Start ()
		{
				countTimeToChange = Random.Range (1f, 2f) / 10f;
				float aplpha = Random.Range (0, 100) / 100f;
				Color color = new Color (1, 1, 1, aplpha);
				meshRenderer.material.color = color;
		}
	
		// Update is called once per frame
		void Update ()
		{
				time += Time.deltaTime;
				if (time >= countTimeToChange) {
						time = 0;

						// This alpha spans 0 to 1.98, twice the range set in Start.
						float aplpha = Random.Range (0, 100) / 50f;
						Color color = new Color (1, 1, 1, aplpha);
						meshRenderer.material.color = color;
						// From the first change on, intervals are 0.005 to 0.01 s instead of
						// Start's 0.1 to 0.2 s, so the tint changes almost every frame.
						countTimeToChange = Random.Range (1f, 2f) / 200f;
				}
		}
}
