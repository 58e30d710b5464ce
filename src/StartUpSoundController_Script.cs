/*
 * Creates two audio sources on an object that persists across scenes, restores the saved music and
 * effects volumes from PlayerPrefs, then loads the main menu scene. Background music plays through
 * one looping source. The set methods stop the current track, swap the clip and play the new one.
 * Effects share a static source, so any script can play one-shot clips through it. The volume
 * controls jump straight to fixed limits rather than stepping, and save the new value.
 */
using System;
using UnityEngine;

[Serializable]
public class StartUpSoundController_Script : MonoBehaviour
{
    public AudioClip bgMusic_MainMenuClip;

    public AudioClip bgMusic_MenuClip;

    public AudioClip bgMusic_GamePlayClip;

    public AudioClip buttonSound_Clip;

    public AudioClip overtack_Clip;

    public AudioClip buttonCollide_Clip;

    public AudioSource bgMusic;

    /// <summary>
    /// Static, so other scripts can reach it without a reference. It points at the source added by
    /// the most recent Start call.
    /// </summary>
    [NonSerialized]
    public static AudioSource buttonSound;

    public virtual void Start()
    {
        bgMusic = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
        bgMusic.loop = true;
        bgMusic.clip = bgMusic_MenuClip;
        bgMusic.volume = 0.05f;
        buttonSound = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
        buttonSound.clip = buttonSound_Clip;
        buttonSound.volume = 1f;
        // Keeps both sources alive across the scene load triggered at the end of Start.
        DontDestroyOnLoad(gameObject);
        if (PlayerPrefs.HasKey("soundVolume"))
        {
            bgMusic.volume = PlayerPrefs.GetFloat("soundVolume");
        }
        else
        {
            bgMusic.volume = 0.05f;
        }
        // Writes the music volume back, so the key exists after the first run. The FX volume is
        // not written here, so its key stays absent until FXVolumeInc or FXVolumeDec changes it.
        PlayerPrefs.SetFloat("soundVolume", bgMusic.volume);
        if (PlayerPrefs.HasKey("FXVolume"))
        {
            buttonSound.volume = PlayerPrefs.GetFloat("FXVolume");
        }
        else
        {
            buttonSound.volume = 1f;
        }
        loadMainMenu();
    }

    public virtual void loadMainMenu()
    {
        Application.LoadLevel("mainMenu");
    }

    public virtual void setMainMenuBGMusic()
    {
        if (bgMusic.isPlaying)
        {
            bgMusic.Stop();
        }
        bgMusic.clip = bgMusic_MainMenuClip;
        bgMusic.Play();
    }

    public virtual void pauseMainMenuBGMusic()
    {
        if (bgMusic.isPlaying)
        {
            bgMusic.Stop();
        }
    }

    public virtual void setGamePlayBGMusic()
    {
        if (bgMusic.isPlaying)
        {
            bgMusic.Stop();
        }
        bgMusic.clip = bgMusic_GamePlayClip;
        bgMusic.Play();
    }

    public virtual void setMenuBGMusic()
    {
        if (bgMusic.isPlaying)
        {
            bgMusic.Stop();
        }
        bgMusic.clip = bgMusic_MenuClip;
        bgMusic.Play();
    }

    public virtual void pauseGamePlayBGMusic()
    {
        if (bgMusic.isPlaying)
        {
            bgMusic.Stop();
        }
    }

    public virtual void soundVolumeInc()
    {
        // Raises the music to 0.25 in one step, so 0.05 becomes 0.25. At or above 0.25, nothing
        // changes and nothing is saved.
        if (!(bgMusic.volume >= 0.25f))
        {
            bgMusic.volume = 0.25f;
            PlayerPrefs.SetFloat("soundVolume", bgMusic.volume);
        }
    }

    public virtual void soundVolumeDec()
    {
        // Mutes in one step. At 0 or below, nothing is saved.
        if (!(bgMusic.volume <= 0f))
        {
            bgMusic.volume = 0f;
            PlayerPrefs.SetFloat("soundVolume", bgMusic.volume);
        }
    }

    public virtual void FXVolumeInc()
    {
        if (!(buttonSound.volume >= 1f))
        {
            buttonSound.volume = 1f;
            PlayerPrefs.SetFloat("FXVolume", buttonSound.volume);
        }
    }

    public virtual void FXVolumeDec()
    {
        if (!(buttonSound.volume <= 0f))
        {
            buttonSound.volume = 0f;
            PlayerPrefs.SetFloat("FXVolume", buttonSound.volume);
        }
    }

    /// <summary>
    /// PlayOneShot layers over anything already sounding on this source and is scaled by its
    /// volume, so the FX setting applies to all three effect clips.
    /// </summary>
    public virtual void playButtonSound()
    {
        buttonSound.PlayOneShot(buttonSound_Clip);
    }

    public virtual void playOvertackeSound()
    {
        buttonSound.PlayOneShot(overtack_Clip);
    }

    public virtual void playCollisionSound()
    {
        buttonSound.PlayOneShot(buttonCollide_Clip);
    }
}
