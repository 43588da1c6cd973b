/*
 * Enemy hit points, 100 at first; at 0 the tests expect no further bullets.
 */
using UnityEngine;

public class DamageManager : MonoBehaviour {
	public int hp = 100;
}
