/*
 * Checks the 2D sound manager, whose music, effects, exclusive sounds and voice each play on an
 * AudioSource of the manager's object. Volumes come from saved strings. The tests find a source by
 * its clip. Music volume and mute state are read only after a frame, while effects, exclusive and
 * voice volumes are checked straight after the call.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Sound2DManagerTests : GameTest
{
	/// <summary>
	/// Single needs exactly one source holding the clip, so a clip present on two sources makes the
	/// lookup throw.
	/// </summary>
	private static AudioSource SourceOf(AudioClip clip)
	{
		return Host.Components(Sound2DManager.Instance.gameObject).OfType<AudioSource>().Single(source => source.clip == clip);
	}

	[Fact]
	public void MusicPlaysAtTheBGMVolumeUntilStopped()
	{
		SavedData.Instance.SetString(SaveKeys.GetBGMVolumeKey(), "0.4");
		MySceneManager.InstantPushScene(Scenes.MAIN_MENU_SCENE);
		AudioClip clip = new AudioClip();

		Sound2DManager.Instance.PlayMusic(clip);
		Host.RunFrame();

		Assert.True(SourceOf(clip).isPlaying);
		// The saved string "0.4" becomes a volume of 0.4.
		Assert.Equal(0.4f, SourceOf(clip).volume);
		Assert.True(Sound2DManager.Instance.MusicIsPlaying(clip));
		Sound2DManager.Instance.StopMusic();
		Assert.False(Sound2DManager.Instance.MusicIsPlaying(clip));
	}

	[Fact]
	public void MuteAndUnmuteInTheGameplayScene()
	{
		SavedData.Instance.SetString(SaveKeys.GetBGMVolumeKey(), "0.4");
		MySceneManager.InstantPushScene(Scenes.GAME_PLAY_SCENE);
		AudioClip clip = new AudioClip();
		Sound2DManager.Instance.PlayMusic(clip);

		// Muting sets the source's volume to 0, and unmuting restores the saved 0.4. Each change
		// is checked after a frame.
		Sound2DManager.Instance.MuteMusic();
		Host.RunFrame();
		Assert.Equal(0f, SourceOf(clip).volume);

		Sound2DManager.Instance.UnmuteMusic();
		Host.RunFrame();
		Assert.Equal(0.4f, SourceOf(clip).volume);
		Sound2DManager.Instance.StopMusic();
	}

	[Fact]
	public void NoSoundEffectAtZeroVolume()
	{
		// The first AudioSource on the manager is used as the effects source. It is stopped first,
		// so isPlaying reflects only the calls below.
		AudioSource effects = Host.Components(Sound2DManager.Instance.gameObject).OfType<AudioSource>().First();
		effects.Stop();

		SavedData.Instance.SetString(SaveKeys.GetSFXVolumeKey(), "0");
		// At a saved volume of "0", PlaySFX starts nothing. At "0.5", it plays.
		Sound2DManager.Instance.PlaySFX(new AudioClip());
		Assert.False(effects.isPlaying);

		SavedData.Instance.SetString(SaveKeys.GetSFXVolumeKey(), "0.5");
		Sound2DManager.Instance.PlaySFX(new AudioClip());
		Assert.True(effects.isPlaying);
	}

	[Fact]
	public void ExclusiveSoundAndVoicePlayAtTheCurrentEffectsVolume()
	{
		Sound2DManager manager = Sound2DManager.Instance;
		SavedData.Instance.SetString(SaveKeys.GetSFXVolumeKey(), "0.3");
		AudioClip exclusive = new AudioClip();
		AudioClip voice = new AudioClip();

		manager.PlayExclusiveSound(exclusive);
		manager.PlayVoice(voice);

		// Both sources take the effects volume of 0.3 at call time, with no frame run in between.
		Assert.Equal(0.3f, SourceOf(exclusive).volume);
		Assert.Equal(0.3f, SourceOf(voice).volume);
		// The voice is stopped because the manager singleton is shared with later tests.
		SourceOf(voice).Stop();
	}
}
