using System;
using System.IO;
using UnityEngine;
using Xunit;

// The game keeps its state in statics, as Unity scripts do: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The game's screens and cameras through the example's host, as a player would use them, then the rules they rest on.
/// </summary>
public class GameTests
{
	Host host = new Host();
	StringWriter output = new StringWriter();

	/// <summary>
	/// xUnit builds a new GameTests for each test, so this reset runs before every test; without
	/// it, unlock counts, visit counts or an open dialog would leak from the previous test.
	/// </summary>
	public GameTests()
	{
		PlayerPrefs.DeleteAll();
		SelectLevel.levelVisitCount = 0;
		SelectCar.SelectedCharNo = 0;
		// Purchases stay refused unless a test sets paid itself.
		GoogleIAB.paid = false;
		MobileNativeDialog.open = null;
		AudioListener.volume = 1;
		Screen.width = 1280;
		Screen.height = 800;
		// Host.Run turns any exception into an "error:" line on the console, so capturing the
		// console is the only way a failing command becomes visible.
		Console.SetOut(output);
	}

	/// <summary>
	/// The check covers all output so far, not just these lines, so any earlier failed command also
	/// fails the test here.
	/// </summary>
	void Run(params string[] lines)
	{
		foreach (string line in lines) host.Run(line);
		Assert.DoesNotContain("error:", output.ToString());
	}

	GUITexture Texture(string name) { return host.Find(name).GetComponent<GUITexture>(); }

	/// <summary>
	/// Split on a string yields one more piece than there are matches: "a x a" split on "a" gives
	/// three pieces, so the count is 2.
	/// </summary>
	int Count(string text) { return output.ToString().Split(text).Length - 1; }

	[Fact]
	public void LevelSelectFirstRunUnlocksOneSizesToScreenAndPopsIn()
	{
		Run("screen 1920 1080", "load SelectLevel");
		Assert.Equal(1, PlayerPrefs.GetInt("unlockLevels"));
		Rect r = Texture("Level1").GetScreenRect();
		Assert.Equal(96, r.width, 3);
		Assert.Equal(108, r.height, 3);
		Assert.False(Texture("LevelLock1").enabled);
		Assert.True(Texture("LevelLock2").enabled);
		Assert.Equal(0.5f, Texture("SelectLevelTitle").color.a);
	}

	[Fact]
	public void StoredUnlockCountIsKeptAndHidesThatManyLocks()
	{
		PlayerPrefs.SetInt("unlockLevels", 3);
		Run("load SelectLevel");
		Assert.Equal(3, PlayerPrefs.GetInt("unlockLevels"));
		Assert.False(Texture("LevelLock3").enabled);
		Assert.True(Texture("LevelLock4").enabled);
	}

	[Fact]
	public void TapOnUnlockedLevelGoesThroughLoadingToThatLevel()
	{
		PlayerPrefs.SetInt("unlockLevels", 2);
		Run("load SelectLevel", "tap Level2");
		Assert.Equal("Loading", host.scene);
		Run("frames 1");
		Assert.Equal("Level2", host.scene);
	}

	[Fact]
	public void LockedLevelAndPressesThatSlideOffDoNothing()
	{
		// "up 5 5" releases at pixel (5, 5), far from the pressed button, so each press ends
		// somewhere else; the scene is expected to stay put.
		Run("load SelectLevel", "tap Level2", "down Level1", "up 5 5", "down HomeBtn", "up 5 5");
		Assert.Equal("SelectLevel", host.scene);
	}

	[Fact]
	public void HomeOnBothScreensGoesToMenuOnRelease()
	{
		Run("load SelectLevel", "down HomeBtn");
		Assert.Equal("SelectLevel", host.scene);
		Run("up HomeBtn");
		Assert.Equal("Menu", host.scene);
		Run("load Settings", "tap Home");
		Assert.Equal("Menu", host.scene);
	}

	[Fact]
	public void UnlockAllLevelsUnpaidUnlocksNothing()
	{
		Run("load SelectLevel", "tap unlockAllLevelsBtn", "tap Level5");
		Assert.Contains("purchase of unlock_all_levels refused", output.ToString());
		Assert.Equal(0, PlayerPrefs.GetInt("isUnlockAllLevelsSuccessful"));
		Assert.Equal("SelectLevel", host.scene);
	}

