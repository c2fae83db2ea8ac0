/*
 * Keeps at most one background-music AudioSource in nowAudio, built by StartPlay on a "BGM" object
 * under the main camera and looped from a clip loaded through AssetBundleLoader at "Audios/" plus
 * the name. Switching tracks lets the old object fade out on its own while the new one fades in,
 * because FadeOut detaches it from nowAudio at once.
 */
using UnityEngine;
using System;


public class BgmManager
{


	/// <summary>
	/// Null means no track is owned; isPlaying and SetEnable test only this field.
	/// </summary>
	static AudioSource nowAudio = null;
	public static string curBGMName;

	public static void SetEnable(bool b)
	{
		UserPrefsSetting.EnableBGM = b;
		if(b) { if(nowAudio == null) StartPlay(true); }
		else StopPlay(true);
	}

	/// <summary>
	/// 切换背景音乐名称，并播放新指定的背景音乐。
	/// </summary>
	/// <param name="bgmName">Bgm name.</param>
	/// <returns>The previous bgm name.</returns>
	public static string SetBgm(string bgmName)
	{

		string oldBGMName = curBGMName;
		curBGMName = bgmName;
		// The name is stored before StartPlay checks EnableBGM, so with BGM disabled nothing
		// starts, yet SetEnable(true) can later play the stored track.
		StopPlay();
		StartPlay();
		return oldBGMName ;
	}

	/// <summary>
	/// Fades the out.｛渐出动画｝
	/// </summary>
	public static void FadeOut()
	{
		if(nowAudio!=null)
		{
			// SEDieOut lowers the volume to zero over one second and then destroys the object.
			nowAudio.gameObject.AddComponent<SEDieOut>();
			nowAudio = null;
		}
	}
	
	/// <summary>
	/// Fades the in.｛渐入动画｝
	/// </summary>
	public static void FadeIn()
	{
		if(nowAudio!=null)
		{
			SEFadeIn te = nowAudio.gameObject.AddComponent<SEFadeIn>();
			te.SetData(0.3f,2f);
		}
	}
	
	public static bool isPlaying()
	{
		return nowAudio!=null;
	}
	
	public static void StartPlay(bool fade = true)
	{
		if(curBGMName != null && UserPrefsSetting.EnableBGM)
		{
			GameObject BGMObj = new GameObject("BGM");
			BGMObj.transform.parent =Camera.mainCamera.transform;
			
			try
			{
			nowAudio  = BGMObj.AddComponent<AudioSource>();
			nowAudio.playOnAwake = false;
			// Starts silent; the fade-in raises the volume to 0.3 over 2 seconds, and with fade
			// false the track starts at volume 0.3.
			nowAudio.volume = fade ? 0f : 0.3f;
			// Huge min and max distances keep the camera-parented source from fading with
			// distance.
			nowAudio.minDistance = float.MaxValue;
			nowAudio.maxDistance = float.MaxValue;
			nowAudio.loop = true;

			AudioClip chiClip = AssetBundleLoader.GetAsset("Audios/"+curBGMName, curBGMName) as AudioClip;
			if (chiClip == null)
			{
				throw(new Exception("BGM file load error: "+curBGMName));
			}
			nowAudio.clip = chiClip;
			nowAudio.priority = 0;
			nowAudio.time = 0;
			nowAudio.Play();
			if(fade) FadeIn();
			}
			catch (Exception e)
			{
				GameObject.Destroy(BGMObj);
				MyDebug.LogError(e.Message);
			}
		}
	}
	
	public static void StopPlay(bool fade = true)
	{
		if(nowAudio!=null)
		{
		
			if (fade) 
			{
				FadeOut();
			}
			else 
			{
				GameObject.Destroy(nowAudio.gameObject);
			}
			 
			nowAudio = null;
		}
	}

}
