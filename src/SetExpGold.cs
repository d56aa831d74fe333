/*
 * Holds two inspector-editable integers, exp and gold, with no behaviour of its own.
 */
using UnityEngine;

public class SetExpGold : MonoBehaviour {

	public int exp;
	public int gold;
}