	[Fact]
	public void PaidUnlockAllLevelsIsRecordedAndOpensEveryLevel()
	{
		GoogleIAB.paid = true;
		Run("load SelectLevel", "tap unlockAllLevelsBtn");
		Assert.Equal(1, PlayerPrefs.GetInt("isUnlockAllLevelsSuccessful"));
		Run("tap Level10");
		Assert.Equal("Loading", host.scene);
	}

	[Fact]
	public void OfferShowsOnceFromTheThirdVisitAndReturnsAfterMore()
	{
		// Visits one and two bring no dialog, but the third does. After NO, visits four and five
		// stay quiet, and the sixth offers again.
		Run("load SelectLevel", "load SelectLevel", "frames 1");
		Assert.Null(MobileNativeDialog.open);
		Run("load SelectLevel", "frames 2", "answer NO");
		Assert.Equal(1, Count("dialog: Unlock All Levels"));
		Assert.DoesNotContain("billing", output.ToString());
		Run("load SelectLevel", "load SelectLevel", "frames 1");
		Assert.Null(MobileNativeDialog.open);
		Run("load SelectLevel", "frames 1", "answer YES");
		Assert.Equal(2, Count("dialog: Unlock All Levels"));
		Assert.Contains("purchase of unlock_all_levels refused", output.ToString());
	}

	[Fact]
	public void PaidYesOnTheOfferRecordsThePurchaseAndEndsTheOffer()
	{
		GoogleIAB.paid = true;
		Run("load SelectLevel", "load SelectLevel", "load SelectLevel", "frames 1", "answer YES");
		Assert.Equal(10, PlayerPrefs.GetInt("unlockLevels"));
		Run("load SelectLevel", "load SelectLevel", "load SelectLevel", "frames 1");
		Assert.Equal(1, Count("dialog:"));
	}

	[Fact]
	public void MoreGamesOnLevelSelectOpensTheAdsPage()
	{
		Run("load SelectLevel", "tap MGBtn");
		Assert.Contains("ads: more games page opened", output.ToString());
	}

	[Fact]
	public void PressShrinksAButtonAndAnyReleaseRestoresIt()
	{
		Run("load SelectLevel", "down MGBtn");
		Assert.Equal(-0.02f, host.Find("MGBtn").transform.localScale.x);
		Run("up 5 5");
		Assert.Equal(0, host.Find("MGBtn").transform.localScale.x);
		Run("load Settings", "down ShareBtn");
		Assert.Equal(-0.02f, host.Find("ShareBtn").transform.localScale.y);
		Run("up 5 5");
		Assert.Equal(0, host.Find("ShareBtn").transform.localScale.y);
	}

	[Fact]
	public void SettingsOpensSizedShowingSoundOn()
	{
		Run("screen 1920 1080", "load Settings");
		Rect r = Texture("Home").GetScreenRect();
		Assert.Equal(408, r.width, 3);
		Assert.Equal(124.2, r.height, 3);
		Assert.True(Texture("SoundBtn").enabled);
		Assert.False(Texture("SoundOff").enabled);
	}

	[Fact]
	public void SoundPressMutesAndTheNextUnmutes()
	{
		Run("load Settings", "down SoundBtn");
		Assert.Equal(0, AudioListener.volume);
		Assert.True(Texture("SoundOff").enabled);
		Assert.False(Texture("SoundBtn").enabled);
		// "up" only ends the first press, and the tap's own press is expected to turn the sound
		// back on.
		Run("up SoundBtn", "tap SoundBtn");
		Assert.Equal(1, AudioListener.volume);
		Assert.False(Texture("SoundOff").enabled);
		Assert.True(Texture("SoundBtn").enabled);
	}

	[Fact]
	public void ShareAndMoreGamesOnSettingsOnlyLog()
	{
		Run("load Settings", "tap ShareBtn", "tap MGBtn");
		Assert.Contains("The ShareBtn Button Is clicked", output.ToString());
		Assert.Contains("The MGBtn Button Is clicked", output.ToString());
		Assert.DoesNotContain("ads:", output.ToString());
		Assert.Equal("Settings", host.scene);
	}

