/*
 * Plays one randomly picked track at a time, switching to another random track once the
 * howLongisSong countdown runs out.
 */
using UnityEngine;

public class AudioPlayer : MonoBehaviour
{
	public AudioSource[] myMusic;
	public AudioSource whichSong;
	public float howLongisSong;
	
	void Start()
	{
		// Random.Range with int arguments excludes the upper bound, so the index always falls
		// inside myMusic.
		whichSong = myMusic[Random.Range(0, myMusic.Length)];
		whichSong.enabled = true;
	}

	void Update()
	{
		// Start does not set howLongisSong, so if its Inspector value is 0 the first track is
		// replaced on the first frame.
		if (howLongisSong < 0 || howLongisSong == 0)
		{
			whichSong.enabled = false;
			playRandomMusic();
		}
		else
		{
			howLongisSong -= Time.deltaTime;
		}


	}

	void playRandomMusic()
	{
		whichSong = myMusic[Random.Range(0, myMusic.Length)];
		whichSong.enabled = true;
		howLongisSong = whichSong.clip.length;
	}
}
