/*
 * On Awake, enables or mutes an AudioSource and sets the icon sprite from the saved SonidoSF
 * preference.
 */
using UnityEngine;

public class SoundChecker : MonoBehaviour
{
	public AudioSource		AudioL;

	public Sprite 			AudioOn;
	public Sprite			AudioOff;
	public SpriteRenderer 	Spprite;

	private string 			SoundPref							=	 "SonidoSF";

	private void Awake()
	{
		CheckSound();
	}
	
	private void CheckSound()
	{
		if(AudioL==null)
					AudioL=gameObject.GetComponent<AudioSource>();

 		if(AudioL)
		{
			// No saved value means sound on; only a stored value other than 1 turns it off.
			if(!PlayerPrefs.HasKey(SoundPref))
			{
				if(Spprite!=null)
					Spprite.sprite			=	AudioOn;
				
				AudioL.enabled			=	true;
			}
			else if(PlayerPrefs.GetInt(SoundPref)==1)
			{
				if(Spprite!=null)
					Spprite.sprite			=	AudioOn;
				
				AudioL.enabled			=	true;
			}
			else
			{
				if(Spprite!=null)
					Spprite.sprite			=	AudioOff;
				
				AudioL.enabled			=	false;
			}
		}
	}
}
