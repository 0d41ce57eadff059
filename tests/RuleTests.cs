/*
 * Plays scripted sessions against the game's host to check the rules the puzzles depend on: what a
 * restart restores, which taps are ignored, the hidden room, statues, trunk, door, glass case,
 * item details and the rewarded-video callbacks. Each test builds a fresh save with Play.New,
 * drives it with typed commands, then reads scene objects, PlayerPrefs flags or console output.
 */
using System.Collections;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
public class RuleTests
{
	/// <summary>A second start of the game, reading the save file again.</summary>
	static Host Restart()
	{
		// Appending "." names the same directory by a different path string, so the new host reads
		// the save the previous one wrote.
		Application.persistentDataPath = Path.Combine(Application.persistentDataPath, ".");
		return new Host();
	}

	static string Hint(Host host)
	{
		// The text stays on the component after its canvas is hidden, so two calls on one host can
		// be compared.
		host.Do("press PushAdsense", "hide HintCanvas");
		return host.scene.moviepop.HintText.GetComponent<Text>().text;
	}

	[Fact]
	public void ItemsSolvedPuzzlesAndTheHintComeBackAfterARestart()
	{
		// The presses 4, 1, 3, 5 on buttons 00 to 03 are the glass case code; Diamond and Clover
		// then fill slots 0 and 1.
		Host host = New("openTopDoor", 1, "openGlassCover", 1).Do("2 press turnR", "tap GlassCase",
			"4 tap GlassCaseButton00", "tap GlassCaseButton01", "3 tap GlassCaseButton02", "5 tap GlassCaseButton03", "tap Diamond", "tap Clover");
		string hint = Hint(host);
		// One second of frames runs before any transform is read.
		host = Restart().Do("wait 1");
		GameSystem game = host.scene.game;
		Assert.Equal(new[] { "Diamond", "Clover" }, new[] { PlayerPrefs.GetString("item0"), PlayerPrefs.GetString("item1") });
		Near(-2, host.scene.itemList.itemListItems[3].transform.position.x);
		Near(-1, host.scene.itemList.itemListItems[2].transform.position.x);
		Assert.False(game.getClover.activeSelf);
		Near(250, game.GlassCaseCover.transform.localEulerAngles.y);
		Near(270, game.Dish00.transform.localEulerAngles.y);
		Near(270, game.CabinetTopDoor00.transform.localEulerAngles.z);
		Assert.Equal(hint, Hint(host));
		// A fresh save gives a different hint, so the equality above shows the hint came from the
		// save.
		Assert.NotEqual(hint, Hint(New()));
	}

	[Fact]
	public void TapsOnAnEmptySpotOrAnObjectOfAnotherLayerChangeNothing()
	{
		// The start z of -4.5 and the still-active bishop show that no tap moved the camera or
		// picked anything up.
		Host host = New().Do("press turnR", "tap Cabinet", "tap Bishop", "tap YellowStatue", "item Bishop");
		Near(-4.5f, host.scene.mainCamera.transform.position.z);
		Assert.True(host.scene.game.getBishop.activeSelf);
		Assert.Equal("", PlayerPrefs.GetString("item0"));
	}

	[Fact]
	public void TheHiddenRoomOpensOnlyOnceTheShelfHasSlidAndIsLeftStepByStep()
	{
		Host host = New().Do("press turnL", "tap WallCube03");
		Near(-4.5f, host.scene.mainCamera.transform.position.z);
		host = New("isOpenShelf", 1).Do("press turnL", "tap WallCube03");
		Near(105, host.scene.mainCamera.fieldOfView);
		host.Do("tap Queen", "press zoomD");
		// zoomD backs out one level at a time: first to z 1.48 with zoomD still shown, then to the
		// room at -4.5.
		Near(1.48f, host.scene.mainCamera.transform.position.z);
		Assert.True(host.scene.buttons.zoomDBtn.activeSelf);
		host.Do("press zoomD");
		Near(-4.5f, host.scene.mainCamera.transform.position.z);
		Assert.True(host.scene.buttons.turnLBtn.activeSelf);
	}

	[Fact]
	public void AStatueOutOfOrderTurnsAllBackAndBlocksTurnsUntilTheyEnd()
	{
		// Tapping the red statue out of order starts a turn-back, and during it a further tap
		// plays no statue sound.
		Host host = New("isOpenCabinetBottom", 1).Do("press turnR", "tap CabinetDrawer00", "tap YellowStatue", "press zoomD", "press turnL", "tap RedStatue", "tap RedStatue");
		Assert.DoesNotContain("setStatueAudio", Printed(() => host.Do("tap RedStatue")));
		host.Do("wait 1.1");
		Near(0, host.scene.game.YellowStatue.transform.eulerAngles.y);
		Near(0, host.scene.game.RedStatue.transform.eulerAngles.y);
		Assert.Contains("setStatueAudio", Printed(() => host.Do("tap RedStatue")));
	}

