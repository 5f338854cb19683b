/*
 * Each physics step moves every legacy particle toward the Convergence object by speed × deltaTime
 * of the gap, e.g. 2% per 0.02 s step at speed 1.
 */
using UnityEngine;

public class ParticleConvergence : MonoBehaviour
{
		public Transform target;

		public float speed = 1f;

		// Use this for initialization
		void Start ()
		{
				target = GameObject.Find ("Convergence").transform;
		}
	
		void FixedUpdate ()
		{
				Vector3 targetPos = new Vector3 (target.position.x, target.position.y, target.position.z);

				Particle[] particles = particleEmitter.particles;

				for (int i = 0; i < particles.Length; i++) {

						particles [i].position = Vector3.Lerp (particles [i].position, targetPos, Time.deltaTime * speed);
				}

				// Assigning the array back makes the emitter take the new positions.
				particleEmitter.particles = particles;
		}
}
