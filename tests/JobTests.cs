/*
 * Plays the game's puzzles end to end: New builds a Host from saved-preference key and value
 * pairs, and the tests read the same keys back. Do runs steps such as press, tap, item, slide,
 * hide and wait. Assertions read scene objects, the PlayerPrefs that the game writes, console
 * lines caught by Printed, and the active scene's name. Waits move game time on so that tweens,
 * which step 1/60 s a frame, can come to rest before positions and angles are read. Most tests
 * seed their puzzle's starting flags or items instead of playing the earlier puzzles.
 */
using System.Collections;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Play;

/// <summary>One test a job of ../shared/JOBS.md, played through the example's scene.</summary>
public class JobTests
{
	[Fact]
	public void StartRestoresTheSavedGame()
	{
		Host host = null;
		// Printed wraps the whole start, so it catches the interstitial request made while the
		// scene starts.
		string printed = Printed(() => host = New("getBishop", 1, "setBishop", 1, "openTopDoor", 1, "item0", "Clover"));
		GameSystem game = host.scene.game;
		Assert.Contains("interstitial requested", printed);
		// The start view is at z -4.5, and later tests use that z to mean the camera is not zoomed
		// in.
		Assert.Equal("(16.50, 1.75, -4.50)", host.scene.mainCamera.transform.position.ToString());
		Assert.False(game.getBishop.activeSelf);
		Assert.True(game.BoardBishop.activeSelf);
		Assert.Equal("Clover", PlayerPrefs.GetString("item0"));
		Assert.True(host.scene.itemList.itemListItems[2].activeSelf);
		// The top door turns over time, so a second of game time passes before its angle is read.
		host.Do("wait 1");
		Near(270, game.CabinetTopDoor00.transform.localEulerAngles.z);
	}

	[Fact]
	public void TurningWrapsThroughTheFourRooms()
	{
		// turnL from the start view moves the camera to x 26.6, and turnR brings it back to the
		// starting 16.5.
		Host host = New().Do("press turnL");
		Near(26.6f, host.scene.mainCamera.transform.position.x);
		host.Do("press turnR");
		Near(16.5f, host.scene.mainCamera.transform.position.x);
	}

	[Fact]
	public void ZoomGoesInTwoLevelsAndBackOut()
	{
		// Zoom depth shows in the camera's z: -4.5 is the room view, -1.09 the clock, and -0.15
		// one level closer. Each zoomD steps back one level, and the turn buttons show only while
		// the zoom-out button is hidden.
		Host host = New().Do("press turnR", "tap Clock");
		ButtonObject buttons = host.scene.buttons;
		Near(-1.09f, host.scene.mainCamera.transform.position.z);
		Assert.True(buttons.zoomDBtn.activeSelf);
		Assert.False(buttons.turnLBtn.activeSelf);
		host.Do("tap Clock");
		Near(-0.15f, host.scene.mainCamera.transform.position.z);
		host.Do("press zoomD");
		Near(-1.09f, host.scene.mainCamera.transform.position.z);
		host.Do("press zoomD");
		Near(-4.5f, host.scene.mainCamera.transform.position.z);
		Assert.True(buttons.turnLBtn.activeSelf);
		Assert.False(buttons.zoomDBtn.activeSelf);
		// The chess floor tilts the camera down to about 45 degrees instead of moving it in z, and
		// a single zoomD still returns to the room view.
		host.Do("tap ChessFloor");
		Near(45.31f, host.scene.mainCamera.transform.eulerAngles.x);
		Assert.True(buttons.zoomDBtn.activeSelf);
		host.Do("press zoomD");
		Near(-4.5f, host.scene.mainCamera.transform.position.z);
	}

