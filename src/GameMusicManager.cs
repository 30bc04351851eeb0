/*
 * Switches one AudioSource between before-play, in-play and after-play clips. The first two loop
 * and the after-play clip plays once. Awake fetches the AudioSource, so it is already set when any
 * Start calls these methods.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameMusicManager : MonoBehaviour 
{
    public bool playOnAwake;

    [SerializeField] private AudioClip beforePlayingMusic;
    [SerializeField] private AudioClip nowPlayingMusic;
    [SerializeField] private AudioClip afterPlayingMusic;

    private AudioSource _audio;

    void Awake () 
    {
        _audio = GetComponent<AudioSource>();
    }

    void Start ()
    {
        if(playOnAwake) PlayBeforePlayingMusic();
    }
    
    void Update () 
    {
    }

    public void StopMusic()
    {
        _audio.Stop();
    }

    public void PlayBeforePlayingMusic()
    {
        // Only this clip is null-checked, so a missing before-play clip leaves current playback as
        // it is.
        if(beforePlayingMusic == null) return;

        _audio.clip = beforePlayingMusic;
        _audio.loop = true;
        _audio.Play();
    }

    public void PlayNowPlayingMusic()
    {
        _audio.clip = nowPlayingMusic;
        _audio.loop = true;
        _audio.Play();
    }

    public void PlayAfterPlayingMusic()
    {
        _audio.clip = afterPlayingMusic;
        _audio.loop = false;
        _audio.Play();
    }
}
