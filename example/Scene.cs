// The game scene, built in code in place of the engine's scene file: every object the scripts use, on the layers they
// test for, standing where the cameras of GameSystem's setCamera calls see it, with every field that the scripts read filled.
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Holds the references Host needs after Build returns: Run and Press reach the scene's scripts
/// through these fields, and Screen reads the cameras, buttons, item list and canvases from them.
/// </summary>
public class GameScene
{
	public GameSystem game;
	public ButtonObject buttons;
	public ItemListObject itemList;
	public ItemCanvasObject itemCanvas;
	public SoundManager sound;
	public Moviepop moviepop;
	public TitleBackBtnObject titleBack;
	public ReviewBtnObject review;
	public SocialConnector.ShareSystem share;
	public EventSystem eventSystem;
	public Camera mainCamera;
	public Camera itemListCamera;
	public GameObject hintCanvas;

	// Camera poses, as GameSystem's setCamera calls give them.
	static readonly float[] gramophoneView = { 17.03f, 1.63f, -1.6f, 0f, 0f, 0f };
	/// <summary>
	/// Each pose is six numbers: position x, y, z, then Euler angles x, y, z in degrees. View reads
	/// them in that order.
	/// </summary>
	static readonly float[] gramophoneCoverView = { 16.55f, 1.28f, 0.31f, 6.205335f, 30.19515f, 3.599091f };
	static readonly float[] topDoorView = { 19.377f, 2.29f, -0.88f, 357.8083f, 0f, 0f };
	static readonly float[] clockView2 = { 20.73f, 2.323f, -0.15f, 14.29344f, 0f, 0f };
	static readonly float[] musicBoxView = { 27.35f, 1.42f, 0.4f, 49.25772f, 0f, 0f };
	static readonly float[] blueStatueView = { 27.343f, 2.085f, 0.178f, 2.608543f, 0f, 0f };
	static readonly float[] trunkView = { 25.66f, 2.13f, 2.48f, 37.05028f, 0f, 0f };
	static readonly float[] posterView = { 15.077f, 1.95f, 0.026f, 0f, 0f, 0f };
	static readonly float[] chessFloorView = { 20.73f, 2.51f, -1.09f, 45.31399f, 8.960416f, 6.396341f };
	static readonly float[] statuePaintingView = { 7.25f, 2.08f, -0.25f, 355.5947f, 0f, 0f };
	static readonly float[] musicalScoreView = { 8.768f, 2.08f, -0.25f, 355.5947f, 0f, 0f };
	static readonly float[] cutleryBookView = { 7.37f, 2.09f, -0.1f, 50.11605f, 0f, 0f };
	static readonly float[] candleStand00View = { 27.84f, 1.41f, 0.26f, 2.608543f, 0f, 0f };
	static readonly float[] candleStand01View = { 27.84f, 0.9f, 0.24f, 2.608543f, 0f, 0f };
	static readonly float[] swordView = { 27.147f, 2.309f, 1.448f, 354.3783f, 0f, 0f };
	static readonly float[] memoView = { 27.76f, 2.32f, 2.95f, 45.5449f, 0f, 0f };
	static readonly float[] recordView = { 26.68f, 1.65f, 2.58f, 0f, 0f, 0f };

	/// <summary>The point that the camera pose sees at that offset and distance.</summary>
	static Vector3 View(float[] pose, float dx, float dy, float distance)
	{
		// Turns the offset by the pose's rotation and adds it to the pose's position, so the point
		// lies distance ahead along the camera's local z. All of gramophoneView's angles are zero,
		// so View(gramophoneView, -0.1f, -0.35f, 2.4f) is (16.93, 1.28, 0.8).
		return new Vector3(pose[0], pose[1], pose[2]) + Quaternion.Euler(pose[3], pose[4], pose[5]) * new Vector3(dx, dy, distance);
	}

