/*
 * Plays each job end to end through Play. Start resets the log, the GameManager counters and the
 * saved prefs, then loads a scene by index. Run feeds the host's commands: tap, drag, wait, show
 * and add. The asserts read back log lines, transforms, sprites, button states and playback. From
 * the loads and back taps, the indices are 0 main menu, 1 level selection, 2 model choice, 3 spa,
 * 4 salon, 5 dressing and 6 concert. Start can be called again mid-test, so a scene's back button
 * is checked from a fresh load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>
/// One test a job of ../shared/jobs.md, played through the host's scenes as a player would.
/// </summary>
public class JobTests
{
	[Fact]
	public void MainMenuIntroSlidesInOneASecondAndKeepsTheButtonsOffUntilItEnds()
	{
		Start(0);
		// A tenth of a second is enough for the bottom banner request to be the latest log line
		// and for girl2's arrow effect to be attached.
		Run("wait 0.1");
		Assert.Equal("ad: banner bottom", Log.Last());
		Assert.NotNull(GameObject.Find("girl2").GetComponent<LeftArrowEffect>());
		Assert.Null(GameObject.Find("girl1").GetComponent<LeftArrowEffect>());
		// Tapping play during the intro loads nothing: the scene stays at 0 while the title sits
		// at y 3.71 and the menu playback runs.
		Run("tap play", "wait 1");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(3.71f, Place("Title").localPosition.y);
		Assert.NotNull(GameObject.Find("Title").GetComponent<ScaleBtnEffect>());
		Assert.True(Playing("mainmenu"));
		Assert.False(On("play"));
		// After 6.1 s in all the intro is over: all three buttons are enabled and play rests at x
		// -2.46.
		Run("wait 5");
		Assert.True(On("play") && On("more") && On("ratreus"));
		Assert.Equal(-2.46f, Place("play").localPosition.x);
		Assert.NotNull(GameObject.Find("girl3").GetComponent<LeftArrowEffect>());
		Assert.NotNull(GameObject.Find("ratreus").GetComponent<PlayButtonTween>());
	}

	[Fact]
	public void MainMenuButtonsOpenTheStorePagesAndPlayLoadsTheLevelSelection()
	{
		Start(0);
		// Six seconds clears the intro, then each button is tapped once. After the first two
		// entries the log holds the developer page link, the app page link, the interstitial ad
		// and the load of scene 1, in tap order.
		Run("wait 6", "tap more", "tap ratreus", "tap play");
		Assert.Equal(new[] { "url: https://play.google.com/store/apps/developer?id=Sample+Studio", "url: https://play.google.com/store/apps/details?id=com.samplestudio.dressup", "ad: interstitial", "scene: 1" }, Log.Skip(2));
	}

	[Fact]
	public void LevelSelectionOpensLevelOneAndGoesBack()
	{
		Start(1);
		// On a fresh start level2 is locked, so tapping it leaves the scene at 1 while level1 is
		// enabled.
		Run("tap level2");
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(On("level1"));
		Run("tap level1");
		Assert.Equal(new[] { "ad: video", "scene: 2" }, Log.TakeLast(2));
		// A fresh load, so back is tapped from an untouched level selection and returns to the
		// main menu.
		Start(1);
		Run("tap back");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void ModelChoiceStoresTheModelAndNextUnlocksLevelTwo()
	{
		Start(2);
		Run("wait 0.1");
		// Next stays off until a model is chosen.
		Assert.False(On("next"));
		Run("tap Model3");
		// Model3 stores 3 for face, body, hair1 and eye but 4 for lip.
		Assert.Equal(new[] { 3, 3, 3, 3, 4 }, new[] { "face", "body", "hair1", "eye", "lip" }.Select(PlayerPrefs.GetInt));
		Assert.Equal(-3.94f, Place("ok").localPosition.y);
		Assert.Equal(1f, Sprite("ok").color.a);
		Assert.True(On("next"));
		Run("tap next");
		Assert.Equal(1, Application.loadedLevel);
		// Next saves level2 = 1, and level selection then enables that button.
		Assert.Equal(1, PlayerPrefs.GetInt("level2"));
		Assert.True(On("level2"));
		Start(2);
		Run("tap back");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void SpaToolsInTheirOrderEndWithNextWhichUnlocksLevelThree()
	{
		// Seeds the model keys with 2, so the spa shows each part's second sprite: hair1 = 2 gives
		// hair2, and eye gives the closed-eye sprite eye2.
		Start(3, "body=2", "face=2", "hair1=2", "eye=2");
		Run("wait 7");
		Assert.Equal(new[] { "body (2)", "face (2)", "hair2", "eye2" }, new[] { "body", "face", "hair1", "closeEye" }.Select(n => Sprite(n).spriteName));
		// Each drag moves the tool over its zone the given number of times, and the wait lets the
		// fade finish; support swaps dust for soap.
		Run("drag support rect1 110", "wait 1.5");
		Assert.True(Sprite("soap_face").color.a >= 1f && Sprite("dust_face").color.a <= 0f);
		Run("drag shawer rect1 110", "wait 1.5", "drag towal rect1 110", "wait 1.5");
		Run("drag leman1 rect2 5", "drag leman2 rect3 5", "wait 4");
		// The pimple tool must visit all four zones, rect4 to rect7.
		Run("drag pimpleRomovel rect4 2", "drag pimpleRomovel rect5 2", "drag pimpleRomovel rect6 2", "drag pimpleRomovel rect7 2", "wait 1.5");
		// mask_support is tapped twice before the mask tool is used. show prints shawer1's
		// components, so the next assert checks it has become draggable.
		Run("tap mask_support", "tap mask_support", "drag mask_tool rect1 110", "wait 1.5", "show shawer1");
		Assert.EndsWith("has=ScaleBtnEffect,Drag", Log.Last());
		Run("drag shawer1 rect1 110", "wait 2.5");
		// Rinsing the mask is not enough; next appears only after the second towel pass, with
		// water and mask faded out.
		Assert.False(On("next"));
		Run("drag towal1 rect1 110", "wait 1.5");
		Assert.True(On("next"));
		Assert.Equal(1f, Sprite("next").color.a);
		Assert.True(Sprite("water_face").color.a <= 0f && Sprite("mask").color.a <= 0f);
		Run("tap next");
		Assert.Equal(1, PlayerPrefs.GetInt("level3"));
		Assert.True(On("level3"));
		// From the spa, back returns to scene 2.
		Start(3);
		Run("tap back");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void SpaHairRackSlidesInAndAPickShowsTheStyleAndPutsTheRackAway()
	{
		Start(3);
		// Hbtn slides the hair rack in to x -50 within a second.
		Run("tap Hbtn", "wait 1");
		Assert.Equal(-50f, Place("hairRac").localPosition.x);
		// Picking B6 shows H (2) at full alpha and hides the base hair1. It also sends the rack at
		// once to -200.
		Run("tap B6");
		Assert.Equal("H (2)", Sprite("hair").spriteName);
		Assert.Equal(1f, Sprite("hair").color.a);
		Assert.Equal(0f, Sprite("hair1").color.a);
		Assert.True(Playing("Hbtn") && Playing("effect1"));
		Assert.Equal(-200f, Place("hairRac").localPosition.x);
		// Two more one-second toggles leave the rack at -207.
		Run("tap Hbtn", "wait 1", "tap Hbtn", "wait 1");
		Assert.Equal(-207f, Place("hairRac").localPosition.x);
	}

	[Fact]
	public void SalonPicksAndTheBrushedBlushShowNextWhichUnlocksLevelFour()
	{
		Start(4);
		// Opening the blush tab and picking B3B moves eyebtn to x 2.4, the blush rack out to 401
		// and the brush in to -2.18.
		Run("wait 1", "tap blasbtn", "tap B3B");
		Assert.Equal(2.4f, Place("eyebtn").localPosition.x);
		Assert.Equal(401f, Place("blashesR").localPosition.x);
		Assert.Equal(-2.18f, Place("Bbrash").localPosition.x);
		// Brushing shows blushon (3) at full alpha and sends the brush back to -6.4.
		Run("drag Bbrash rect1 110", "wait 1.6");
		Assert.Equal("blushon (3)", Sprite("blashes").spriteName);
		Assert.True(Sprite("blashes").color.a >= 1f);
		Assert.Equal(-6.4f, Place("Bbrash").localPosition.x);
		Assert.True(Playing("effect1") && Playing("face"));
		// Three more kinds are picked and the lashes rack opens; next waits for the fourth pick,
		// Es5.
		Run("tap eyebtn", "tap e2B", "tap lipbtn", "tap L4", "tap lashesbtn");
		Assert.Equal(401f, Place("lahs").localPosition.x);
		Assert.False(On("next"));
		Run("tap Es5");
		Assert.Equal(new[] { "lens (2)", "lips (4)", "es5" }, new[] { "eyeslenz", "lip1", "eyeShader" }.Select(n => Sprite(n).spriteName));
		Assert.True(On("next"));
		Run("tap next");
		Assert.Equal(1, PlayerPrefs.GetInt("level4"));
		// From the salon, both next and back return to level selection.
		Assert.Equal(1, Application.loadedLevel);
		Start(4);
		Run("tap back");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void DressingRacksWorkAfterTheirIntroAndNextUnlocksLevelFive()
	{
		Start(5);
		// During the intro the dress button ignores taps and stays disabled.
		Run("tap dreebtn");
		Assert.False(On("dreebtn"));
		// After four seconds the tap works: the rack opens to -180 and the necklace tab moves to x
		// 2.42.
		Run("wait 4", "tap dreebtn");
		Assert.Equal(2.42f, Place("niklesbtn").localPosition.x);
		Assert.Equal(-180f, Place("dressRac").localPosition.x);
		// Dress, shoes and necklace are not enough; next waits for M7.
		Run("tap D3", "tap S2", "tap N12");
		Assert.False(On("next"));
		Run("tap M7");
		Assert.Equal(new[] { "dress (3)", "shoes (2)", "nacklace (12)", "mix (7)" }, new[] { "dress", "shoe", "nackless", "mike" }.Select(n => Sprite(n).spriteName));
		Assert.True(On("next") && Playing("shoe") && Playing("effect1"));
		Run("tap next");
		Assert.Equal(1, PlayerPrefs.GetInt("level5"));
		Assert.Equal(1, Application.loadedLevel);
		Start(5);
		Run("tap back");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void ConcertPicksGrowThePerformerAndATrophyPutsItOnHer()
	{
		Start(6);
		// After three seconds of intro, one pick is made from each menu. The 1.5 s wait lets the
		// performer grow past scale 0.9 and locks the three menu buttons.
		Run("wait 3", "tap cambtn", "tap Cam2", "tap stagebtn", "tap sta3", "tap lightbtn", "tap lig1", "wait 1.5");
		Assert.Equal(new[] { "grid cam (2)", "stage (3)", "lights (1)" }, new[] { "cameraplace", "stageplace", "lightsplace" }.Select(n => Sprite(n).spriteName));
		Assert.True(Place("girl3").localScale.x > 0.9f);
		Assert.False(On("cambtn") || On("stagebtn") || On("lightbtn"));
		Assert.Equal(2.35f, Place("Trophy").localPosition.x, 3);
		Assert.Equal(1f, Sprite("title").color.a);
		// Picking tro4 reparents trophyplace under girl3 and places it at her x, which has moved
		// right of 0.1.
		Run("tap Trophy", "tap tro4", "wait 0.5");
		Assert.Equal(Place("girl3"), Place("trophyplace").parent);
		Assert.Equal("trfy (4)", Sprite("trophyplace").spriteName);
		Assert.True(Place("girl3").position.x > 0.1f);
		Assert.Equal(Place("girl3").position.x, Place("trophyplace").position.x);
		// home goes to the main menu, while back goes to level selection.
		Run("tap home");
		Assert.Equal(0, Application.loadedLevel);
		Start(6);
		Run("tap back");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void EffectComponentsNudgePulseTiltAndSpin()
	{
		Start(0);
		// Each effect goes on its own new object, so it starts from that object's default
		// transform.
		Run("add arrow LeftArrowEffect", "add pulse PlayButtonTween", "add elastic ScaleBtnEffect", "add tilt Rotation", "add wheel rotate_wheel", "add empty addscript");
		var trace = new List<float[]>();
		// Takes 30 samples 0.03 s apart, about 0.9 s, of arrow x, pulse scale, elastic scale and
		// tilt z.
		for (int i = 0; i < 30; i++)
		{
			Run("wait 0.03");
			trace.Add(new[] { Place("arrow").position.x, Place("pulse").localScale.x, Place("elastic").localScale.x, Place("tilt").eulerAngles.z });
		}
		// The arrow peaks at 0.2 and ends under 0.01, the pulse peaks at 1.06, the elastic hits
		// 1.1 and overshoots it, and the tilt starts at 5 degrees and ends below -10.
		Assert.Equal(0.2f, trace.Max(t => t[0]));
		Assert.True(trace.Last()[0] < 0.01f);
		Assert.Equal(1.06f, trace.Max(t => t[1]));
		Assert.Contains(trace, t => Math.Abs(t[2] - 1.1f) < 0.001f);
		Assert.True(trace.Max(t => t[2]) > 1.1f);
		Assert.Equal(5f, trace[0][3]);
		Assert.True(trace.Last()[3] < -10f);
		// By about 5.4 s the wheel has stopped: one more second leaves its angle unchanged,
		// between -760 and -740.
		Run("wait 4.5");
		var stopped = Place("wheel").eulerAngles.z;
		Run("wait 1");
		Assert.Equal(stopped, Place("wheel").eulerAngles.z);
		Assert.InRange(stopped, -760f, -740f);
		// addscript moves nothing; its object stays at the origin.
		Assert.Equal(Vector3.zero, Place("empty").position);
	}
}
