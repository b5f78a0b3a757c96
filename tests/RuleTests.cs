/*
 * Pins the single rules the jobs rely on: drag zone edges, turn order, the pimple count, the blush
 * tab's alpha cycle, the four salon kinds, the level counter fallback, prefs surviving a restart,
 * the concert lock and the host's error messages. Most tests run in process through Play. The
 * persistence test instead starts the built program twice as a child process in one temp folder,
 * so saved prefs must reach disk between runs.
 */
using System.Diagnostics;
using System.IO;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>
/// The rules, branches and error paths that the jobs rest on.
/// </summary>
public class RuleTests
{
	[Theory]
	[InlineData(-0.5f, 1f)]
	[InlineData(0.5f, 1f)]
	[InlineData(0f, 0.5f)]
	[InlineData(0f, 1.5f)]
	public void DragZoneEdgesAreOutsideTheZone(float x, float y)
	{
		// Each edge point of rect1 must count as outside: soap stays at alpha 0 after the drag.
		Start(3);
		Run("wait 7");
		// A bare object named edge gives the drag command its drop point.
		new GameObject("edge").transform.position = new Vector3(x, y, 0f);
		Run("drag support edge 20");
		Assert.Equal(0f, Sprite("soap_face").color.a);
	}

	[Fact]
	public void DragOutOfTurnOrOffItsZoneChangesNothingAndTheToolComesBack()
	{
		Start(3);
		// shawer and towal are out of turn, and support lands on the wrong zone. The face keeps
		// dust at 1 with no soap or water, and support returns to y -3.54, still draggable.
		Run("wait 7", "drag shawer rect1 20", "drag towal rect1 20", "drag support rect2 20");
		Assert.Equal(0f, Sprite("water_face").color.a);
		Assert.Equal(0f, Sprite("soap_face").color.a);
		Assert.Equal(1f, Sprite("dust_face").color.a);
		Assert.Equal(-3.54f, Place("support").position.y, 3);
		Assert.NotNull(GameObject.Find("support").GetComponent<Drag>());
	}

	[Fact]
	public void SpaPimpleStepEndsOnlyOnceAllFourPimplesAreCleared()
	{
		Start(3);
		Run("wait 0.1");
		// Drag is added by hand so the pimple tool works without the earlier steps.
		GameObject.Find("pimpleRomovel").AddComponent<Drag>();
		// After rect7, rect4 and rect6, pimple2 is cleared but pimple1 is not, and the mask step
		// stays locked.
		Run("drag pimpleRomovel rect7 2", "drag pimpleRomovel rect4 2", "drag pimpleRomovel rect6 2", "wait 1.5");
		Assert.Equal(0f, Sprite("pimple2").color.a);
		Assert.Equal(1f, Sprite("pimple1").color.a);
		Assert.False(On("mask_support"));
		Run("drag pimpleRomovel rect5 2", "wait 1.5");
		Assert.True(On("mask_support"));
		Assert.Null(GameObject.Find("pimpleRomovel").GetComponent<Drag>());
	}

	[Fact]
	public void SalonBlushTabHidesTheBlushAtFirstThenShowsItAtHalf()
	{
		Start(4);
		// Alpha is forced to 1 to show that the first tap sets it to 0; later taps hold 0.5.
		Sprite("blashes").color = new Color(1f, 1f, 1f, 1f);
		Run("tap blasbtn");
		Assert.Equal(0f, Sprite("blashes").color.a);
		Run("tap blasbtn");
		Assert.Equal(0.5f, Sprite("blashes").color.a);
		Run("tap blasbtn");
		Assert.Equal(0.5f, Sprite("blashes").color.a);
	}

	[Fact]
	public void SalonNextNeedsAllFourKinds()
	{
		Start(4);
		// Eye, lip and shader picks without blush leave next off.
		Run("tap e1B", "tap L1", "tap Es1");
		Assert.False(On("next"));
		Run("tap B1B");
		Assert.True(On("next"));
	}

	[Fact]
	public void LevelSelectionSeedsAMissingCounterFromGameManagerAndKeepsAZeroLocked()
	{
		Start(1);
		// level4 is absent from prefs, so selection copies levelfoure = 1 into it and hides l4.
		// level5's counter is 0, so it stays locked and tapping it keeps scene 1.
		GameManager.Instance.levelfoure = 1;
		Run("wait 0.1", "tap level5");
		Assert.Equal(1, PlayerPrefs.GetInt("level4"));
		Assert.True(On("level4"));
		Assert.Equal(0f, Sprite("l4").color.a);
		Assert.False(On("level5"));
		Assert.Equal(1f, Sprite("l5").color.a);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void ProgressSavedInPlayerPrefsUnlocksTheLevelAfterTheProgramStartsAgain()
	{
		var folder = Directory.CreateTempSubdirectory().FullName;
		// The first run reaches next in the model choice and quits. The second, a new process in
		// the same folder, prints level2 as on.
		Host(folder, "wait 6", "tap play", "tap level1", "tap Model1", "tap next", "show level2");
		var output = Host(folder, "wait 6", "tap play", "show level2");
		Assert.Contains("level2 pos=(0, 0, 0) local=(0, 0, 0) scale=(1, 1, 1) rotz=0 button=on", output);
	}

	[Fact]
	public void ConcertPerformerGrowsAndTheMenuLocksOnlyOnceCameraStageAndLightsArePicked()
	{
		Start(6);
		// Two of three picks leave the performer at scale 0. Lights become tappable after three
		// seconds in all, and the third pick grows her, locks cambtn and disables her arrow, with
		// no trophy shown.
		Run("tap Cam1", "tap sta1", "wait 1");
		Assert.Equal(0f, Place("girl3").localScale.x);
		Run("wait 2");
		Assert.True(On("lightbtn"));
		Run("tap lig6", "wait 1.1");
		Assert.True(Place("girl3").localScale.x > 0.9f);
		Assert.False(On("cambtn"));
		Assert.False(GameObject.Find("girl3").GetComponent<LeftArrowEffect>().enabled);
		Assert.Equal(0f, Sprite("trophyplace").color.a);
	}

	[Fact]
	public void HostReportsMistypedCommandsAndUnknownObjects()
	{
		Start(5);
		// A tap with no name and a non-numeric count are echoed as unknown commands. show and add
		// name the object or component that was not found.
		Run("tap", "drag dress rect1 many", "show nobody", "add x NoSuchScript");
		Assert.StartsWith("unknown command: tap ", Log[1]);
		Assert.StartsWith("unknown command: drag dress rect1 many ", Log[2]);
		Assert.Equal(new[] { "no object nobody", "no component NoSuchScript" }, Log.GetRange(3, 2));
	}

	static string Host(string folder, params string[] lines)
	{
		// Runs the test's copy of the program assembly with dotnet in the given folder, with input
		// and output redirected.
		var start = new ProcessStartInfo("dotnet", typeof(Program).Assembly.Location) { WorkingDirectory = folder, RedirectStandardInput = true, RedirectStandardOutput = true };
		using var host = Process.Start(start);
		// All commands are written at once, ending with quit so the child exits and ReadToEnd can
		// return.
		host.StandardInput.Write(string.Join("\n", lines) + "\nquit\n");
		var output = host.StandardOutput.ReadToEnd();
		host.WaitForExit();
		return output;
	}
}