	/// <summary>An object at a world position, with a sphere collider when a radius is given.</summary>
	static GameObject Make(string name, Vector3 position, int layer = 0, float radius = 0, GameObject parent = null, bool active = true)
	{
		GameObject gameObject = new GameObject(name);
		gameObject.layer = layer;
		// The position is set after SetParent, so the given value is the world position the object
		// ends at, whatever its parent's; the Cabinet's own position therefore doesn't shift its
		// drawers.
		if (parent != null) gameObject.transform.SetParent(parent.transform);
		gameObject.transform.position = position;
		// A radius of zero or less adds no collider. Host's Touch then reaches such an object only
		// through GameObject.Find by name, and only after no sphere collider of that name shows on
		// screen.
		if (radius > 0) gameObject.AddComponent<SphereCollider>().radius = radius;
		// Deactivated last, once built. Engine.RunFrame gives no Start or Update to a behaviour
		// whose object isn't active in the hierarchy, so objects made inactive here, and their
		// children, stay idle until something shows them.
		gameObject.SetActive(active);
		return gameObject;
	}

	static GameObject Make(string name, GameObject parent = null, bool active = true)
	{
		// A child gets its parent's position, layer 0 and no collider; without a parent it stands
		// at the origin.
		return Make(name, parent == null ? new Vector3() : parent.transform.position, 0, 0, parent, active);
	}

	static Text Label(string name, GameObject parent)
	{
		return Make(name, parent).AddComponent<Text>();
	}

	static Camera MakeCamera(string name, Vector3 position)
	{
		// The camera has no rotation, so it looks along world +z from its position.
		return Make(name, position).AddComponent<Camera>();
	}

	/// <summary>Fills each public field of that type with a named placeholder.</summary>
	static void Placeholders<T>(object script, System.Func<string, T> make)
	{
		// GetFields with no arguments yields the public fields, static ones included. Only fields
		// whose type is exactly T are filled, so arrays of T are left as they are. Each
		// placeholder gets the field's name, so every AudioClip field of SoundManager gets a clip
		// named after that field.
		foreach (FieldInfo field in script.GetType().GetFields())
		{
			if (field.FieldType == typeof(T)) field.SetValue(script, make(field.Name));
		}
	}

