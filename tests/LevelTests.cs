/*
 * Drives the level scenes through the pause menu, the level label, a dragged piece and the help
 * arrow. Checks rely on which objects exist, GameManager.inPlay, and where the pause menu sits.
 */
using UnityEngine;
using Xunit;

public class LevelTests : Game
{
	/// <summary>
	/// The pause menu sits at x 0 while open and at -25 or further left while hidden.
	/// </summary>
	static float MenuX() { return Find("MenuPause").transform.position.x; }

	[Fact]
	public void PauseOpensTheMenuAndResumeClosesIt()
	{
		Scenes.Start("InGame01");
		Assert.True(Get<AudioSource>("Music").isPlaying && !Get<AudioSource>("Music").mute);
		// The click at (7, 11) pauses the game: the panel's sound plays, inPlay becomes false and
		// Up is removed.
		Host.Click(7, 11);
		Assert.True(Get<AudioSource>("GameManagerPanel").isPlaying);
		Assert.False(Get<GameManager>("GameManagerPanel").inPlay);
		Assert.Null(Find("Up"));
		Host.Wait(1);
		Assert.Equal(0, MenuX());
		Host.Click(7, 11);
		Host.Click(0, -3);
		Assert.True(Get<GameManager>("GameManagerPanel").inPlay);
		Assert.NotNull(Find("Up"));
		Host.Wait(1);
		Assert.True(MenuX() <= -25);

		// After OnLockBttn the pause click changes nothing: Up stays and play continues.
		Find("Pause").SendMessage("OnLockBttn");
		Host.Click(7, 11);
		Assert.NotNull(Find("Up"));
		Assert.True(Get<GameManager>("GameManagerPanel").inPlay);
	}

	[Fact]
	public void SavedMuteMutesThePauseSoundAndTheMusic()
	{
		Saved("mute = 1");
		Scenes.Start("InGame01");
		Host.Click(7, 11);
		Assert.True(Get<AudioSource>("GameManagerPanel").mute);
		Assert.True(Get<AudioSource>("Music").mute && Get<AudioSource>("Music").isPlaying);
	}

	[Fact]
	public void RetryRebuildsTheLevelAndMenuLeavesIt()
	{
		Scenes.Start("InGame02");
		Host.Click(7, 11);
		Host.Wait(1);
		// (0, -5) reloads the same level with the menu hidden again, and (0, -7) returns to
		// InMenu.
		Host.Click(0, -5);
		Assert.Equal("InGame02", Application.loadedLevelName);
		Assert.Equal(-25, MenuX());
		Assert.NotNull(Find("Up"));
		Host.Click(7, 11);
		Host.Wait(1);
		Host.Click(0, -7);
		Assert.Equal("InMenu", Application.loadedLevelName);
		Assert.NotNull(Find("Play"));
	}

	[Theory]
	[InlineData("InGame02", "2")]
	[InlineData("InGame12", "12")]
	[InlineData("InGame13", null)]
	public void LevelLabelShowsTheLevelsNumber(string level, string text)
	{
		Scenes.Start(level);
		Assert.Equal(text, Get<TextMesh>("Level").text);
	}

	[Fact]
	public void DraggedPieceReportsGroupsOfMoreThanTwoAndReturns()
	{
		Scenes.Start("InGame01");
		Host.Down(-4, 0);
		// Dragging from (-4, 0) across to (4, 0) prints the report line once, and the piece's Move
		// child returns to (-4, 0, 0). The two later drags print nothing more.
		Host.Move(0, 0);
		Host.Move(4, 0);
		Host.Up();
		Assert.Equal(1, Printed("nhieu hon 2"));
		Assert.Equal(new Vector3(-4, 0, 0), Find("Red1").transform.FindChild("Move").position);
		Host.Down(-4, 0);
		Host.Move(0, 4);
		Host.Up();
		Host.Down(-4, 0);
		Host.Move(0, 0);
		Host.Up();
		Assert.Equal(1, Printed("nhieu hon 2"));
	}

	[Fact]
	public void HelpArrowMovesAndATapAfterASecondClosesTheHelp()
	{
		Scenes.Start("InGame01");
		Host.Wait(0.1f);
		// The arrow is at x 0.3 after 0.1 s and at 0 by 0.4 s. A tap before one second keeps the
		// help box open; a tap after it prints the marker line once and removes both the help box
		// and the arrow.
		Assert.Equal(0.3f, Find("Arrow").transform.position.x, 3);
		Host.Wait(0.3f);
		Assert.Equal(0, Find("Arrow").transform.position.x, 3);
		Host.Click(8, -11);
		Assert.NotNull(Find("HelpBox"));
		Host.Wait(1);
		Host.Click(8, -11);
		Assert.Equal(1, Printed("mmmm"));
		Assert.Null(Find("HelpBox"));
		Assert.Null(Find("Arrow"));
	}
}