	[Fact]
	public void ItemsSelectOpenAndComeBackInTheirSlots()
	{
		// A first item press only selects the Clover, and a second opens its panel. The shadow
		// projector then targets the open panel's transform.
		Host host = New("item0", "Bishop", "item1", "Clover").Do("item Clover");
		Assert.Equal("Clover", host.scene.itemList.getSelectItem());
		Assert.False(host.scene.itemCanvas.isVisible);
		host.Do("item Clover");
		Assert.True(host.scene.itemCanvas.panelItems[2].activeSelf);
		Assert.Same(host.scene.itemCanvas.panelItems[2].transform, host.scene.itemCanvas.shadowManager.GetComponent<DynamicShadowProjector.DrawTargetObject>().target);
		host.Do("press closeBtn", "press Item_Panel1");
		Assert.True(host.scene.itemCanvas.panelItems[0].activeSelf);
		Assert.Equal("チェスの駒だ。Bishopだ。", host.scene.itemCanvas.Text.GetComponent<Text>().text);

		// itemListItems is indexed by item kind, as panelItems is (2 for Clover, 0 for Bishop). So
		// this checks that with item0 to item4 full, the Bishop taken from the drawer does not
		// join the list and Knife00 stays in item4.
		host = New("item0", "Clover", "item1", "Diamond", "item2", "Pipe", "item3", "Queen", "item4", "Knife00")
			.Do("press turnR", "tap CabinetDrawer00", "tap CabinetDrawer00", "wait 1", "tap Bishop");
		Assert.False(host.scene.itemList.itemListItems[0].activeSelf);
		Assert.Equal("Knife00", PlayerPrefs.GetString("item4"));
	}

	[Fact]
	public void ThePipeGivesTheKeyPartThatMakesTheCloverKey()
	{
		Host host = New("item0", "Clover", "item1", "Pipe").Do("2 item Pipe", "tap Pipe", "tap PartsKey");
		Assert.Equal("PartsKey", PlayerPrefs.GetString("item1"));
		// HintCt is the saved puzzle step. Each test checks the step its puzzle sets, from 2 for
		// the knife up to 17 at the door.
		Assert.Equal(8, PlayerPrefs.GetInt("HintCt"));
		host.Do("item Clover", "tap PartsKey");
		Assert.Equal("CloverKey", PlayerPrefs.GetString("item0"));
		// GetString gives "" for a missing key as well, so this holds whether the slot was cleared
		// or deleted.
		Assert.Equal("", PlayerPrefs.GetString("item1"));
		Assert.True(host.scene.itemCanvas.panelItems[6].activeSelf);
	}

	[Fact]
	public void ChessLayoutOneOpensThePaintingAndGivesTheKnife()
	{
		// Layout one puts the pawn, rook, knight and bishop on plates 04, 07, 02 and 06. The 3.1 s
		// wait lets the painting finish turning to 90 degrees.
		Host host = New("item0", "Bishop").Do("press turnL", "tap ChessBoard", "item Bishop", "tap ChessBoard",
			"tap Pawn", "tap ChessPlate04", "tap Rook", "tap ChessPlate07", "tap Knight", "tap ChessPlate02", "tap Bishop", "tap ChessPlate06", "wait 3.1");
		Near(90, host.scene.game.ChessPaintings.transform.localEulerAngles.y);
		host.Do("tap ChessPaintings", "tap Knife00");
		Assert.Equal("Knife00", PlayerPrefs.GetString("item0"));
		Assert.Equal(2, PlayerPrefs.GetInt("HintCt"));
	}

	[Fact]
	public void CutleryInOrderOpensTheUpperCabinet()
	{
		// By the tapped names the order is spoon, fork, spoon, knife, fork, knife, spoon, fork.
		// Afterwards both top doors rest open, at 270 and 90.
		Host host = New("item0", "Knife00").Do("press turnR", "tap CutleryPlate", "item Knife00", "tap CutleryPlate",
			"tap Spoon00", "tap Fork01", "tap Spoon01", "tap Knife00", "tap Fork00", "tap Knife01", "tap Spoon01", "tap Fork00", "wait 3.1");
		Assert.True(Flag("openTopDoor"));
		Near(270, host.scene.game.CabinetTopDoor00.transform.localEulerAngles.z);
		Near(90, host.scene.game.CabinetTopDoor01.transform.localEulerAngles.z);
	}