	/// <summary>Loads the game scene: the objects of the scene before are unloaded.</summary>
	public static GameScene Build()
	{
		// Comes first, so the objects made below belong to the loaded scene and only those of the
		// scene before are unloaded.
		SceneManager.LoadScene("GameScene");
		GameScene scene = new GameScene();

		// Services
		scene.eventSystem = Make("EventSystem").AddComponent<EventSystem>();
		GameObject soundObject = Make("SoundManager");
		soundObject.AddComponent<AudioSource>();
		scene.sound = soundObject.AddComponent<SoundManager>();
		Placeholders(scene.sound, name => new AudioClip(name));
		scene.sound.slider = Make("SESlider").AddComponent<Slider>();
		GameObject slider = Make("Slider");
		// The Slider sits on the same object as the SliderScript that points to it. Host's "slide
		// Slider V" and "slide SESlider V" find these two by name and set their value.
		slider.AddComponent<SliderScript>().slider = slider.AddComponent<Slider>();
		// FadeManager and AdMobManager are found by their stubs' Instance properties through
		// FindObjectOfType, so one of each has to exist in the scene.
		Make("FadeManager").AddComponent<FadeManager>();
		Make("AdMobManager").AddComponent<AdMobManager>();
		Make("AdfurikunMovieRewardUtility").AddComponent<AdfurikunMovieRewardUtility>();
		GameObject shadowManager = Make("ShadowManager");
		shadowManager.AddComponent<DynamicShadowProjector.DrawTargetObject>();
		HintManager hintManager = Make("HintManager").AddComponent<HintManager>();

		// Cameras
		scene.mainCamera = MakeCamera("Main Camera", new Vector3());
		// Camera.main looks for this tag, and Host's tap projects through Camera.main whenever the
		// item canvas is not visible.
		scene.mainCamera.gameObject.tag = "MainCamera";
		// The item models below stand at (0, 47.434, 5): five units ahead of this camera and 2.566
		// below it.
		scene.itemListCamera = MakeCamera("itemListCamera", new Vector3(0, 50, 0));
		// The inspection models stand at (11.58, 25.355, -2.07), 0.43 straight ahead of this
		// camera on its centre line. Host's tap uses this camera while the item canvas is visible.
		Camera itemCanvasCamera = MakeCamera("ItemCanvasCamera", new Vector3(11.58f, 25.355f, -2.5f));

		// Canvases and buttons
		GameObject gameCanvas = Make("GameCanvas");
		GameObject turnL = Make("TurnLBtn", gameCanvas);
		GameObject turnR = Make("TurnRBtn", gameCanvas);
		GameObject zoomD = Make("ZoomDBtn", gameCanvas);
		GameObject textBox = Make("TextBox", gameCanvas);
		Text text = Label("Text", textBox);
		GameObject closeButton = Make("CloseButton", gameCanvas);
		// These start inactive. Host's Screen reports the menu or the hint only once menuCanvas or
		// hintCanvas is active.
		GameObject menuCanvas = Make("MenuCanvas", null, false);
		GameObject startCanvas = Make("StartCanvas", null, false);
		GameObject teleScop = Make("TeleScop", null, false);
		scene.hintCanvas = Make("HintCanvas", null, false);
		GameObject hintText = Make("HintText", scene.hintCanvas);
		hintText.AddComponent<Text>();
		// Both sit on the inactive menuCanvas, so the engine runs neither Start nor Update for
		// them until the menu shows. Host's Press still calls their button methods directly.
		scene.titleBack = menuCanvas.AddComponent<TitleBackBtnObject>();
		scene.review = menuCanvas.AddComponent<ReviewBtnObject>();
		scene.share = gameCanvas.AddComponent<SocialConnector.ShareSystem>();
		GameObject moviepopObject = Make("Moviepop");
		scene.moviepop = moviepopObject.AddComponent<Moviepop>();
		scene.moviepop.hintCanvas = scene.hintCanvas;
		scene.moviepop.HintText = hintText;
		scene.moviepop.hintManager = hintManager;

		GameSystem game = scene.game = Make("GameSystem").AddComponent<GameSystem>();
		ButtonObject buttons = scene.buttons = Make("ButtonObject").AddComponent<ButtonObject>();
		buttons.turnLBtn = turnL;
		buttons.turnRBtn = turnR;
		buttons.zoomDBtn = zoomD;
		buttons.mainCamera = scene.mainCamera.gameObject;
		buttons.GameSystem = game;
		buttons.menuCanvas = menuCanvas;
		buttons.TextBox = textBox;

		// Rooms 0 to 3 stand side by side along x, each seen from z -4.5; room 4 lies behind the bookshelf of room 3.
		game.roomObjects = new[] { Make("Room0", new Vector3(16.5f, 0, 0)), Make("Room1", new Vector3(20f, 0, 0)), Make("Room2", new Vector3(8f, 0, 0)), Make("Room3", new Vector3(26.6f, 0, 0)) };
		// Room 4 is kept apart from the four-room roomObjects array.
		game.room04Object = Make("Room4", new Vector3(26.7f, 0, 3f));

		// Room 0: door, gramophone with the phone dial and the King inside, red statue
		game.openDoorObj = Make("Door", new Vector3(15.99f, 1.63f, 0.4f), 8, 0.3f);
		Make("Gramophone", new Vector3(16.95f, 1f, 0.95f), 8, 0.15f);
		game.GramophoneCover = Make("GramophoneCover", View(gramophoneView, -0.1f, -0.35f, 2.4f), 11, 0.08f);
		GameObject[] phone = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			// The buttons run 0.05 apart, from dx -0.1 for PhoneButton00 to 0.1 for PhoneButton04,
			// 0.5 ahead of the tilted gramophoneCoverView pose. The seven Segment children each
			// carry a Renderer but no collider, so a tap lands on the button itself.
			phone[i] = Make("PhoneButton0" + i, View(gramophoneCoverView, -0.1f + 0.05f * i, 0, 0.5f), 12, 0.015f);
			for (int segment = 0; segment < 7; segment++) Make("Segment" + segment, phone[i]).AddComponent<Renderer>();
		}
		game.PhoneButton00 = phone[0];
		game.PhoneButton01 = phone[1];
		game.PhoneButton02 = phone[2];
		game.PhoneButton03 = phone[3];
		game.PhoneButton04 = phone[4];
		game.getKingObj = Make("King", new Vector3(16.85f, 1f, 1f), 10, 0.04f);
		game.RedStatue = Make("RedStatue", new Vector3(17.1f, 0.55f, 1.4f), 8, 0.12f);
		Make("Poster", View(posterView, 0, 0, 1.2f), 8, 0.15f);

