/*
 * Tests the effect prefabs spawned into the InGame01 scene, the menu's ad messages, gem neighbour
 * lists and the scale and punch tweens. Each test starts a scene, advances frames or time, and
 * then checks found objects, their components and the lines printed to the console. Because every
 * test inherits Game's constructor, each one starts from a reset engine with no saved prefs and an
 * empty print log.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class EffectsTests : Game
{
	/// <summary>
	/// Find returns a single object, so this filters the host's root objects by exact name to let
	/// tests count clones.
	/// </summary>
	static GameObject[] Roots(string name) { return Host.Roots.Where(g => g.name == name).ToArray(); }

	[Fact]
	public void CompletePanelKeepsItsStarsAndPlaysItsEffects()
	{
		Scenes.Start("InGame01");
		Scenes.Spawn("Complete");
		// With one star, only Star1 may exist afterwards.
		Find("Complete(Clone)").SendMessage("OnSetStar", 1);
		// low starts at 1 and high at 0, so any sampled alpha replaces them. high only records
		// once alpha has dipped below 0.5, so it measures the fade back up rather than the
		// starting value.
		float low = 1, high = 0;
		for (int i = 0; i < 100; i++)
		{
			Host.Frame();
			float alpha = Get<SpriteRenderer>("Continue").color.a;
			low = Math.Min(low, alpha);
			if (low < 0.5f) high = Math.Max(high, alpha);
		}
		Assert.NotNull(Find("Star1"));
		Assert.Null(Find("Star2"));
		Assert.Null(Find("Star3"));
		Assert.True(Get<AudioSource>("Complete(Clone)").isPlaying);
		Assert.Single(Roots("Firework(Clone)"));
		var firework = Roots("Firework(Clone)")[0].transform.position;
		Assert.True(Math.Abs(firework.x) <= 8 && Math.Abs(firework.y) <= 12);
		Assert.Equal(5, Find("FallingStar").transform.position.y);
		Assert.Equal(85, Get<TextMesh>("Score").fontSize);
		// Over 100 frames the Continue sprite fades to just under half alpha and returns to full.
		Assert.InRange(low, 0.45f, 0.5f);
		Assert.InRange(high, 0.99f, 1.01f);

		// A second scenario in the same test, so the engine is reset and the scene restarted; a
		// star count above three still shows the third star.
		Host.Reset();
		Scenes.Start("InGame01");
		Scenes.Spawn("Complete");
		Find("Complete(Clone)").SendMessage("OnSetStar", 5);
		Host.Frame();
		Assert.NotNull(Find("Star3"));
	}

	[Fact]
	public void ScoreFontShrinksWithTheScoresLength()
	{
		Scenes.Start("InGame01");
		Scenes.Spawn("Complete");
		// Each pair is a score text and its expected font size, and longer text gets a smaller
		// font. Each size is read after a frame, so the resize takes effect during a frame.
		foreach (var (score, size) in new[] { ("12", 120), ("123", 105), ("12345", 70), ("1234567", 45) })
		{
			Get<TextMesh>("Score").text = score;
			Host.Frame();
			Assert.Equal(size, Get<TextMesh>("Score").fontSize);
		}
	}

	[Fact]
	public void EffectSoundsFollowTheSavedMute()
	{
		// The prefs file is written before the scene starts, so the effects read mute = 1 when
		// they start.
		Saved("mute = 1");
		Scenes.Start("InGame01");
		Scenes.Spawn("Complete");
		Scenes.Spawn("Combo");
		Host.Frame();
		Assert.True(Get<AudioSource>("Complete(Clone)").mute);
		// The sound is muted yet still playing, so muting silences it rather than stopping it.
		Assert.True(Get<AudioSource>("Combo(Clone)").mute && Get<AudioSource>("Combo(Clone)").isPlaying);
	}

	[Fact]
	public void ComboSlidesInWaitsASecondAndMovesOn()
	{
		Scenes.Start("InGame01");
		Scenes.Spawn("Combo");
		Host.Frame();
		Assert.True(Get<AudioSource>("Combo(Clone)").isPlaying && !Get<AudioSource>("Combo(Clone)").mute);
		// The combo starts off to the left at x = -11.25 and reaches 0 by 0.3 s. It holds there
		// through the next second and is moving right 0.1 s later.
		Assert.Equal(-11.25f, Find("Combo(Clone)").transform.position.x);
		Host.Wait(0.3f);
		Assert.Equal(0, Find("Combo(Clone)").transform.position.x);
		Host.Wait(1);
		Assert.Equal(0, Find("Combo(Clone)").transform.position.x);
		Host.Wait(0.1f);
		Assert.True(Find("Combo(Clone)").transform.position.x > 0);
	}

	[Fact]
	public void LightningSpawnsTwentyBoltsAndRemovesItself()
	{
		Scenes.Start("InGame01");
		Scenes.Spawn("Lightning");
		Host.Wait(1.5f);
		// Only 8 to 10 of the 20 bolts exist after 1.5 s. By 4 s all 20 lie within x ±8.5 and y
		// -11 to 6.5, and the Lightning object is gone.
		Assert.InRange(Roots("Bolt(Clone)").Length, 8, 10);
		Host.Wait(2.5f);
		Assert.Equal(20, Roots("Bolt(Clone)").Length);
		Assert.All(Roots("Bolt(Clone)"), g => Assert.True(Math.Abs(g.transform.position.x) <= 8.5f && g.transform.position.y >= -11 && g.transform.position.y <= 6.5f));
		Assert.Null(Find("Lightning(Clone)"));
	}

	[Fact]
	public void AdsShowABannerAndAnInterstitialEveryHundredSeconds()
	{
		Scenes.Start("InMenu");
		// Starting the menu prints the configuration line and the request line exactly once each.
		Assert.Equal(1, Printed("AdMob: banner YOUR_AD_UNIT_ID SMART_BANNER at the top, interstitial YOUR_INTERSTITIAL_ID"));
		Assert.Equal(1, Printed("AdMob: ad requested"));
		// Carriage returns are stripped so the four consecutive lines match whatever newline the
		// platform uses.
		Assert.Contains("AdMob: banner hidden\nAdMob: banner shown\nAdMob: interstitial requested\nAdMob: interstitial shown", printed.ToString().Replace("\r", ""));
		// At 99.9 s only the first interstitial has shown; the second one comes at 100 s.
		Host.Wait(99.9f);
		Assert.Equal(1, Printed("AdMob: interstitial shown"));
		Host.Wait(0.1f);
		Assert.Equal(2, Printed("AdMob: interstitial shown"));
		// The pause message shows an interstitial at once, without waiting for the timer.
		Find("Admob").SendMessage("OnCallAdmobWhenPause");
		Assert.Equal(3, Printed("AdMob: interstitial shown"));
		// The click at (0, -3) is the Play button, which loads the map. The Admob object still
		// exists afterwards, and the banner is not shown a second time.
		Host.Click(0, -3);
		Assert.NotNull(Find("Admob"));
		Assert.Equal(1, Printed("AdMob: banner shown"));
	}

	[Fact]
	public void GemsKnowTheirNeighbours()
	{
		Scenes.Start("InGame01");
		GemController gem1 = Get<GemController>("Gem1"), gem2 = Get<GemController>("Gem2");
		Assert.Equal(new[] { gem2 }, gem1.neighbors);
		Assert.Equal(new[] { gem1 }, gem2.neighbors);
		// Both gems start as each other's only neighbour. Moving Gem2 away empties both lists by
		// the next frame.
		Find("Gem2").transform.position = new Vector3(5, -10, 0);
		Host.Frame();
		Assert.Empty(gem1.neighbors);
		Assert.Empty(gem2.neighbors);
	}

	[Fact]
	public void ScaleButtonGrowsByAThirdEachClick()
	{
		Scenes.Start("InMenu");
		Host.Click(10, 10);
		Host.Wait(0.5f);
		// Exactly one GUI draw is recorded. A second click multiplies both sides by 1.3: 130 × 1.3
		// = 169 and 65 × 1.3 = 84.5, compared to three decimals.
		Assert.Equal(("Scale", new Rect(0, 0, 130, 65)), GUI.drawn.Single());
		Host.Click(10, 10);
		Host.Wait(0.5f);
		Assert.Equal(169, GUI.drawn.Single().rect.width, 3);
		Assert.Equal(84.5f, GUI.drawn.Single().rect.height, 3);
	}

	[Fact]
	public void PunchKeysSwingThePunchObjectAndBack()
	{
		Scenes.Start("InMenu");
		var punch = Find("Punch").transform;
		// Keys S, R and M each swing one property away from rest at 0.5 s and back by 1 s.
		Host.Key(KeyCode.S);
		Host.Wait(0.5f);
		Assert.True(punch.localScale.x > 1);
		Host.Wait(0.5f);
		Assert.Equal("(1, 1, 1)", punch.localScale.ToString());
		Host.Key(KeyCode.R);
		Host.Wait(0.5f);
		Assert.True(punch.eulerAngles.x > 0);
		Host.Wait(0.5f);
		Assert.Equal("(0, 0, 0)", punch.eulerAngles.ToString());
		Host.Key(KeyCode.M);
		Host.Wait(0.5f);
		Assert.True(punch.position.z > 0);
		Host.Wait(0.5f);
		Assert.Equal("(0, 6, 0)", punch.position.ToString());
		// The counts are non-negative integers, so their product is 1 only if each line was
		// printed exactly once.
		Assert.Equal(1, Printed("scale punch!") * Printed("rotate punch!") * Printed("move punch!"));
	}
}