	[Fact]
	public void DishesOpenTheGlassCoverAndGiveInputBackAfterIt()
	{
		// Seeding openTopDoor skips the cutlery puzzle.
		Host host = New("openTopDoor", 1).Do("press turnR", "tap CabinetTopDoor00",
			"3 tap Dish00", "2 tap Dish01", "tap Dish02", "3 tap Dish03", "tap Dish05", "wait 2.4", "tap GlassCase");
		Transform cover = host.scene.game.GlassCaseCover.transform;
		// Just after the tap the cover is still turning and the camera stays at the room view. 0.7
		// s later the cover rests at 250 and the camera has zoomed to -0.88.
		Assert.InRange(cover.localEulerAngles.y, 260f, 355f);
		Near(-4.5f, host.scene.mainCamera.transform.position.z);
		host.Do("wait 0.7");
		Near(250, cover.localEulerAngles.y);
		Near(-0.88f, host.scene.mainCamera.transform.position.z);
	}

	[Fact]
	public void GlassCaseButtonsFreeThePendants()
	{
		// Seeding openGlassCover starts at the buttons, and the freed Clover lands in item0 with
		// HintCt 5.
		Host host = New("openGlassCover", 1).Do("2 press turnR", "tap GlassCase",
			"4 tap GlassCaseButton00", "tap GlassCaseButton01", "3 tap GlassCaseButton02", "5 tap GlassCaseButton03", "tap Clover");
		Assert.Equal("Clover", PlayerPrefs.GetString("item0"));
		Assert.Equal(5, PlayerPrefs.GetInt("HintCt"));
	}

	[Fact]
	public void TheDiamondAndTheButtonsOpenTheMusicBox()
	{
		Host host = New("item0", "Diamond").Do("press turnL", "tap MusicBox", "item Diamond", "tap MusicBox");
		Assert.True(host.scene.game.MusicBoxButton00.activeSelf);
		// After the 2 s wait the music box cover rests at 90 on x, and the Pipe inside goes to
		// item0.
		host.Do("tap MusicBoxButton01", "2 tap MusicBoxButton02", "tap MusicBoxButton03", "wait 2", "tap Pipe");
		Near(90, host.scene.game.MusicBoxCover.transform.localEulerAngles.x);
		Assert.Equal("Pipe", PlayerPrefs.GetString("item0"));
		Assert.Equal(7, PlayerPrefs.GetInt("HintCt"));
	}

	[Fact]
	public void LowerCabinetDrawerHoldsTheBishopAndTheCloverKeyOpensIt()
	{
		// The open drawer sits at y 1.57 after its one-second slide, and it is back at 0.549 once
		// closed. The CloverKey on the key plate then hides the plate, sets isOpenCabinetBottom
		// and leaves the Bishop in item1.
		Host host = New("item0", "CloverKey").Do("press turnR", "tap CabinetDrawer00", "tap CabinetDrawer00", "wait 1");
		Near(1.57f, host.scene.game.CabinetDrawer00.transform.position.y);
		host.Do("tap Bishop", "tap CabinetDrawer00", "wait 1");
		Near(0.549f, host.scene.game.CabinetDrawer00.transform.position.y);
		host.Do("item CloverKey", "tap CabinetKeyPlate");
		Assert.Equal("Bishop", PlayerPrefs.GetString("item1"));
		Assert.True(Flag("isOpenCabinetBottom"));
		Assert.False(host.scene.game.CabinetKeyPlate.activeSelf);
		Assert.Equal(9, PlayerPrefs.GetInt("HintCt"));
	}

	[Fact]
	public void StatuesInOrderSlideTheBookshelf()
	{
		// Each statue takes its own number of taps in its own view, with zoomD and turns moving
		// between them. After 4.5 s the bookshelf rests at x 26.851, and WallCube03 then zooms in
		// to z 1.48.
		Host host = New("isOpenCabinetBottom", 1).Do("press turnR", "tap CabinetDrawer00", "3 tap YellowStatue", "press zoomD",
			"press turnR", "tap GreenStatue", "tap GreenStatue", "press zoomD", "2 press turnL", "tap RedStatue", "2 tap RedStatue", "press zoomD",
			"press turnL", "tap BlueStatue", "tap BlueStatue", "wait 4.5");
		Near(26.851f, host.scene.game.Bookshelf.transform.position.x);
		Assert.Equal(10, PlayerPrefs.GetInt("HintCt"));
		host.Do("tap WallCube03");
		Near(1.48f, host.scene.mainCamera.transform.position.z);
	}

