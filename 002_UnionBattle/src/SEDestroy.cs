/*
 * Destroys its GameObject once its AudioSource is missing or no longer playing.
 */
using UnityEngine;

public class SEDestroy : MonoBehaviour
{

	AudioSource audioSourece;
	void Start()
	{
		audioSourece = GetComponent<AudioSource>();
	}
	
	void Update()
	{
		if(audioSourece == null || !audioSourece.isPlaying)
			GameObject.Destroy(gameObject);
	}
}
