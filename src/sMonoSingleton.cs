/*
 * Gives the level's one T: found in the level, else made on a new GameObject. After a level load
 * the old one is gone and the new level's is found.
 */
using UnityEngine;

public class sMonoSingleton<T> : MonoBehaviour where T : sMonoSingleton<T>
{
	private static T _instance;

	public static T instance
	{
		get
		{
			if(_instance == null)
			{
				_instance = FindObjectOfType(typeof(T)) as T;
				if(_instance == null)
					_instance = new GameObject(typeof(T).Name).AddComponent<T>();
			}
			return _instance;
		}
	}
}
