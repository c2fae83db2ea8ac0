/*
 * Fades the object's AudioSource linearly from its Start volume to zero over fadeTime, one second,
 * then destroys the whole object; with no AudioSource the object is destroyed on the first Update.
 */
using UnityEngine;


public class SEDieOut : MonoBehaviour
{
	float fadeTime = 1;
	float age;
	float beginVolume;
	
	AudioSource TheAudio;
	void Start()
	{
		TheAudio = GetComponent<AudioSource>();
		if (TheAudio!=null)
		{
			beginVolume = TheAudio.volume;
		}
	}
	
	void Update()
	{
		age += Time.deltaTime;
		if(age > fadeTime)
			age = fadeTime;
		if(TheAudio!=null && age < fadeTime)
			TheAudio.volume = beginVolume * ((fadeTime - age) / fadeTime);
		else
		{
			if(TheAudio!=null)
				TheAudio.volume = 0;
			GameObject.Destroy(gameObject);
		}
	}
}
