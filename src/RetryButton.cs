/*
 * When this object's collider is clicked or tapped, sends Reactivate to the Player object.
 */
using UnityEngine;

public class RetryButton : MonoBehaviour {

	public GameObject Player;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown()
	{

		Player.SendMessage ("Reactivate");
		Debug.Log ("Hello :D");
	}
}
