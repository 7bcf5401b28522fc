/*
 * Holds a reference to a Ficha GameObject for a card and has no behavior of its own.
 */
using UnityEngine;

public class Carta : MonoBehaviour {

	public GameObject Ficha;
}
