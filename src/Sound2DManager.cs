/*
 * Plays 2D sound on three fixed AudioSources and on one added source per music track, all on a
 * single persistent object that is created on first access. Sound effects, exclusive sounds and
 * voice take their volume from the SFX setting when they start. Music volume is applied every
 * frame from a cached value: outside the gameplay scene it follows the setting, and mute and
 * unmute only change that cached value.
 */
using UnityEngine;
using System.Collections.Generic;

public class Sound2DManager : MonoBehaviour {
	
	////////////////////////////////////////// Static Vars and Methods ///////////////////////////////

	private static Sound2DManager sInstance = null;
	
	/// <summary>
	/// The three fixed sources are created together with the object, so every play method can use
	/// them straight away.
	/// </summary>
	public static Sound2DManager Instance {
		get{
			if (sInstance == null) { //First time init
				GameObject obj = new GameObject(typeof(Sound2DManager).Name);
				sInstance = obj.AddComponent<Sound2DManager>(); //Create game object
				sInstance.mSFXSource = sInstance.GetAudioSource();
				sInstance.mExclusiveSource = sInstance.GetAudioSource();
				sInstance.mVoiceSource = sInstance.GetAudioSource();
				DontDestroyOnLoad (obj);
			}
			return sInstance;
		}
	}


	////////////////////////////////////////// Dynamic Vars and Methods ///////////////////////////////

	private AudioSource mSFXSource;
	/// <summary>
	/// The exclusive and voice sources replace their clip on each play, unlike the SFX source,
	/// whose one-shots overlap.
	/// </summary>
	private AudioSource mExclusiveSource;
	private AudioSource mVoiceSource;
	
	/// <summary>
	/// Holds one looping source per PlayMusic call; StopMusic removes them all.
	/// </summary>
	private List<AudioSource> mMusicSource = new List<AudioSource> ();
	/// <summary>
	/// The music volume Update applies every frame.
	/// </summary>
	private float mLastBGMVolume;

	private void Start () {
		mLastBGMVolume = GameData.Instance.GetSettings ().CurrentBGMVolume ();
	}

	/// <summary>
	/// During gameplay the cached volume is frozen, so a mute lasts until UnmuteMusic. Outside
	/// gameplay it is re-read every frame, so a mute there lasts only until the next Update.
	/// </summary>
	private void Update () {
		if (MySceneManager.ActiveScene() != Scenes.GAME_PLAY_SCENE) {
			mLastBGMVolume = GameData.Instance.GetSettings ().CurrentBGMVolume ();
		}
		for (int i = 0; i < mMusicSource.Count; i++) {
			mMusicSource [i].volume = mLastBGMVolume;
		}
	}
	
	/// <summary>
	/// Starting a new clip cuts off the one already playing on this source.
	/// </summary>
	public void PlayExclusiveSound (AudioClip clip) {
		float volume = GameData.Instance.GetSettings().CurrentSFXVolume();
		if (!MyMath.IsZero (volume, 0.01f)) {
			mExclusiveSource.clip = clip;
			mExclusiveSource.volume = volume;
			mExclusiveSource.Play ();
		}
	}
	
	/// <summary>
	/// Volumes that MyMath.IsZero treats as zero with tolerance 0.01 are skipped instead of played
	/// silently.
	/// </summary>
	public void PlaySFX (AudioClip clip) {
		float volume = GameData.Instance.GetSettings().CurrentSFXVolume();
		if (!MyMath.IsZero (volume, 0.01f)) {
			mSFXSource.PlayOneShot (clip, volume);
		}
	}

	/// <summary>
	/// The setting is multiplied by the scale. For example, 0.5 × 0.5 = 0.25 plays, while 0.5 ×
	/// 0.01 = 0.005 is treated as zero and skipped.
	/// </summary>
	public void PlaySFXVolumeScale (AudioClip clip, float volume = 1.0f) {
		float soundVolume = GameData.Instance.GetSettings().CurrentSFXVolume();
		if (!MyMath.IsZero (soundVolume * volume, 0.01f)) {
			mSFXSource.PlayOneShot (clip, soundVolume * volume);
		}
	}

	/// <summary>
	/// A voice clip arriving while another is still playing is dropped rather than queued.
	/// </summary>
	public void PlayVoice (AudioClip clip) {
		if (mVoiceSource.isPlaying) {
			return;
		}
		float volume = GameData.Instance.GetSettings().CurrentSFXVolume();
		if (!MyMath.IsZero (volume, 0.01f)) {
			mVoiceSource.clip = clip;
			mVoiceSource.volume = volume;
			mVoiceSource.Play ();
		}
	}

	/// <summary>
	/// Compares assigned clips and does not check whether the source is actually playing.
	/// </summary>
	public bool MusicIsPlaying (AudioClip clip) {
		for (int i = 0; i < mMusicSource.Count; i++) {
			if (mMusicSource [i].clip == clip) {
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// Each call adds another source, so calling it twice plays two tracks together until
	/// StopMusic.
	/// </summary>
	public void PlayMusic (AudioClip clip) {
		AudioSource newSource = GetAudioSource();
		newSource.clip = clip;
		newSource.loop = true;
		newSource.volume = GameData.Instance.GetSettings().CurrentBGMVolume();
		newSource.Play();
		mMusicSource.Add (newSource);
	}

	/// <summary>
	/// The index is not advanced because RemoveAt shifts the next source into slot 0.
	/// DestroyImmediate removes the AudioSource component from the object.
	/// </summary>
	public void StopMusic () {
		for (int i = 0; i < mMusicSource.Count;) {
			mMusicSource[i].Stop();
			DestroyImmediate (mMusicSource[i]);
			mMusicSource.RemoveAt(i);
		}
	}

	public void MuteMusic () {
		mLastBGMVolume = 0;
	}
	
	public void UnmuteMusic () {
		mLastBGMVolume = GameData.Instance.GetSettings ().CurrentBGMVolume ();
	}
	
	/// <summary>
	/// Sources are added to the manager's own object with effects, reverb zones and Doppler turned
	/// off, and with playOnAwake off so that nothing plays until Play is called.
	/// </summary>
	private AudioSource GetAudioSource () {
		AudioSource source = gameObject.AddComponent<AudioSource>();
		
		source.bypassEffects = true;
		source.bypassListenerEffects = true;
		source.bypassReverbZones = true;
		source.playOnAwake = false;
		source.reverbZoneMix = 0;
		source.dopplerLevel = 0;
		
		return source;
	}

}