	[Fact]
	public void TheScrewAndTheHandsShowTheTrunkKey()
	{
		// instance_35 is the object that takes the screw, and setScrew01 showing confirms the
		// screw was placed.
		Host host = New("item0", "Screw01").Do("press turnR", "2 tap Clock", "item Screw01", "tap instance_35",
			"6 tap Screw00", "3 tap Screw01", "tap TrunkKey");
		Assert.True(host.scene.game.setScrew01.activeSelf);
		Assert.Equal("TrunkKey", PlayerPrefs.GetString("item0"));
		Assert.Equal(13, PlayerPrefs.GetInt("HintCt"));
	}

	[Fact]
	public void TheTrunkCodeOpensTheGramophoneCover()
	{
		// Seeding isOpenShelf lets WallCube03 reach the trunk. The two waits cover the trunk
		// opening and then the gramophone cover and trunk lid turning.
		Host host = New("item0", "TrunkKey", "isOpenShelf", 1).Do("press turnL", "tap WallCube03", "tap Trunk", "item TrunkKey", "tap Trunk", "wait 2",
			"tap TrunkButton03", "tap TrunkButton02", "tap TrunkButton03", "tap TrunkButton02", "tap TrunkButton01", "2 tap TrunkButton00", "tap TrunkButton02", "wait 3.5");
		Near(90, host.scene.game.GramophoneCover.transform.localEulerAngles.z);
		Near(270, host.scene.game.TrunkCover.transform.localEulerAngles.z);
		Near(2.48f, host.scene.mainCamera.transform.position.z);
		Assert.Equal(14, PlayerPrefs.GetInt("HintCt"));
	}

	[Fact]
	public void ThePhoneDialDropsTheKing()
	{
		// After the dial counts and the wait, the king has dropped to y 0.453. RedStatue is tapped
		// before the King is taken.
		Host host = New("openGramophoneCover", 1).Do("tap Gramophone", "tap GramophoneCover",
			"5 tap PhoneButton00", "3 tap PhoneButton01", "7 tap PhoneButton02", "10 tap PhoneButton03", "9 tap PhoneButton04", "wait 3.5");
		Near(0.453f, host.scene.game.getKingObj.transform.position.y);
		host.Do("tap RedStatue", "tap King");
		Assert.Equal("King", PlayerPrefs.GetString("item0"));
		Assert.Equal(15, PlayerPrefs.GetInt("HintCt"));
	}

	[Fact]
	public void TheQueenIsTakenFromTheHiddenRoom()
	{
		New("isOpenShelf", 1).Do("press turnL", "tap WallCube03", "tap Queen", "tap Queen");
		Assert.Equal("Queen", PlayerPrefs.GetString("item0"));
		Assert.True(Flag("getQueen"));
	}