		// Room 1: upper cabinet with the dishes, cutlery plate, lower cabinet with drawers, key plate and yellow statue, clock
		game.CabinetTopDoor00 = Make("CabinetTopDoor00", new Vector3(19.25f, 2.3f, 1f), 8, 0.12f);
		game.CabinetTopDoor01 = Make("CabinetTopDoor01", new Vector3(19.5f, 2.3f, 1f), 8, 0.12f);
		GameObject[] dish = new GameObject[6];
		// Dish00 to Dish05 run from dx -0.25 to 0.25 in steps of 0.1, 1.9 ahead of topDoorView.
		for (int i = 0; i < 6; i++) dish[i] = Make("Dish0" + i, View(topDoorView, -0.25f + 0.1f * i, -0.05f, 1.9f), 11, 0.04f);
		game.Dish00 = dish[0];
		game.Dish01 = dish[1];
		game.Dish02 = dish[2];
		game.Dish03 = dish[3];
		game.Dish04 = dish[4];
		game.Dish05 = dish[5];
		Make("CutleryPlate", new Vector3(19.36f, 1.45f, 1.3f), 8, 0.1f);
		GameObject[] cutlery = new GameObject[6];
		string[] cutleryNames = { "Spoon00", "Spoon01", "Fork00", "Fork01", "Knife00", "Knife01" };
		// The cutlery lies along x from 19.11 to 19.61 in steps of 0.1. Only Knife00 (i is 4)
		// starts inactive here; a second Knife00, on layer 10, stands by the chess painting in
		// room 3.
		for (int i = 0; i < 6; i++) cutlery[i] = Make(cutleryNames[i], new Vector3(19.11f + 0.1f * i, 1.500999f, 1.258f), 11, 0.03f, null, i != 4);
		game.Spoon00 = cutlery[0];
		game.Spoon01 = cutlery[1];
		game.Fork00 = cutlery[2];
		game.Fork01 = cutlery[3];
		game.Knife00 = cutlery[4];
		game.Knife01 = cutlery[5];
		GameObject cabinet = Make("Cabinet", new Vector3(0, 0.6f, 0));
		game.CabinetDrawer00 = Make("CabinetDrawer00", new Vector3(19.07f, 0.549f, 0.79f), 8, 0.08f, cabinet);
		game.CabinetDrawer01 = Make("CabinetDrawer01", new Vector3(19.67f, 0.549f, 0.79f), 8, 0.08f, cabinet);
		// Parented to CabinetDrawer00, so it moves with that drawer.
		game.getBishop = Make("Bishop", new Vector3(19.19f, 0.58f, 0.79f), 10, 0.04f, game.CabinetDrawer00);
		game.CabinetBottomDoor00 = Make("CabinetBottomDoor00", new Vector3(19.2f, 0.75f, 0.95f), 8, 0.06f);
		game.CabinetBottomDoor01 = Make("CabinetBottomDoor01", new Vector3(19.52f, 0.75f, 0.95f), 8, 0.06f);
		game.CabinetKeyPlate = Make("CabinetKeyPlate", new Vector3(19.36f, 0.95f, 0.8f), 10, 0.05f);
		game.YellowStatue = Make("YellowStatue", new Vector3(19.36f, 0.75f, 1.2f), 11, 0.08f);
		Make("Clock", new Vector3(20.73f, 2.06f, 0.87f), 8, 0.12f);
		game.HourHand = Make("HourHand", new Vector3(20.73f, 2.06f, 0.86f));
		game.MinuteHand = Make("MinuteHand", new Vector3(20.73f, 2.06f, 0.86f));
		Make("ChessFloor", View(chessFloorView, 0, 0, 3.5f), 8, 0.2f);
		Make("instance_35", View(clockView2, 0.08f, -0.05f, 1f), 10, 0.02f);
		Make("Screw00", View(clockView2, -0.08f, -0.05f, 1f), 12, 0.02f);
		// Starts inactive on the same spot as instance_35.
		game.setScrew01 = Make("Screw01", View(clockView2, 0.08f, -0.05f, 1f), 12, 0.02f, null, false);
		game.TrunkKey = Make("TrunkKey", View(clockView2, 0, -0.15f, 1f), 11, 0.02f, null, false);

