// Stand-in for the MeleeWeaponTrail helper script, which is not in the repository: it drew a
// ribbon behind a swung weapon while Emit was on. Nothing is drawn, so it only keeps the flag.
using UnityEngine;

public class MeleeWeaponTrail : MonoBehaviour
{
	public bool Emit = true;
}
