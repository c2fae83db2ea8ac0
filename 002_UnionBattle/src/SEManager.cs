/*
 * Plays a named clip from "Audios/" on a new GameObject under the given parent or the main camera,
 * returning its AudioSource, or null when sound effects are off or loading fails. nowSEAudioObj
 * holds only the latest object, so stopSE destroys just that one.
 */
using System;
using UnityEngine;


public class SEManager
{
	static GameObject nowSEAudioObj;

	/// <summary>
	/// Gameos the play se.播放指定音效
	/// </summary>
	/// <param name="soundEffectName">音效名称．在Audios目录下</param>
	/// <param name="fadein">渐入标记．是否附加渐入动画。</param> 
	/// <param name="loop">循环标记．播放该音效后是停止还是继续循环．注若循环从第一秒循环．会有一瞬的静音。</param> 
	/// <param name="parent">位置．如果此值为null，则在镜头创造音效，如果是某位置则在该位置创造．</param> 
	public static AudioSource playSE(string soundEffectName, bool fadein = false, bool loop = false, Transform parent = null)
	{
		if(UserPrefsSetting.EnableSE)
		{
			nowSEAudioObj = new GameObject(soundEffectName);
			try
			{
				AudioSource audio  = nowSEAudioObj.AddComponent<AudioSource>();
				audio.playOnAwake = false;
				audio.minDistance = float.MaxValue;
				audio.maxDistance = float.MaxValue;
				audio.loop = loop;

				// Non-looping sounds get SEDestroy so the object goes away when playback ends;
				// looping ones stay until their object is destroyed.
				if(!loop) nowSEAudioObj.AddComponent<SEDestroy>();

				//如果位置为空则创建在镜头
				if(parent)
				{
					nowSEAudioObj.transform.parent = parent;
				}
				else
				{
					nowSEAudioObj.transform.parent =Camera.mainCamera.transform;
				}


				AudioClip Clip = AssetBundleLoader.GetAsset("Audios/"+soundEffectName, soundEffectName) as AudioClip;
				if (Clip == null)
				{
					throw(new Exception("SE file load error: "+soundEffectName));
				}
				audio.clip = Clip;
				audio.Play();
				// SEFadeIn restarts from silence and climbs back to the source's current volume
				// over its default two seconds.
				if(fadein) nowSEAudioObj.AddComponent<SEFadeIn>().SetData(audio.volume);
				return audio;
			}
			catch (Exception e)
			{
				GameObject.Destroy(nowSEAudioObj);
				MyDebug.LogError(e.Message);
			}
		}

		return null;
	}

	public static void stopSE()
	{
		GameObject.Destroy(nowSEAudioObj);
	}
}