	[Fact]
	public void FollowCameraStandsBehindTheSmoothedHeadingWithoutTurning()
	{
		Run("car 3", "load Level1", "move Vehicle3 40 2 10 90", "frames 1");
		Transform cam = host.Find("Camera").transform;
		// The heading goes 3 * 0.02 of the way from 0 to 90, the height 2 * 0.02 from 0 to 2 + 5.
		double heading = 5.4 * Math.PI / 180;
		// With a heading of 5.4 degrees, x is 40 - 10 * 0.0941, about 39.06, and z is 10 - 9.956,
		// about 0.044: ten units behind the car along the heading so far.
		Assert.Equal(40 - 10 * Math.Sin(heading), cam.position.x, 3);
		Assert.Equal(10 - 10 * Math.Cos(heading), cam.position.z, 3);
		Assert.Equal(0.28, cam.position.y, 3);
		Assert.Equal(0, cam.eulerAngles.y);
		// The heading builds up from frame to frame until the camera stands behind the turned car.
		Run("frames 299");
		// After 300 frames the heading has reached 90, so forward is +x and the camera stands ten
		// units behind the car at (30, ·, 10), its own yaw still 0.
		Assert.Equal(30, cam.position.x, 2);
		Assert.Equal(10, cam.position.z, 2);
		Assert.Equal(0, cam.eulerAngles.y);
	}

	[Fact]
	public void AimCameraFollowsAndFacesItsTarget()
	{
		Run("car 5", "load Level1", "move Vehicle5 0 0 0 90", "frames 1");
		Transform cam = host.Find("AimCamera").transform;
		Assert.Equal(-10 * Math.Sin(5.4 * Math.PI / 180), cam.position.x, 3);
		// The camera sits at height 2 * 0.02 * 5 = 0.2 above a car at y 0 and 10 units away, so
		// the stub's LookAt gives a pitch of atan(0.2 / 10), about 1.15 degrees, looking down.
		Assert.Equal(5.4, cam.eulerAngles.y, 3);
		Assert.Equal(Math.Atan2(0.2, 10) * 180 / Math.PI, cam.eulerAngles.x, 3);
	}

	[Fact]
	public void CarOutsideOneToFiveKeepsThePresetTargetAndNoTargetNoMove()
	{
		// Host.Load presets both targets to Vehicle1, and number 6 is expected to leave them as
		// they are.
		Run("car 6", "load Level1");
		Assert.Equal("Vehicle1", host.Find("Camera").GetComponent<SmoothFollowCSharp>().target.name);
		Assert.Equal("Vehicle1", host.Find("AimCamera").GetComponent<SmoothFollowCSharp1>().target.name);
		host.Find("Camera").GetComponent<SmoothFollowCSharp>().target = null;
		host.Find("AimCamera").GetComponent<SmoothFollowCSharp1>().target = null;
		Run("frames 1");
		// Transforms start at zero, so zeros here mean the frame moved and turned neither camera.
		Assert.Equal(0, host.Find("Camera").transform.position.z);
		Assert.Equal(0, host.Find("AimCamera").transform.eulerAngles.x);
	}

	[Fact]
	public void EnumsKeepTheCodesTheirCommentsRelyOn()
	{
		// default(T) is the member whose value is 0. IsDefined false for 0 means that type's
		// default value has no name.
		Assert.Equal(FacebookSessionLoginBehavior.SSO_ONLY, default(FacebookSessionLoginBehavior));
		Assert.False(Enum.IsDefined(typeof(GPGLeaderboardTimeScope), 0));
		Assert.False(Enum.IsDefined(typeof(GPGSnapshotConflictPolicy), 0));
		Assert.Equal(GPGRoomUpdateStatus.STATUS_MULTIPLAYER_DISABLED, (GPGRoomUpdateStatus)6003);
		Assert.False(Enum.IsDefined(typeof(GPGRoomUpdateStatus), 3));
		Assert.Equal(-1, (int)GPGTurnBasedParticipantStatus.Unknown);
		Assert.True(WaterQuality.High > WaterQuality.Medium && WaterQuality.Medium > WaterQuality.Low);
	}
}
