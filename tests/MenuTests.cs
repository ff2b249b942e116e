/*
 * Clicking (-6, -10) keeps sound on, while (-4, -8) toggles mute, hides SoundOn and writes it to
 * the prefs file. After a reset the saved mute is loaded, and toggling writes 0 back.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests : Game
{
	[Fact]
	public void SoundButtonMutesSavesAndIsRemembered()
	{
		Scenes.Start("InMenu");
		Host.Click(-6, -10);
		Assert.False(Get<AudioSource>("Sound").mute);
		Host.Click(-4, -8);
		Assert.True(Get<AudioSource>("Sound").mute);
		Assert.Null(Find("SoundOn"));
		Assert.Equal("mute = 1", File.ReadAllText("PlayerPrefs.txt").Trim());

		Host.Reset();
		Scenes.Start("InMenu");
		Assert.True(Get<AudioSource>("Sound").mute);
		Host.Click(-4, -8);
		Assert.False(Get<AudioSource>("Sound").mute);
		Assert.NotNull(Find("SoundOn"));
		Assert.Equal("mute = 0", File.ReadAllText("PlayerPrefs.txt").Trim());
	}
}