	[Fact]
	public void AWrongTrunkCodeLeavesTheGramophoneShutUntilTheViewIsLeft()
	{
		// The TrunkButton01 press made just before this code in the first try makes that entry
		// wrong.
		string[] code = { "tap TrunkButton03", "tap TrunkButton02", "tap TrunkButton03", "tap TrunkButton02", "tap TrunkButton01", "2 tap TrunkButton00", "tap TrunkButton02" };
		Host host = New("isOpenTrunk", 1, "isOpenShelf", 1).Do("press turnL", "tap WallCube03", "tap Trunk", "tap TrunkButton01").Do(code).Do("wait 3.5");
		Assert.False(Flag("openGramophoneCover"));
		Near(0, host.scene.game.GramophoneCover.transform.localEulerAngles.z);
		// Leaving with zoomD and entering again resets the entry, so the same code now opens the
		// cover to 90.
		host.Do("press zoomD", "tap Trunk").Do(code).Do("wait 3.5");
		Near(90, host.scene.game.GramophoneCover.transform.localEulerAngles.z);
	}

	[Fact]
	public void TheDoorStaysShutWithoutTheKeyOutOfTheGoldKingSelected()
	{
		New("item0", "GoldKing").Do("tap Door", "tap Door", "item GoldKing", "tap Door", "wait 1.1");
		Assert.False(Flag("HappyEnd"));
		// Even with both key flags set, HappyEnd stays unset after this sequence.
		New("item0", "GoldKing", "setDoorKey", 1, "isGoldKingKey", 1).Do("tap Door", "item GoldKing", "tap Door", "wait 1.1");
		Assert.False(Flag("HappyEnd"));
	}

	[Fact]
	public void TheCloverTurnsOverAndBackTheDiamondShowsNothing()
	{
		// Selecting an item twice opens its detail panel; each tap on Clover flips it between 0
		// and 180 degrees.
		Host host = New("item0", "Clover", "item1", "Diamond").Do("2 item Clover", "tap Clover");
		Text message = host.scene.itemCanvas.Text.GetComponent<Text>();
		Transform clover = host.scene.itemCanvas.panelItems[2].transform;
		Assert.Equal("裏に何か書いてある。", message.text);
		Near(180, clover.eulerAngles.y);
		host.Do("tap Clover");
		Assert.Equal("クローバーの形をしたペンダントトップだ。", message.text);
		Near(0, clover.eulerAngles.y);
		host.Do("2 item Diamond", "tap Diamond");
		Assert.Equal("裏には何もない。", message.text);
	}

	[Fact]
	public void GlassCaseButtonsPressedTooOftenCountAgainOnlyAfterLeaving()
	{
		string[] presses = { "4 tap GlassCaseButton00", "tap GlassCaseButton01", "3 tap GlassCaseButton02", "5 tap GlassCaseButton03" };
		// The extra press gives button 00 five presses, so the pendant stays unavailable until the
		// case is left and entered again.
		Host host = New("openGlassCover", 1).Do("2 press turnR", "tap GlassCase", "tap GlassCaseButton00").Do(presses);
		Assert.False(Flag("getablePendant"));
		host.Do("press zoomD", "tap GlassCase").Do(presses);
		Assert.True(Flag("getablePendant"));
	}

	[Fact]
	public void RewardedVideoCallbacksShowTheHintOnlyWhenClosedFailedOrNotPrepared()
	{
		Host host = New();
		GameObject moviepop = host.scene.moviepop.gameObject;
		// The first element of the list is the status as an int; FinishedPlaying alone leaves the
		// hint hidden.
		moviepop.SendMessage("MovieRewardCallback", new ArrayList { (int)AdfurikunMovieRewardUtility.ADF_MovieStatus.FinishedPlaying, "", "" });
		Assert.False(host.scene.hintCanvas.activeSelf);
		Assert.DoesNotContain("interstitial", Printed(() => moviepop.SendMessage("MovieRewardCallback", new ArrayList { (int)AdfurikunMovieRewardUtility.ADF_MovieStatus.AdClose, "", "" })));
		Assert.True(host.scene.hintCanvas.activeSelf);
		host.Do("hide HintCanvas");
		Assert.Contains("no interstitial loaded", Printed(() => moviepop.SendMessage("MovieRewardCallback", new ArrayList { (int)AdfurikunMovieRewardUtility.ADF_MovieStatus.FailedPlaying, "", "" })));
		Assert.True(host.scene.hintCanvas.activeSelf);
	}
}
