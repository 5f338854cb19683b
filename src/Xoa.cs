using UnityEngine;

/// <summary>
/// Solid part of a barrier. TestBarrier makes it a trigger while a vehicle overlaps the barrier,
/// so the vehicle passes through, and solid again once it has left.
/// </summary>
public class Xoa : MonoBehaviour {

	public void SetTrigger(bool trigger){
		collider.isTrigger = trigger;
	}
}
