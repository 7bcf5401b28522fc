/*
 * Keeps the device screen from dimming or locking once this component starts.
 */
using UnityEngine;

public class NeverSleep : MonoBehaviour 
{
	private void Start () 
	{
		Screen.sleepTimeout 	= 	SleepTimeout.NeverSleep;
	}
}
