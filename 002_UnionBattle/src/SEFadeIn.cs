/*
 * Raises the object's AudioSource from zero by EndVolumn/fadeTime per second up to EndVolumn,
 * clamped to 0..1: SetData(0.3, 2) adds 0.15 a second for 2 seconds, then holds.
 */
using UnityEngine;

class SEFadeIn : MonoBehaviour
{

	private float endVolume;
	float fadeTime = 2;
	float EndVolumn
	{
		set
		{
			endVolume = Mathf.Clamp(value,0,1);
		}
		get
		{
			return endVolume;
		}
	}
	
	AudioSource TheAudio;
	void Start()
	{
		TheAudio = GetComponent<AudioSource>();
		if (TheAudio!=null)
		{
			TheAudio.volume = 0;
		}
		else
		{
			// Without an AudioSource only this component is removed.
			GameObject.Destroy (this);
		}
	}

	public void SetData(float endVolume,float fadeInTime = 2)
	{
		EndVolumn = endVolume;
		fadeTime = fadeInTime;
	}
	
	void Update()
	{
		float addVolume = Time.deltaTime / fadeTime * (EndVolumn);
		if(TheAudio.volume + addVolume > EndVolumn)
			TheAudio.volume = EndVolumn;
		else
			TheAudio.volume += addVolume;
	}
}
