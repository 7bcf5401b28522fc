/*
 * Loads the scene named by levelToLoad asynchronously, yielding each frame until loading finishes.
 */
using UnityEngine;
using System.Collections;

public class LoadLevel : MonoBehaviour {
	public string levelToLoad;
	AsyncOperation loadAsync;

	public IEnumerator LoadLvlByEvent()	
	{
		loadAsync=Application.LoadLevelAsync(levelToLoad);
		while (!loadAsync.isDone)
		{
			yield return null;
		}
	}
}
