/*
 * Plays the game through Play, feeding it command lines of the kinds Game.Run reads, then checks
 * objects found by name, saved PlayerPrefs keys, static flags and the text the commands print.
 * Each wait is a count of 1/60 s frames, so a pair such as 3.9 then 0.2 brackets a delay from both
 * sides and pins it near 4 s. Level tests start from Play.Level and rely on the objects the
 * GamePlay builder in Scenes makes.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GamePlayTests
{
    /// <summary>
    /// Builds one enter command or a numbered run of them: Enter("pickup", 24) sends enter pickup1
    /// through enter pickup24. The trigger string may carry a tag, as in "pickup1 Untagged".
    /// </summary>
    static string Enter(string trigger, int times = 1)
    {
        return Play.Do(Enumerable.Range(1, times).Select(i => "enter " + trigger + (times > 1 ? i.ToString() : "")).ToArray());
    }

    static float Weight(int x, int y, int layer)
    {
        return Play.Find("Terrain").GetComponent<Terrain>().terrainData.alphamaps[y, x, layer];
    }

    [Theory]
    [InlineData(1, "player2", 63.15f, 90f, "hall")]
    [InlineData(2, "player3", 71.98f, 90f, "sandbox")]
    [InlineData(3, "player1", 56.43f, 90f, "level3")]
    [InlineData(4, "player2", 81.51f, 0f, "Planter")]
    [InlineData(5, "player1", 71.88f, 138f, "sprayNozal")]
    [InlineData(6, "player5", 51.10f, 90f, "troly")]
    [InlineData(7, "player3", 200.81f, 90f, "level7")]
    [InlineData(8, "player4", 494.7f, 0f, "level8")]
    [InlineData(9, "player3", 482.10f, 270f, "wheatOn")]
    [InlineData(10, "player3", 210.30f, 130f, "finalWheat")]
    public void EachLevelShowsOnlyItsVehicleAndTasksAndOkHandsItControl(int level, string player, float x, float yaw, string task)
    {
        Play.Level(level);
        // Exactly one of the five vehicles is shown: the one the level uses.
        for (int i = 1; i <= 5; i++) Assert.Equal("player" + i == player, Play.Shown("player" + i));
        Assert.Equal(x, Play.Find(player).transform.position.x, 2);
        Assert.Equal(yaw, Play.Find(player).transform.rotation.eulerAngles.y, 2);
        Assert.True(Play.Shown(task));
        Assert.True(Play.Shown("t" + level));
        Assert.False(Play.Shown("rccButtons"));
        // The stub controller prints buttons when neither steering setting is on.
        Assert.Contains(player + " takes control: buttons", Play.Do("click ok"));
        Assert.True(Play.Shown("rccButtons"));
        Assert.True(Play.Shown("l" + level));
        Assert.False(Play.Shown("t" + level));
        Assert.False(Play.Shown("p" + level));
    }

    [Theory]
    [InlineData("Tilt", "tilt")]
    [InlineData("Steering", "steering wheel")]
    public void TheSavedControlChoiceSteersTheVehicle(string button, string control)
    {
        string run = Play.Start("wait 6", "click next", "click " + button, "click level8", "wait 4", "click ok");
        Assert.Contains("player4 takes control: " + control, run);
    }

    [Fact]
    public void TwentyFivePlayerPickupsCompleteAPowerLevel()
    {
        Play.Level(1);
        Play.Do("click ok", "enter pickup1", "click pause", "click level", "click level8", "wait 4", "click ok");
        // Each pickup adds 4, as the 98 to 102 test below shows, so 24 give 96 and pickupB1 makes
        // exactly 100; the pickup1 taken in level 1 does not count here.
        Enter("pickup", 24);
        Assert.Equal("96", Play.Find("power").GetComponent<Text>().text);
        // The bar fills as the count over 100, so 96 gives 0.96.
        Assert.Equal(0.96f, Play.Find("Power_Image").GetComponent<Image>().fillAmount, 3);
        Assert.Null(Play.Find("pickup24"));
        Enter("pickupB1");
        // The level is saved as soon as power reaches 100, well before the panel appears.
        Assert.Equal(8, PlayerPrefs.GetInt("lvl8"));
        // No panel after 3.9 s and a panel 0.2 s later put the completion delay near 4 s; the
        // power text then resets to 0.
        Assert.DoesNotContain("levelcomplete", Play.Do("wait 3.9"));
        Assert.False(Play.Shown("completePanel"));
        Assert.Contains("ad: ShowLevelPauseCompleteQuitAds levelcomplete", Play.Do("wait 0.2"));
        Assert.True(Play.Shown("completePanel"));
        Assert.Equal("0", Play.Find("power").GetComponent<Text>().text);
    }

    [Fact]
    public void PowerRules_OnlyThePlayerPicksUpAndOnlyExactly100Completes()
    {
        Play.Level(1);
        Enter("pickup1 Untagged");
        Assert.Equal(0, GamePlay.powerCount);
        Assert.NotNull(Play.Find("pickup1"));
        // 98 plus one pickup of 4 gives 102, which jumps past 100, so the level neither completes
        // nor saves.
        GamePlay.powerCount = 98;
        Enter("pickup1");
        Play.Do("wait 5");
        Assert.Equal(102, GamePlay.powerCount);
        Assert.False(Play.Shown("completePanel"));
        Assert.Equal(0, PlayerPrefs.GetInt("lvl1"));
    }

    [Theory]
    [InlineData(2, "sandRemove", "sandCam")]
    [InlineData(6, "sandRemove", "sandCam1")]
    [InlineData(7, "pickAndDropHelpers1", "workerCam")]
    [InlineData(9, "wheatDrop", "storeWheatCam")]
    [InlineData(10, "dropCity", "citywheatCam")]
    public void ThePlayerAtTheDropCompletesADeliveryLevel(int level, string drop, string camera)
    {
        Play.Level(level);
        // The level is saved within 1.9 s, the drop camera appears between 1.9 and 2.1 s, and the
        // panel replaces it by 4.1 s.
        Play.Do("click ok", "enter " + drop, "wait 1.9");
        Assert.Equal(level, PlayerPrefs.GetInt("lvl" + level));
        Assert.False(Play.Shown(camera));
        Play.Do("wait 0.2");
        Assert.True(Play.Shown(camera));
        Assert.False(Play.Shown("completePanel"));
        Play.Do("wait 2");
        Assert.True(Play.Shown("completePanel"));
        Assert.False(Play.Shown(camera));
    }

    [Fact]
    public void TheTowedCarInsideAllFourBayCornersCompletesLevel3()
    {
        Play.Level(3);
        // Attaching swaps car1 for car2 between 2.9 and 3.1 s and moves and turns player1.
        Play.Do("click ok", "enter carAttach", "wait 2.9");
        Assert.True(Play.Shown("car1"));
        Play.Do("wait 0.2");
        Assert.False(Play.Shown("car1"));
        Assert.True(Play.Shown("car2"));
        Assert.True(Play.Shown("linkcarAttach"));
        Assert.True(Play.Shown("arrow3"));
        Assert.Equal(381.96f, Play.Find("player1").transform.position.x, 2);
        Assert.Equal(270f, Play.Find("player1").transform.rotation.eulerAngles.y, 2);
        // car2 is tagged damageCar, so these touches come from the towed car; park2 is left before
        // park4 is entered, so the four are never held together and nothing is saved.
        Play.Do("enter park1 damageCar", "enter park2 damageCar", "enter park3 damageCar", "exit park2 damageCar", "enter park4 damageCar");
        Assert.Equal(0, PlayerPrefs.GetInt("lvl3"));
        // Entering park2 again completes the set, and the panel follows after about 4 s.
        Play.Do("enter park2 damageCar", "wait 4.1");
        Assert.Equal(3, PlayerPrefs.GetInt("lvl3"));
        Assert.True(Play.Shown("completePanel"));
    }

    [Fact]
    public void HittingTheWaterFailsTheLevelOnce()
    {
        Play.Level(6);
        Play.Do("click ok");
        // "hit water" sends OnCollisionEnter to the active Player, naming water, which fails the
        // level; replay reloads GamePlay at level 6 again.
        Assert.Contains("ad: ShowLevelPauseCompleteQuitAds levelFailed", Play.Do("hit water"));
        Assert.True(Play.Shown("failedPainel"));
        Assert.False(Play.Shown("rccButtons"));
        Assert.Contains("scene 4 GamePlay", Play.Do("click replay", "wait 1"));
        Assert.False(Play.Shown("failedPainel"));
        Assert.True(Play.Shown("player5"));
    }

    [Fact]
    public void ACompletedLevelDoesNotAlsoFail()
    {
        Play.Level(2);
        Play.Do("click ok", "enter sandRemove");
        Assert.DoesNotContain("levelFailed", Play.Do("hit water", "wait 5"));
        Assert.False(Play.Shown("failedPainel"));
        Assert.True(Play.Shown("completePanel"));
    }

    [Fact]
    public void PauseStopsTheVehicleAndTimeAndResumeUndoesIt()
    {
        Play.Level(7);
        Play.Do("click ok", "enter pickAndDropHelpers1");
        Assert.Contains("ad: ShowLevelPauseCompleteQuitAds Pause", Play.Do("click pause"));
        Assert.False(Play.Find("player3").GetComponent<RCC_CarControllerV3>().enabled);
        Assert.True(Play.Shown("pausePanel"));
        // While paused, 10 s of frames bring no completion, and resume restores timeScale 1, after
        // which the delay runs out within 4 s.
        Play.Do("wait 10");
        Assert.False(Play.Shown("completePanel"));
        Play.Do("click resume");
        Assert.True(Play.Find("player3").GetComponent<RCC_CarControllerV3>().enabled);
        Assert.False(Play.Shown("pausePanel"));
        Assert.Equal(1f, Time.timeScale);
        Play.Do("wait 4");
        Assert.True(Play.Shown("completePanel"));
    }

    [Fact]
    public void CameraCyclesAndTheRccCameraIsHeldWhileCamera1IsActive()
    {
        Play.Level(1);
        var rcc = Play.Find("camera1").GetComponent<RCC_Camera>();
        rcc.height = 3;
        // A tenth of a second is enough for camera1's scripts to put height back to 15 and
        // distance to 10.
        Play.Do("wait 0.1");
        Assert.Equal(15f, rcc.height);
        Assert.Equal(10f, rcc.distance);
        Play.Do("click Camera");
        Assert.True(Play.Shown("camera2"));
        rcc.height = 3;
        Play.Do("click Camera");
        Assert.True(Play.Shown("camera3"));
        Assert.False(Play.Shown("camera1"));
        // With camera3 active the RCC camera is left alone, so the 3 set above stays; back on
        // camera1 the height returns to 15.
        Assert.Equal(3f, rcc.height);
        Play.Do("click Camera");
        Assert.True(Play.Shown("camera1"));
        Assert.False(Play.Shown("camera3"));
        Assert.Equal(15f, rcc.height);
    }

    [Fact]
    public void AfterALevelReplayNextLevelHomeAndRate()
    {
        Play.Level(2);
        Play.Do("click ok", "enter sandRemove", "wait 4.1");
        Assert.Contains("scene 4 GamePlay", Play.Do("click replay"));
        Assert.True(Play.Shown("player3"));
        Assert.True(Play.Shown("sandbox"));
        Assert.Contains("url https://play.google.com/store/apps/details?id=com.example.farmtractorgame", Play.Do("click rate"));
        // Next from level 2's panel opens level selection with level 3 unlocked and level 4 still
        // locked.
        Assert.Contains("scene 3 LevelSelection", Play.Do("click next", "wait 0.1"));
        Assert.False(Play.Shown("lvl3_Lock"));
        Assert.True(Play.Shown("lvl4_Lock"));
        Assert.Contains("scene 3 LevelSelection", Play.Do("click level2", "wait 4.1", "click level"));
        Assert.Contains("scene 0 Loading", Play.Do("click level2", "wait 4.1", "click home"));
        // Scene 0 makes a second AdsManager, which destroys itself in Awake, so only the kept one
        // survives.
        Assert.Single(PlayerLoop.objects, o => o.GetComponent<AdsManager>() != null);
        Assert.Contains("scene 1 MainMenu", Play.Do("wait 6.1"));
    }

    [Fact]
    public void HallPaintsUnderItEveryHalfSecondFromUpToDown()
    {
        Play.Level(1);
        Play.Do("click ok", "click up");
        Assert.True(GamePlay.checkBackPlug);
        // 0.55 s is 33 frames and prints the single line "1"; the hall paints cells (1,1) and
        // (2,2) of layer 3 but leaves (0,0).
        Assert.Equal("1\n", Play.Do("wait 0.55").Replace("\r", ""));
        Assert.Equal(3f, Weight(1, 1, 3));
        Assert.Equal(0f, Weight(0, 0, 0));
        Assert.Equal(3f, Weight(2, 2, 3));
        Assert.Equal("1\n", Play.Do("wait 0.5").Replace("\r", ""));
        Play.Do("click down");
        Assert.False(GamePlay.checkBackPlug);
        Play.Do("wait 0.5");
        // Half a second after down the painting has stopped, so 2 s more print nothing.
        Assert.Equal("", Play.Do("wait 2"));
        Play.Do("click frontUp", "click backUp");
        Assert.True(GamePlay.checkFrontPlug && GamePlay.checkBackPlug);
        Play.Do("click frontDown", "click backDown");
        Assert.False(GamePlay.checkFrontPlug || GamePlay.checkBackPlug);
    }

    [Fact]
    public void TheBackPloughEngagesPastMinus8AndPaints()
    {
        Play.Level(4);
        // After 0.3 s the arm has not yet engaged; by 1.8 s it has, the vehicle is no longer
        // kinematic and the cell under the Planter is painted.
        Play.Do("click ok", "click BlaitUp", "wait 0.3");
        Assert.False(GamePlay.checkBackPlug);
        Assert.True(Play.Find("player2").GetComponent<Rigidbody>().isKinematic);
        Play.Do("wait 1.5");
        Assert.True(GamePlay.checkBackPlug);
        Assert.False(Play.Find("player2").GetComponent<Rigidbody>().isKinematic);
        Assert.Equal(3f, Weight(2, 11, 3));
        // localEulerAngles reads negative angles wrapped into 0 to 360, so 345 to 352 means -15 to
        // -8: past the engage point and not beyond minArmAngle.
        Assert.InRange(Play.Find("Planter").transform.localEulerAngles.z, 345f, 352f);
        Play.Do("click BlaitDown", "wait 1");
        Assert.False(GamePlay.checkBackPlug);
        Assert.False(ChangeTextureBack.Instance.Plug_Chk);
        // 352 to 360 means -8 to 0, so the arm has risen back past -8 and the plough has let go.
        Assert.InRange(Play.Find("Planter").transform.localEulerAngles.z, 352f, 360f);
    }

    [Fact]
    public void OnlyThePlayerOpensTheDoor()
    {
        Play.Level(3);
        var animator = Play.Find("Door").GetComponent<Animator>();
        Play.Do("enter OPenDoor Untagged");
        Assert.False(animator.enabled);
        Play.Do("enter OPenDoor");
        Assert.True(animator.enabled);
    }

    [Fact]
    public void ThePlanterPaintsUnderItEachFrameFrom4Seconds()
    {
        Play.Level(4);
        // Nothing paints for 3.9 s; by 4.1 s cell (2,11) has gone from layer 0 to layer 2.
        Assert.DoesNotContain("paint", Play.Do("wait 3.9"));
        Assert.Equal(1f, Weight(2, 11, 0));
        Play.Do("wait 0.2");
        Assert.Equal(0f, Weight(2, 11, 0));
        Assert.Equal(2f, Weight(2, 11, 2));
        // 0.5 s is 30 frames, and one paint line is printed per frame.
        Assert.Equal(30, Play.Do("wait 0.5").Split('\n').Count(line => line.Trim() == "paint"));
    }
}