	[Fact]
	public void TheDoorKeyOpensTheDoorToTheCredits()
	{
		// The scene change lags the door: the game is still in GameScene 1.1 s after the door, and
		// in CreditScene 2 s later.
		Host host = New("item0", "GoldKing").Do("2 item GoldKing", "tap GoldKing", "press closeBtn", "tap Door", "item GoldKing", "tap Door", "wait 1.1");
		Assert.Equal(17, PlayerPrefs.GetInt("HintCt"));
		Assert.True(Flag("HappyEnd"));
		Assert.Equal("GameScene", SceneManager.GetActiveScene().name);
		host.Do("wait 2");
		Assert.Equal("CreditScene", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void SoundVolumeFollowsTheSliderAndIsSaved()
	{
		// GetFloat returns only a stored float, so the seed must be 0.3f. A double would read back
		// as the default 0.
		Host host = New("SEVol", 0.3f);
		AudioSource source = host.scene.sound.GetComponent<AudioSource>();
		Near(0.3f, source.volume);
		// The AudioSource stub prints the clip's name when played, so this line shows that the
		// decision sound played.
		Assert.Contains("sound: decisionAudio", Printed(() => host.Do("slide SESlider 0.8", "press menuVisible")));
		Near(0.8f, source.volume);
		Near(0.8f, PlayerPrefs.GetFloat("SEVol"));
	}

	[Fact]
	public void SliderScriptStartsInTheMiddleAndLogsChanges()
	{
		Host host = New();
		// GameObject.Find returns the first active object named Slider.
		Near(0.5f, GameObject.Find("Slider").GetComponent<Slider>().value);
		Assert.Contains("lever0.3", Printed(() => host.Do("slide Slider 0.3")));
	}

	[Fact]
	public void TapsOnTheRoomWaitWhileTheMenuIsOpen()
	{
		// With the menu open, the tap on the clock leaves the camera at the room view. After the
		// menu is hidden, the same tap zooms in to -1.09.
		Host host = New().Do("press turnR", "press menuVisible", "tap Clock");
		Assert.True(host.scene.buttons.menuCanvas.activeSelf);
		Near(-4.5f, host.scene.mainCamera.transform.position.z);
		host.Do("hide MenuCanvas", "tap Clock");
		Near(-1.09f, host.scene.mainCamera.transform.position.z);
	}

	[Fact]
	public void BackToTitleFadesAndOtherAppsOpenOnlyOnPhones()
	{
		Host host = New();
		Assert.DoesNotContain("open URL", Printed(() => host.Do("press goOtherApp")));
		// Only a phone platform makes goOtherApp reach OpenURL, which prints the address here.
		Application.platform = RuntimePlatform.IPhonePlayer;
		Assert.Contains("open URL: http://apps.example/?page_id=1775", Printed(() => host.Do("press goOtherApp")));
		// The title scene loads between 0.9 s and 1.1 s after the back button is pressed.
		host.Do("press pushTitleBackBtn", "wait 0.9");
		Assert.Equal("GameScene", SceneManager.GetActiveScene().name);
		host.Do("wait 0.2");
		Assert.Equal("TitleScene", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void ReviewOpensTheStorePageOnlyOnPhones()
	{
		Host host = New();
		Assert.DoesNotContain("open URL", Printed(() => host.Do("press goReviewBtn")));
		Application.platform = RuntimePlatform.Android;
		Assert.Contains("open URL: market://details?id=YOUR_ANDROID_APP_ID", Printed(() => host.Do("press goReviewBtn")));
	}

	[Fact]
	public void ShareSendsTheScreenshotWithTextAndLink()
	{
		Host host = New();
		// The share line names the screenshot path under persistentDataPath, where
		// CaptureScreenshot writes a blank image.
		string printed = Printed(() => host.Do("press OnPushShare"));
		string screenshot = Path.Combine(Application.persistentDataPath, "screenShot.png");
		Assert.True(File.Exists(screenshot));
		Assert.Contains("share: シェアする内容 http://google.com/ " + screenshot + " (image written)", printed);
	}

	[Fact]
	public void HintButtonShowsTheHintOfTheSavedStepAfterTheInterstitial()
	{
		Host host = New("HintCt", 3);
		string printed = Printed(() => host.Do("press PushAdsense"));
		// The hint still shows when no interstitial is loaded. HintCt 3 selects the hint about
		// turning the dishes in the open cupboard.
		Assert.Contains("no interstitial loaded", printed);
		Assert.True(host.scene.hintCanvas.activeSelf);
		Assert.Equal("開いた戸棚の中の皿を回してみよう。", host.scene.moviepop.HintText.GetComponent<Text>().text);
		Assert.False(host.scene.moviepop.getMovieEnd());
		// SendMessage passes the ArrayList as the single argument of MovieRewardCallback, with the
		// AdClose status first. After 0.1 s the movie counts as ended.
		host.scene.moviepop.gameObject.SendMessage("MovieRewardCallback", new ArrayList { (int)AdfurikunMovieRewardUtility.ADF_MovieStatus.AdClose, "", "" });
		host.Do("wait 0.1");
		Assert.True(host.scene.moviepop.getMovieEnd());
	}
}
