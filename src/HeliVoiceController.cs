/*
 * Plays voice clips through one AudioSource, picking each clip at random from its array. Update
 * plays a line from audioClip every 15 seconds unless Stop is set, while PowerUpSound and LevelUp
 * play from their own arrays after a short coroutine delay. All playback first checks
 * Constants.isSoundOn. The delayed sounds unmute the source, and the level-up coroutine mutes it
 * again once its clip ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HeliVoiceController : MonoBehaviour
{
    public AudioClip[] audioClip;
    public AudioClip[] powerUps;
    public AudioClip[] LevelUpSounds; 

    private AudioSource audiosource;
    /// <summary>
    /// Seconds between random lines: if CurrentTime is 0, Update plays on the first frame after
    /// Time.time passes 15.
    /// </summary>
    private float NextTime = 15;
    private float CurrentTime;
    public bool Stop; 
    
    // Use this for initialization
    void Start ()
    {
        CurrentTime = Time.time;
	}

    void Awake()
    {
        // Fetched in Awake, which runs before Start, so the source is set before Update can play.
        audiosource = GetComponent<AudioSource>(); 
    }
    // Update is called once per frame
    void Update()
    {
        if (Stop)
        {
            return; 
        }
        if (Time.time > CurrentTime + NextTime)
        {
            CurrentTime = Time.time; 
            PlaySound();
        }
    }

    public void PlaySound()
    {
        if (Constants.isSoundOn())
        {
            // The integer overload of Random.Range excludes the upper bound, so the index runs
            // from 0 to Length-1.
            int randomNum = Random.Range(0, audioClip.Length);
            audiosource.clip = audioClip[randomNum];
            audiosource.Play();
        }
    }

    public void PowerUpSound()
    {
        StartCoroutine(WaitForSound(0.5f));
    }

    public void LevelUp()
    {
        StartCoroutine(LevelUpSpecialSounds(1.0f));
    }

    public void Mute()
    {
        audiosource.mute = true; 
    }

    public void UnMute()
    {
        audiosource.mute = false; 
    }

    IEnumerator WaitForSound(float sec)
    {
        yield return new WaitForSeconds(sec);
        if (Constants.isSoundOn())
        {
            UnMute();
            int Val = Random.Range(0, powerUps.Length);
            audiosource.clip = powerUps[Val];
            audiosource.Play();
        }
        
    }

    IEnumerator LevelUpSpecialSounds(float sec)
    {
        yield return new WaitForSeconds(sec);
        if (Constants.isSoundOn())
        {
            UnMute();
            print("Special sounds");
            int Val = Random.Range(0, LevelUpSounds.Length);
            audiosource.clip = LevelUpSounds[Val];
            audiosource.Play();
            // Muting waits for the clip's full length so the level-up sound is not cut off, and skips
            // a newer clip. Random lines then stay silent until a power-up unmutes the source.
            yield return new WaitForSeconds(audiosource.clip.length);
            if (audiosource.clip == LevelUpSounds[Val])
            {
                Mute();
            }
        }  
    }
}
