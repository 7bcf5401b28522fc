/*
 * Raises OnDisableObject with the inverse of the flag passed to DisbaleObjects.
 */
using UnityEngine;

public class MiniManager : sMonoSingleton<MiniManager>
{
	public void DisbaleObjects(bool active)
	{
		if (OnDisableObject != null)
			OnDisableObject(!active);
	}

	public event OnDisableEvent OnDisableObject;
	public delegate void OnDisableEvent(bool active);
}
