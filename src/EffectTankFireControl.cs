using UnityEngine;

public class EffectTankFireControl : MonoBehaviour
{
		private float time = 0;
		public float time_dell = 3;

		// Use this for initialization
		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update ()
		{
				// Removes the effect time_dell seconds after it starts (3 by default).
				time += Time.deltaTime;
				if (time > time_dell) {
						Destroy (gameObject);
				}
		}
}
