/*
 * Covers the map scene InSelect and the menu buttons that lead there: saved mute for the music,
 * store links, token placement from the saved level, the timing of the mission table, marker
 * clicks, and dragging the map. The saved level decides where the token starts and which markers
 * show as done.
 */
using UnityEngine;
using Xunit;

public class MapTests : Game
{
	static GameObject Table() { return Find("MissionTable(Clone)"); }

	/// <summary>
	/// Reports whether the marker's Done child is active.
	/// </summary>
	static bool Done(string marker) { return Find(marker).transform.FindChild("Done").gameObject.activeSelf; }

	[Fact]
	public void MusicFollowsTheSavedMute()
	{
		Scenes.Start("InSelect");
		Assert.False(Get<AudioSource>("Music").mute);
		Host.Reset();
		Saved("mute = 1");
		Scenes.Start("InSelect");
		Assert.True(Get<AudioSource>("Music").mute);
	}

	[Fact]
	public void RateAndMoreOpenTheStore()
	{
		Scenes.Start("InMenu");
		// (0, -8) and (4, -8) each print one store OpenURL line.
		Host.Click(0, -8);
		Host.Click(4, -8);
		Assert.Equal(1, Printed("OpenURL https://play.google.com/store/apps/details?id=com.example.puzzlegame"));
		Assert.Equal(1, Printed("OpenURL https://play.google.com/store/apps/developer?id=Example+Studio"));
	}

	[Fact]
	public void PlayLoadsTheMap()
	{
		Scenes.Start("InMenu");
		Host.Click(0, -3);
		Assert.Equal("InSelect", Application.loadedLevelName);
		Assert.NotNull(Find("InGame03"));
	}

	[Fact]
	public void FirstVisitStoresLevelOneAndOpensItsTable()
	{
		Scenes.Start("InSelect");
		// With nothing saved, the map stores InGame01 and puts the token on its marker. The table
		// appears between 1.9 and 2 s, and (2, -3) on the table plays the level.
		Assert.Equal("InGame01", PlayerPrefs.GetString("level"));
		Assert.Equal(Find("InGame01").transform.position, Find("Token(Clone)").transform.position);
		Host.Wait(1.9f);
		Assert.Null(Table());
		Host.Wait(0.1f);
		Assert.NotNull(Table());
		Host.Click(2, -3);
		Assert.Equal("InGame01", Application.loadedLevelName);
	}

	[Fact]
	public void SavedProgressWalksTheTokenAndMarksEarlierLevelsDone()
	{
		// With InGame03 saved, the token starts on InGame02 and ends on InGame03. The table
		// appears between 3.8 and 4 s, and earlier markers show as done and unlocked.
		Saved("level = InGame03");
		Scenes.Start("InSelect");
		Assert.Equal(Find("InGame02").transform.position, Find("Token(Clone)").transform.position);
		Assert.True(Done("InGame01") && Done("InGame02") && !Done("InGame03"));
		Assert.False(Find("InGame01").transform.FindChild("Lock").gameObject.activeSelf);
		Host.Wait(3.8f);
		Assert.Null(Table());
		Host.Wait(0.2f);
		Assert.NotNull(Table());
		Assert.Equal(Find("InGame03").transform.position, Find("Token(Clone)").transform.position);
	}

	[Fact]
	public void UnknownSavedLevelShowsNoTokenNorTable()
	{
		// An unknown saved level leaves no token or table after 5 s, and nothing printed contains
		// "Exception".
		Saved("level = InGame77");
		Scenes.Start("InSelect");
		Host.Wait(5);
		Assert.Null(Find("Token(Clone)"));
		Assert.Null(Table());
		Assert.DoesNotContain("Exception", printed.ToString());
	}

	[Fact]
	public void TableClosesAndOnlyUnlockedMarkersOpenOne()
	{
		Saved("level = InGame02");
		Scenes.Start("InSelect");
		Host.Wait(3);
		// While the table is open, the InGame01 marker at (0, -8) is ignored. (-2, -3) closes the
		// table, and a click at (-3, 2) opens none.
		Host.Click(0, -8);
		Assert.Equal(0, Printed("InGame01"));
		Host.Click(-2, -3);
		Host.Frame();
		Assert.Null(Table());
		Host.Click(-3, 2);
		Host.Frame();
		Assert.Null(Table());
		Host.Click(0, -8);
		Assert.Equal(1, Printed("InGame01"));
		Assert.NotNull(Table());
		Host.Click(2, -3);
		Assert.Equal("InGame01", Application.loadedLevelName);
	}

	static void Drag(float toY)
	{
		// Presses at (5, 5), drags straight to toY and releases, so the drag distance is toY − 5.
		Host.Down(5, 5);
		Host.Move(5, toY);
		Host.Up();
	}

	[Fact]
	public void MapDragsBetweenItsBoundsOnceTheTableIsClosed()
	{
		Scenes.Start("InSelect");
		Host.Wait(2);
		// A drag while the table is open leaves the map at 0. After closing, dragging by -5 moves
		// the map, the markers and the token together (InGame01 goes from -8 to -13). The map
		// settles at -5 after the later drags, so -5 is the lowest y it can reach.
		Drag(0);
		Assert.Equal(0, Find("Map").transform.position.y);
		Host.Click(-2, -3);
		Drag(0);
		Assert.Equal(new Vector3(0, -5, 0), Find("Map").transform.position);
		Assert.Equal(-13, Find("InGame01").transform.position.y);
		Assert.Equal(-13, Find("Token(Clone)").transform.position.y);
		Drag(12);
		Drag(-40);
		Assert.Equal(-5, Find("Map").transform.position.y);
	}
}