		// Room 2: green statue, glass case with its buttons and pendants, the clues on the wall and the table
		Make("StatuePainting", View(statuePaintingView, 0, 0, 1.4f), 8, 0.15f);
		Make("MusicalScore", View(musicalScoreView, 0, 0, 1.4f), 8, 0.15f);
		Make("CutleryBook", View(cutleryBookView, 0, 0, 1f), 8, 0.1f);
		game.GreenStatue = Make("GreenStatue", new Vector3(8.7f, 1.5f, 1.06f), 8, 0.12f);
		Make("GlassCase", new Vector3(7.99f, 1.4f, 1.2f), 8, 0.15f);
		game.GlassCaseCover = Make("GlassCaseCover", new Vector3(7.99f, 1.6f, 0.9f));
		GameObject[] glassButton = new GameObject[4];
		for (int i = 0; i < 4; i++) glassButton[i] = Make("GlassCaseButton0" + i, new Vector3(7.85f + 0.1f * i, 1.65f, 1f), 12, 0.03f);
		// Only buttons 02 and 03 are handed to GameSystem; Host reaches 00 and 01 by name alone.
		game.GlassCaseButton02 = glassButton[2];
		game.GlassCaseButton03 = glassButton[3];
		game.getClover = Make("Clover", new Vector3(7.95f, 1.5f, 1f), 10, 0.03f);
		game.getDiamond = Make("Diamond", new Vector3(8.05f, 1.5f, 1f), 10, 0.03f);

