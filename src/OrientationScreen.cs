/*
 * Reads the stage name saved under NextStage, sets the screen orientation for it and loads it
 * after short waits. With no saved stage it switches to portrait and loads Main instead.
 */
using UnityEngine;
using System.Collections.Generic;

public class OrientationScreen : MonoBehaviour
{
	public 	bool ApplyOrientarion;

	private void Awake()
	{
		if(ApplyOrientarion)
		{
			StartCoroutine("GoToStage");
		}
	}

	System.Collections.IEnumerator GoToStage()
	{
		string Stage =  PlayerPrefs.GetString("NextStage");
		if(!string.IsNullOrEmpty(Stage))
		{
			yield return new WaitForSeconds(1.0f);
			switch(Stage)
			{
				// Tabla02 to Tabla04 run in landscape; every other stage name is loaded in
				// portrait.
				case "Tabla02":
				case "Tabla03":
				case "Tabla04":
					Screen.orientation	=	ScreenOrientation.LandscapeRight;
					break;
					
				default:
					Screen.orientation	=	ScreenOrientation.Portrait;
					break;
			}
			
			yield return new WaitForSeconds(2.0f);
	
			Application.LoadLevel(Stage);
		}
		else
		{
			Screen.orientation	=	ScreenOrientation.Portrait;
			yield return new WaitForSeconds(2.0f);
		
			Application.LoadLevel("Main");
		}
	}
}