		// Room 3: chess painting with what lies behind it, chess board, the sliding bookshelf with music box and blue statue
		game.ChessPaintings = Make("ChessPaintings", new Vector3(25.81f, 2.05f, 1.2f), 8, 0.2f);
		game.getKnife00 = Make("Knife00", new Vector3(25.75f, 2f, 1.25f), 10, 0.03f);
		// The same inactive object fills both getScrew01 and getScrewObj.
		game.getScrew01 = game.getScrewObj = Make("Screw01", new Vector3(25.81f, 2f, 1.25f), 10, 0.03f, null, false);
		game.getGoldKing = Make("GoldKing", new Vector3(25.87f, 2f, 1.25f), 10, 0.03f, null, false);
		Make("ChessBoard", new Vector3(25.87f, 1.36f, 0.75f), 8, 0.1f);
		GameObject[] square = new GameObject[9];
		// i % 3 - 1 gives the column (-1, 0 or 1) and 1 - i / 3 gives the row (1, 0 or -1). So
		// ChessPlate00 is at (25.77, 1.4, 0.85), ChessPlate04 at the centre (25.87, 1.4, 0.75) and
		// ChessPlate08 at (25.97, 1.4, 0.65).
		for (int i = 0; i < 9; i++) square[i] = Make("ChessPlate0" + i, new Vector3(25.87f + 0.1f * (i % 3 - 1), 1.4f, 0.75f + 0.1f * (1 - i / 3)), 17, 0.04f);
		// The pieces stand where chessNowPos { 5, 6, 0, 1, 0, 3, 4, 0, 2 } puts them, at their resting heights.
		game.BoardKing = Piece("King", square[0], 1.480f, false);
		game.BoardQueen = Piece("Queen", square[1], 1.484f, false);
		game.BoardPawn = Piece("Pawn", square[3], 1.454f, true);
		game.BoardRook = Piece("Rook", square[5], 1.454f, true);
		game.BoardKnight = Piece("Knight", square[6], 1.391f, true);
		game.BoardBishop = Piece("Bishop", square[8], 1.419f, false);
		// The children made below keep their given world positions but move with the Bookshelf
		// whenever it moves.
		game.Bookshelf = Make("Bookshelf", new Vector3(27.54f, 0, 1f));
		Make("MusicBox", View(musicBoxView, 0, 0, 0.9f), 8, 0.08f, game.Bookshelf);
		GameObject[] musicButton = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			// MusicBoxButton00 alone starts inactive. Each button has three InnerButton children,
			// of which only InnerButton00 starts active.
			musicButton[i] = Make("MusicBoxButton0" + i, View(musicBoxView, -0.09f + 0.06f * i, 0.06f, 0.85f), 12, 0.02f, game.Bookshelf, i != 0);
			for (int face = 0; face < 3; face++) Make("InnerButton0" + face, musicButton[i], face == 0);
		}
		game.MusicBoxButton00 = musicButton[0];
		// No radius, so no collider: a tap on MusicBoxCover goes through GameObject.Find.
		game.MusicBoxCover = Make("MusicBoxCover", View(musicBoxView, 0, 0.05f, 0.95f), 0, 0, game.Bookshelf);
		game.getPipe = Make("Pipe", View(musicBoxView, 0, -0.06f, 0.9f), 10, 0.02f, game.Bookshelf);
		game.BlueStatue = Make("BlueStatue", View(blueStatueView, 0, 0, 1f), 8, 0.1f, game.Bookshelf);
		Make("CandleStand00", View(candleStand00View, -0.12f, 0, 0.8f), 8, 0.05f, game.Bookshelf);
		Make("CandleStand01", View(candleStand01View, 0, 0, 0.8f), 8, 0.05f, game.Bookshelf);
		Make("WallCube03", new Vector3(27.95f, 1.4f, 1f), 8, 0.2f);

		// Room 4: trunk with its cover and code buttons, the Queen by the record, sword and memo
		Make("Trunk", new Vector3(25.66f, 0.9f, 4.1f), 8, 0.15f);
		game.TrunkCover = Make("TrunkCover", View(trunkView, 0, 0.45f, 2f), 11, 0.08f);
		// The trunk's code buttons aren't handed to GameSystem; Host taps them by name.
		for (int i = 0; i < 4; i++) Make("TrunkButton0" + i, new Vector3(25.54f + 0.08f * i, 0.644f, 4.446f), 12, 0.025f);
		// getQueen is on layer 8, whereas the King, Bishop, Clover and the other objects filled
		// into get fields are on layer 10.
		game.getQueen = Make("Queen", new Vector3(26.68f, 1.65f, 3.5f), 8, 0.1f);
		Make("Record", View(recordView, 0, -0.2f, 0.92f), 8, 0.08f);
		Make("Sword", View(swordView, 0, 0, 1.5f), 8, 0.1f);
		Make("Memo", View(memoView, 0, 0, 1f), 8, 0.1f);

		// Statue lights and materials
		foreach (FieldInfo field in typeof(GameSystem).GetFields())
		{
			// Every public GameSystem field whose name contains "Shpere" gets its own object,
			// named after the field and carrying a Renderer. SetValue throws ArgumentException if
			// such a field cannot hold a GameObject.
			if (!field.Name.Contains("Shpere")) continue;
			GameObject light = Make(field.Name);
			light.AddComponent<Renderer>();
			field.SetValue(game, light);
		}
		// Runs after the lights and fills only the fields of type Material.
		Placeholders(game, name => new Material(name));

		// Item list: a model per item (layer 9) seen by itemListCamera along the foot of the screen, and a highlight per slot
		ItemListObject itemList = scene.itemList = Make("ItemList").AddComponent<ItemListObject>();
		// Both lists below follow this order, so in each, index 4 is Pipe and index 11 is
		// GoldKing. Several of these names repeat objects in the rooms. Among same-named
		// colliders, Host's Touch picks the nearest one inside the 1280 by 720 screen of the
		// camera it uses. So "item King" reaches the list model, and "tap King" reaches the one
		// the current view shows.
		string[] items = { "Bishop", "Knife00", "Clover", "Diamond", "Pipe", "PartsKey", "CloverKey", "Queen", "Screw01", "TrunkKey", "King", "GoldKing" };
		itemList.itemListItems = new GameObject[items.Length];
		// Every list model stands at the same point, with a 0.25 collider.
		for (int i = 0; i < items.Length; i++) itemList.itemListItems[i] = Make(items[i], new Vector3(0, 47.434f, 5f), 9, 0.25f);
		itemList.itemPanels = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			// ItemLight0 to ItemLight4 run along x from -2 to 2. The Item_Panel1 to Item_Panel5
			// buttons hold no components; Host's press selects one of them before ending a touch.
			itemList.itemPanels[i] = Make("ItemLight" + i, new Vector3(-2f + i, 47.434f, 5f));
			Make("Item_Panel" + (i + 1), gameCanvas);
		}

		// Item inspection: a model per item (layer 16) on the stage that ItemCanvasCamera sees
		ItemCanvasObject itemCanvas = scene.itemCanvas = Make("ItemCanvas").AddComponent<ItemCanvasObject>();
		itemCanvas.panelItems = new GameObject[items.Length];
		// Every inspection model stands at one point ahead of ItemCanvasCamera, on layer 16 with a
		// 0.03 collider.
		for (int i = 0; i < items.Length; i++) itemCanvas.panelItems[i] = Make(items[i], new Vector3(11.58f, 25.355f, -2.07f), 16, 0.03f);
		GameObject pipe = itemCanvas.panelItems[4];
		itemCanvas.Pipe00 = Make("Pipe00", pipe);
		itemCanvas.Pipe01 = Make("Pipe01", pipe);
		// A separate PartsKey, a child of the inspected Pipe at the pipe's own position, is a
		// 0.015 tap target on layer 10.
		Make("PartsKey", pipe.transform.position, 10, 0.015f, pipe);
		GameObject goldKing = itemCanvas.panelItems[11];
		// The GoldKing has two child models, GoldKingModel and DoorKey, in both its inspection
		// version and its list version.
		itemCanvas.goldKing = Make("GoldKingModel", goldKing);
		itemCanvas.doorKey = Make("DoorKey", goldKing);
		itemCanvas.itemListGoldKing = Make("GoldKingModel", itemList.itemListItems[11]);
		itemCanvas.itemListDoorKey = Make("DoorKey", itemList.itemListItems[11]);
		itemCanvas.closeButton = closeButton;
		itemCanvas.turnLBtn = turnL;
		itemCanvas.turnRBtn = turnR;
		itemCanvas.zoomDBtn = zoomD;
		itemCanvas.itemList = itemList.gameObject;
		itemCanvas.ButtonObject = buttons.gameObject;
		itemCanvas.TextBox = textBox;
		itemCanvas.Text = text.gameObject;
		itemCanvas.ItemPanelCamera = itemCanvasCamera;
		itemCanvas.shadowManager = shadowManager;
		itemCanvas.hintManager = hintManager;
		// The item list and the item canvas each hold the other's object.
		itemList.itemCanvas = itemCanvas.gameObject;

		// GameSystem gets the same canvases, text box and hint manager that ButtonObject and
		// ItemCanvasObject hold.
		game.btnObject = buttons;
		game.TextBox = textBox;
		game.Text = text.gameObject;
		game.itemList = itemList.gameObject;
		game.itemCanvas = itemCanvas.gameObject;
		game.gameCanvas = gameCanvas;
		game.menuCanvas = menuCanvas;
		game.startCanvas = startCanvas;
		game.TeleScopObject = teleScop;
		game.hintManager = hintManager;
		return scene;
	}

	static GameObject Piece(string name, GameObject square, float height, bool active)
	{
		// A piece stands over its square's x and z at the given height, on layer 11 with a 0.03
		// collider. For example, the King over ChessPlate00 stands at (25.77, 1.48, 0.85).
		Vector3 at = square.transform.position;
		return Make(name, new Vector3(at.x, height, at.z), 11, 0.03f, null, active);
	}
}
