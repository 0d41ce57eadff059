/*
 * Runs the tap-driven puzzle chain of a room-escape scene. Each left-button release becomes a ray
 * from the main camera, and the current zoom level sends it to searchRoom, searchZoom or
 * searchZoom2. Those methods switch on strStatus (the object the current zoom was opened on) and
 * on PlayerPrefs flags to pick a handler. Handlers filter by layer mask and hit name, consume
 * inventory items through ItemListObject and advance puzzle counters; on a solved state they write
 * a flag, play a sound, tween scene objects and often Invoke a delayed move that leaves the zoom.
 * At Start, loadSaveData reads the same flags back and puts every solved puzzle in its finished
 * pose, while roomNum, the zoom flags and isNotTouch carry camera and input state between all
 * methods.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class GameSystem : MonoBehaviour {

	/// <summary>
	/// Found by name in Start. Every camera move in this class writes to this object's transform,
	/// while rays are built from Camera.main.
	/// </summary>
	private GameObject mainCamera;
	/// <summary>
	/// Read in Update: a non-null currentSelectedGameObject means a UI element took the click, so
	/// no world tap is processed.
	/// </summary>
	private EventSystem eventsystem;
	public GameObject fadeCanvas;
	/// <summary>
	/// Last object hit by a ray. setCamera and setTestCamera read its transform, and changePos and
	/// OnCompleteHandler01 rely on it still holding the tapped object.
	/// </summary>
	private GameObject selectedGameObject;

	/// <summary>
	/// First zoom level, set by setCamera and cleared through setIsZoomUP. isZoomUp2 marks a second
	/// level opened from inside a zoom and is checked before isZoomUp in Update.
	/// </summary>
	private bool isZoomUp;
	private bool isZoomUp2;
	/// <summary>
	/// True while the camera is in the room reached through WallCube03. setBuckZoom uses it
	/// together with isRoom4Zoom to pick which view to return to.
	/// </summary>
	private bool isUnderRoom;
	private bool isRoom4Zoom;

	public ButtonObject btnObject;
	public GameObject TextBox;
	public GameObject Text;
	public GameObject itemList;
	public GameObject itemCanvas;
	public GameObject gameCanvas;

	public Ray ray;
	public Ray rayItem;
	public RaycastHit hit;

	/// <summary>
	/// Camera pose to return to from a second-level zoom. The position is captured from the camera
	/// when the zoom opens, the rotation is a fixed value set by the handler, and setBackZoom2
	/// replays both.
	/// </summary>
	float floatPosX;
	float floatPosY;
	float floatPosZ;
	float floatRotaX;
	float floatRotaY;
	float floatRotaZ;

	private string strBackMessage;

	public GameObject menuCanvas;
	public GameObject startCanvas;
	public HintManager hintManager;
	public GameObject[] roomObjects;
	public GameObject room04Object;
	public GameObject room05Object;
	/// <summary>
	/// Index 0–3 into roomObjects for the current wall view. turnL and turnR wrap it, and several
	/// solved puzzles set it before a scripted move so the camera lands in the right room.
	/// </summary>
	int roomNum;
	private Camera cameraSystem;

	/// <summary>
	/// Room-view height and depth. Only x changes between rooms, taken from roomObjects[roomNum];
	/// camRoom4PosZ and room4FieldOfView give the wider view of the room behind WallCube03.
	/// </summary>
	private float camPosY = 1.75f;
	private float camPosZ = -4.5f;
	private float camRoom4PosZ = 1.48f;
	private float room4FieldOfView = 105f;
	private float DefaltFieldOfView = 60f;
	float floatDefaultRotaX;
	float floatDefaultRotaY;
	float floatDefaultRotaZ;

	private GameObject backGameObj;
	/// <summary>
	/// Name of the object whose zoom is open. searchZoom and searchZoom2 switch on it, and
	/// setBuckZoom clears it to empty.
	/// </summary>
	private string strStatus;

	private bool iTweenMoving = false;

	float[] ScopPosX = new float[4] { 904, 239, -304, -909 };
	public GameObject TeleScopObject;
	public GameObject SkyImage;
	int intScopCt = 0;

	public Material numOnMat;
	public Material numOffMat;

	public GameObject getKingObj;

	public GameObject PhoneButton00;
	public GameObject PhoneButton01;
	public GameObject PhoneButton02;
	public GameObject PhoneButton03;
	public GameObject PhoneButton04;

	/// <summary>
	/// Digit currently shown on each of the five phone panels (0–9). The code is solved when this
	/// array equals intPhoneButtonAnsCt element by element.
	/// </summary>
	int[] intPhoneButtonCt = new int[5];
	int[] intPhoneButtonAnsCt = new int[5] { 5, 3, 7, 0, 9 };

	public GameObject setScrew01;
	public GameObject MinuteHand;
	public GameObject HourHand;
	public GameObject TrunkKey;
	public GameObject getBishop;

	public GameObject openDoorObj;
	private bool isLastKey;

	/// <summary>
	/// Clock hand positions counted in 30° steps (0–11), starting at 3 and 0. The key appears at 9
	/// and 3, so the hour screw needs six turns and the minute screw three.
	/// </summary>
	int[] intHandBtnCt = new int[2] { 3, 0 };
	int[] intHandBtnAnsCt = new int[2] { 9, 3 };

	public GameObject TrunkCover;
	public GameObject GramophoneCover;

	/// <summary>
	/// trunkCt counts trunk presses entered so far, and intTrunkCt records the button digit of each
	/// press in order. Up to eight presses are stored and compared to intTrunkAnsCt after each one.
	/// </summary>
	private int trunkCt;
	int[] intTrunkCt = new int[8];
	int[] intTrunkAnsCt = new int[8] { 3, 2, 3, 2, 1, 0, 0, 2 };

	public GameObject getQueen;
	
	public GameObject Bookshelf;

	private int backRoomNum;
	private float backPos1X;
	private float backPos1Y;
	private float backPos1Z;
	private float backRoteX;
	private float backRoteY;
	private float backRoteZ;

	public GameObject GreenStatue;
	public GameObject BlueStatue;
	public GameObject RedStatue;
	public GameObject YellowStatue;

	/// <summary>
	/// Statue puzzle state. intStatueCt holds each statue's quarter-turn count (index 0 yellow, 1
	/// green, 2 red, 3 blue, going by the handlers that write them) and intStatueFlowAnsCt the
	/// required order of those indices. flowCt counts statues already fixed and also indexes that
	/// order.
	/// </summary>
	private int flowCt;
	int[] intStatueCt = new int[4];
	int[] intStatueAnsCt = new int[4] { 3, 1, 2, 1 };
	int[] intStatueFlowCt = new int[4];
	int[] intStatueFlowAnsCt = new int[4] { 0, 1, 2, 3 };

	public GameObject redShpere0;
	public GameObject blueShpere0;
	public GameObject greenShpere0;
	public GameObject yellowShpere0;

	public GameObject redShpere1;
	public GameObject blueShpere1;
	public GameObject greenShpere1;
	public GameObject yellowShpere1;

	public GameObject redShpere2;
	public GameObject blueShpere2;
	public GameObject greenShpere2;
	public GameObject yellowShpere2;

	public GameObject redShpere3;
	public GameObject blueShpere3;
	public GameObject greenShpere3;
	public GameObject yellowShpere3;

	public Material redMat;
	public Material blueMat;
	public Material greenMat;
	public Material yellowMat;
	public Material offMat;

	/// <summary>
	/// Per-statue lock, cleared once that statue reaches its answer. isStatueRotate is a global
	/// lock that blocks any turn while a turn is being judged or the reset tween runs.
	/// </summary>
	private bool isRedRotate = true;
	private bool isGreenRotate = true;
	private bool isStatueRotate = true;
	private bool isBlueRotate = true;

	public GameObject MusicBoxButton00;
	public GameObject MusicBoxButton01;
	public GameObject MusicBoxButton02;
	public GameObject MusicBoxButton03;
	public GameObject MusicBoxCover;

	public GameObject getPipe;
	public GameObject getClover;
	public GameObject getDiamond;

	/// <summary>
	/// Face shown on each music-box button (0–2, see countMusicBox). All four must equal
	/// intMusicBoxAnsCt to open the cover.
	/// </summary>
	int[] intMusicBoxCt = new int[4];
	int[] intMusicBoxAnsCt = new int[4] { 0, 1, 2, 1 };

	public GameObject GlassCaseButton02;
	public GameObject GlassCaseButton03;

	/// <summary>
	/// Press counts per glass-case button; they are never wrapped. searchRoom zeroes them on each
	/// entry to the GlassCase view, so overshooting a count means leaving and re-entering.
	/// </summary>
	int[] intGlassBtnCt = new int[4];
	int[] intGlassBtnAnsCt = new int[4] { 4, 1, 3, 5 };

	/// <summary>
	/// Set while a solved puzzle's scripted camera move and tween run. Update ignores every tap
	/// until a completion handler clears it.
	/// </summary>
	private bool isNotTouch;
	public GameObject GlassCaseCover;

	public GameObject Dish00;
	public GameObject Dish01;
	public GameObject Dish02;
	public GameObject Dish03;
	public GameObject Dish04;
	public GameObject Dish05;

	/// <summary>
	/// Quarter-turn count per dish (0–3), advanced by countDish. The answer at index n is the
	/// number of turns dish n needs.
	/// </summary>
	int[] intDishCt = new int[6];
	int[] intDishAnsCt = new int[6] { 3, 2, 1, 3, 0, 1 };

	public GameObject Spoon00;
	public GameObject Spoon01;
	public GameObject Fork00;
	public GameObject Fork01;
	public GameObject Knife00;
	public GameObject Knife01;
	/// <summary>
	/// Names paired by index with CutleryPos, so changePos can find the tapped piece's slot.
	/// CutleryPos flags the piece currently lifted and is replaced by a fresh array after each
	/// swap.
	/// </summary>
	string[] CutleryPatarn = new string[6] { "Spoon00", "Spoon01", "Fork00", "Fork01", "Knife00", "Knife01" };
	bool[] CutleryPos = new bool[6];

	/// <summary>
	/// Name of the lifted cutlery piece, empty when none is lifted. It decides whether the next tap
	/// lifts a piece or swaps two.
	/// </summary>
	string strUpObjName = string.Empty;

	private bool isOpenNowDrawer;
	/// <summary>
	/// Original position and object of the lifted cutlery piece, used to complete the swap.
	/// </summary>
	float backPosX;
	float backPosY;
	float backPosZ;
	GameObject backObj;

	/// <summary>
	/// Board cells 0–8 (ChessPlate00–08), each holding the number of the piece on it: 1 Pawn, 2
	/// Bishop, 3 Rook, 4 Knight, 5 King, 6 Queen, 0 empty. These match the selectChessNum values
	/// set in tapZoom1R03ChessBoard.
	/// </summary>
	int[] chessNowPos = new int[9] { 5, 6, 0, 1, 0, 3, 4, 0, 2 };
	string selectObjName = string.Empty;
	private bool isYellowRotate = true;

	public GameObject CabinetTopDoor00;
	public GameObject CabinetTopDoor01;

	public GameObject getScrewObj;
	public GameObject getKnife00;
	public GameObject getScrew01;
	public GameObject getGoldKing;

	public GameObject BoardPawn;
	public GameObject BoardBishop;
	public GameObject BoardRook;
	public GameObject BoardKnight;
	public GameObject BoardKing;
	public GameObject BoardQueen;
	/// <summary>
	/// Set when a piece is lifted. The next tap on a plate places the piece and clears
	/// isSelectChess.
	/// </summary>
	private int selectChessNum;
	private bool isSelectChess;
	private GameObject selectChessObj;

	public GameObject ChessPaintings;

	public GameObject CabinetDrawer00;
	public GameObject CabinetDrawer01;

	public GameObject CabinetBottomDoor00;
	public GameObject CabinetBottomDoor01;
	public GameObject CabinetKeyPlate;
	private bool isOpenDrawer00;
	private bool isOpenDrawer01;

	bool isPatarn = true;
	int[] ButtonArray = new int[6];
	/// <summary>
	/// Ten on/off patterns indexed by digit 0–9. countBoxPanelUP splits an entry on commas and
	/// applies the flags in order to the panel's child renderers, so each panel may have at most
	/// seven children.
	/// </summary>
	string[] NumPatarn = new string[10]{ 
		"1,1,1,1,1,0,1",
		"1,1,0,0,0,0,0",
		"0,1,0,1,1,1,1",
		"1,1,0,0,1,1,1",
		"1,1,1,0,0,1,0",
		"1,0,1,0,1,1,1",
		"1,0,1,1,1,1,1",
		"1,1,1,0,0,0,1",
		"1,1,1,1,1,1,1",
		"1,1,1,0,1,1,1"
	};

	/// <summary>
	/// Rebuilds the finished state of every solved puzzle from PlayerPrefs flags, in puzzle order.
	/// Several steps use Transform.Rotate, which is relative, so this must run once on a freshly
	/// loaded scene; a second call would add the turns again. Tweens given without a time use
	/// iTween's default duration.
	/// </summary>
	public void loadSaveData()
	{
		// Turns all sixteen statue lights off before any flag is read.
		endStatue();

		// 獲得品
		if(getBoolCheck("getBishop"))
		{
			getBishop.SetActive(false);
		}
		if(getBoolCheck("setBishop"))
		{
			BoardBishop.SetActive(true);
			// A solved painting is turned open to 90° only while its reward is still in it. Once
			// the reward has been taken, the painting stays closed and the pickup is hidden.
			if(getBoolCheck("openChessPaint"))
			{
				if(!getBoolCheck("getKnife00"))
				{
					iTween.RotateTo(ChessPaintings, iTween.Hash("y", 90.0f, "islocal", true));
				}
				else
				{
					getKnife00.SetActive(false);
				}
			}
		}
		if(getBoolCheck("setKnife00"))
		{
			Knife00.SetActive(true);
		}

		// 棚扉
		if(getBoolCheck("openTopDoor"))
		{
			iTween.RotateTo(CabinetTopDoor00, iTween.Hash("z", -90.0f, "islocal", true));
			iTween.RotateTo(CabinetTopDoor01, iTween.Hash("z", 90.0f, "islocal", true));
		}

		// ガラスケース
		if(getBoolCheck("openGlassCover"))
		{
			// Each dish turns by its answer count times 90°: answers 3,2,1,3,0,1 give 270, 180, 90
			// and 270, no turn for Dish04, and 90.
			Dish00.transform.Rotate(new Vector3(0, 1, 0), 270.0f);
			Dish01.transform.Rotate(new Vector3(0, 1, 0), 180.0f);
			Dish02.transform.Rotate(new Vector3(0, 1, 0), 90.0f);
			Dish03.transform.Rotate(new Vector3(0, 1, 0), 270.0f);
			Dish05.transform.Rotate(new Vector3(0, 1, 0), 90.0f);
			iTween.RotateTo(GlassCaseCover, iTween.Hash("y", -110.0f, "islocal", true, "time", 1.0f));
		}
		if(getBoolCheck("getablePendant"))
		{
			// The two pendant buttons sink to the same height tapZoom1R02GlassCase gives them when
			// the pendant becomes obtainable.
			iTween.MoveTo(GlassCaseButton02, iTween.Hash("y", 1.386441f, "time", 1.0f));
			iTween.MoveTo(GlassCaseButton03, iTween.Hash("y", 1.386441f, "time", 1.0f));
		}
		if(getBoolCheck("getClover"))
		{
			getClover.SetActive(false);
		}
		if(getBoolCheck("getDiamond"))
		{
			getDiamond.SetActive(false);
		}

		// オルゴール
		if(getBoolCheck("setMusicBoxButton00"))
		{
			MusicBoxButton00.SetActive(true);
		}
		if(getBoolCheck("isOpenMusicBoxCover"))
		{
			iTween.RotateTo(MusicBoxCover, iTween.Hash("x", 90, "islocal", true));
		}
		if(getBoolCheck("getPipe"))
		{
			getPipe.SetActive(false);
		}

		// キャビネット_下
		if(getBoolCheck("isOpenCabinetBottom"))
		{
			iTween.RotateTo(CabinetBottomDoor00, iTween.Hash("z", -110.0f, "islocal", true));
			iTween.RotateTo(CabinetBottomDoor01, iTween.Hash("z", 110.0f, "islocal", true));
			CabinetKeyPlate.SetActive(false);
		}

		// 本棚
		if(getBoolCheck("isOpenShelf"))
		{
			iTween.MoveTo(Bookshelf, iTween.Hash("x", 26.851f, "time", 1.0f));
			// Same quarter-turn rule as the dishes: yellow 3, red 2, green 1 and blue 1 turns,
			// from intStatueAnsCt by index. The four per-statue locks are then set so that no
			// statue can be turned again.
			YellowStatue.transform.Rotate(new Vector3(0, 1, 0), 270.0f);
			RedStatue.transform.Rotate(new Vector3(0, 1, 0), 180.0f);
			GreenStatue.transform.Rotate(new Vector3(0, 1, 0), 90.0f);
			BlueStatue.transform.Rotate(new Vector3(0, 1, 0), 90.0f);
			isBlueRotate = false;
			isRedRotate = false;
			isGreenRotate = false;
			isYellowRotate = false;
		}
		if(getBoolCheck("getQueen"))
		{
			getQueen.SetActive(false);
		}
		if(getBoolCheck("setQueen"))
		{
			BoardQueen.SetActive(true);
			if(getBoolCheck("openChessPaint2"))
			{
				if(!getBoolCheck("getScrew01"))
				{
					// The Screw01 pickup is shown only while it has not been taken.
					getScrew01.SetActive(true);
					iTween.RotateTo(ChessPaintings, iTween.Hash("y", 90.0f, "islocal", true));
				}
				else
				{
					getScrew01.SetActive(false);
				}
			}
		}
		if(getBoolCheck("setScrew01"))
		{
			setScrew01.SetActive(true);
		}

		// 時計
		if(getBoolCheck("visibleTrunkKey"))
		{
			TrunkKey.SetActive(true);
			// 180° and 90° equal six and three 30° steps, taking the hands from their start of 3
			// and 0 to the answer 9 and 3. The counters themselves are not restored;
			// tapZoom2R01Clock checks visibleTrunkKey first, so the screws are no longer handled.
			HourHand.transform.Rotate(new Vector3(0, 0, 1), 180.0f);
			MinuteHand.transform.Rotate(new Vector3(0, 0, 1), 90.0f);
		}
		if(getBoolCheck("getTrunkKey"))
		{
			TrunkKey.SetActive(false);
		}

		// トランク
		if(getBoolCheck("isOpenTrunk"))
		{
			iTween.RotateTo(TrunkCover, iTween.Hash("z", -90.0f, "islocal", true));
		}
		if(getBoolCheck("openGramophoneCover"))
		{
			iTween.RotateTo(GramophoneCover, iTween.Hash("z", 90.0f, "islocal", true));
		}
		if(getBoolCheck("isDropKing"))
		{
			// countBoxPanelUP shows tarCt+1, so each call passes one below the digit wanted: 4→5,
			// 2→3, 6→7, 9 wraps to 0, and 8→9, which is intPhoneButtonAnsCt. intPhoneButtonCt
			// stays at zeros, but the isDropKing flag blocks further presses.
			countBoxPanelUP(PhoneButton00, 4, numOnMat, numOffMat);
			countBoxPanelUP(PhoneButton01, 2, numOnMat, numOffMat);
			countBoxPanelUP(PhoneButton02, 6, numOnMat, numOffMat);
			countBoxPanelUP(PhoneButton03, 9, numOnMat, numOffMat);
			countBoxPanelUP(PhoneButton04, 8, numOnMat, numOffMat);
			iTween.MoveTo(getKingObj, iTween.Hash("y", 0.453f, "time", 1.2f));
		}
		if(getBoolCheck("getKing"))
		{
			getKingObj.SetActive(false);
		}
		if(getBoolCheck("setKing"))
		{
			BoardKing.SetActive(true);
			if(getBoolCheck("openChessPaint3"))
			{
				if(!getBoolCheck("getGoldKing"))
				{
					getGoldKing.SetActive(true);
					iTween.RotateTo(ChessPaintings, iTween.Hash("y", 90.0f, "islocal", true));
				}
				else
				{
					getGoldKing.SetActive(false);
				}
			}
		}

	}

	/// <summary>
	/// Order matters: the camera and EventSystem are looked up first, then the saved hint count is
	/// applied and the room view set. loadSaveData runs last and replays solved puzzles on top of
	/// that scene.
	/// </summary>
	private void Start()
	{
		Resources.UnloadUnusedAssets ();

		strBackMessage = string.Empty;
		isZoomUp = false;
		// The scene must contain a GameObject named Main Camera with a Camera component, and one
		// named EventSystem.
		mainCamera = GameObject.Find("Main Camera");
		cameraSystem = mainCamera.GetComponent<Camera>();
		AdMobManager.Instance.RequestInterStitial();
		DefaltFieldOfView = cameraSystem.fieldOfView;
		eventsystem = GameObject.Find("EventSystem").GetComponent<EventSystem>();
		gameCanvas.SetActive(true);
		TextBox.SetActive(false);

		if(PlayerPrefs.GetInt("saveDestroy") == 1)
		{
			PlayerPrefs.SetInt("start", 1);
		}

		// ヒントカウント取得
		hintManager.setHintCt(PlayerPrefs.GetInt("HintCt", 0));

		setRoomCamera();
		loadSaveData();
	}

	/// <summary>
	/// Steps to the previous wall, wrapping 0 to 3, and moves the camera to that room's x.
	/// roomObjects needs at least four entries; rotation and field of view are left unchanged.
	/// </summary>
	public void turnL()
	{
		if( roomNum == 0 )
		{
			roomNum = 3;
		}
		else
		{
			roomNum--;
		}
		mainCamera.transform.position = new Vector3(roomObjects[roomNum].transform.position.x, camPosY, camPosZ);
	}

	/// <summary>
	/// Mirror of turnL: 3 wraps to 0.
	/// </summary>
	public void turnR()
	{
		if( roomNum == 3 )
		{
			roomNum = 0;
		}
		else
		{
			roomNum++;
		}
		mainCamera.transform.position = new Vector3(roomObjects[roomNum].transform.position.x, camPosY, camPosZ);
	}

	/// <summary>
	/// Puts the camera on the current wall at the default rotation and a 60° field of view.
	/// </summary>
	private void setRoomCamera()
	{
		mainCamera.transform.position = new Vector3(roomObjects[roomNum].transform.position.x, camPosY, camPosZ);
		mainCamera.transform.rotation = Quaternion.Euler(floatDefaultRotaX, floatDefaultRotaY, floatDefaultRotaZ);
		cameraSystem.fieldOfView = 60f;
	}

	/// <summary>
	/// Handles one tap per left-button release. The zoom checks run deepest first, because a
	/// second-level zoom keeps isZoomUp set.
	/// </summary>
	private void Update()
	{
		if(Input.GetMouseButtonUp(0))
		{
			if( eventsystem.currentSelectedGameObject == null )
			{
				if(!isNotTouch)
				{
					if(!menuCanvas.activeInHierarchy && !startCanvas.activeInHierarchy && !TeleScopObject.activeInHierarchy)
					{
						if(isZoomUp2)
						{
							searchZoom2();
						}
						else
						{
							if(isZoomUp)
							{
								searchZoom();
							}
							else
							{
								searchRoom();
							}
						}
					}
				}
			}
		}
	}

#region 共通処理

	public bool getIsZoomUP()
	{
		return isZoomUp;
	}

	public void setIsZoomUP(bool setZoomUP)
	{
		this.isZoomUp = setZoomUP;
	}

	public bool getIsZoomUP2()
	{
		return isZoomUp2;
	}

	public void setIsZoomUP2(bool setZoomUP2)
	{
		this.isZoomUp2 = setZoomUP2;
	}

	/// <summary>
	/// getRoomZoomUp reports isRoom4Zoom and getRoom reports isUnderRoom, for callers outside this
	/// class.
	/// </summary>
	public bool getRoomZoomUp()
	{
		return isRoom4Zoom;
	}

	public bool getRoom()
	{
		return isUnderRoom;
	}

	/// <summary>
	/// Dispatches a tap in the second-level zoom by strStatus; taps are ignored while the item
	/// canvas is visible. Unlisted statuses, such as TrunkCover, only put selectedGameObject back
	/// to the object that opened the zoom.
	/// </summary>
	public void searchZoom2()
	{
		ItemCanvasObject item = itemCanvas.GetComponent<ItemCanvasObject>();
		if(!item.isVisible)
		{
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);

			switch(strStatus)
			{
			case "CabinetDrawer00":
				tapZoom2R01CabinetDrawer00();
				break;

			case "CabinetDrawer01":
				tapZoom2R01CabinetDrawer01();
				break;

			case "Clock":
				tapZoom2R01Clock();
				break;

			case "GramophoneCover":
				tapZoom2R00GramophoneCover();
				break;

			default:
				selectedGameObject=backGameObj;
				break;
			}
		}
	}

	/// <summary>
	/// Invoked one second after the phone code matches. It leaves both zoom levels, returns to the
	/// room view and lowers the king to y 0.453 after a further 0.8 s, the pose loadSaveData
	/// restores.
	/// </summary>
	private void dropKing()
	{
		SoundManager.Instance.PlaySetGripAudio();

		isZoomUp2 = false;
		setBuckZoom();
		setIsZoomUP(false);
		btnObject.setZoomStatus();
		iTween.MoveTo(getKingObj, iTween.Hash("y", 0.453f, "time", 1.2f, "delay", 0.8f));
	}
#endregion

#region ズーム2回目以降の処理
	/// <summary>
	/// Phone panels on layer 12 accept presses only after the gramophone cover is open and until
	/// isDropKing is set. The panel index is the last character of the name, so PhoneButton03 edits
	/// intPhoneButtonCt[3].
	/// </summary>
	void tapZoom2R00GramophoneCover()
	{
		if(getBoolCheck("openGramophoneCover"))
		{
			if(Physics.Raycast(ray, out hit, 1e+07f, 1 << 12))
			{
				selectedGameObject = hit.collider.gameObject;
				switch (selectedGameObject.name)
				{
				case "PhoneButton00":
				case "PhoneButton01":
				case "PhoneButton02":
				case "PhoneButton03":
				case "PhoneButton04":
					if(!getBoolCheck("isDropKing"))
					{
						string strBoxCount = selectedGameObject.name;
						int intBoxPos = int.Parse(strBoxCount.Substring(strBoxCount.Length-1));
						intPhoneButtonCt[intBoxPos] = countBoxPanelUP(selectedGameObject, intPhoneButtonCt[intBoxPos], numOnMat, numOffMat);
						SoundManager.Instance.PlayPushButtonAudio();
						if(checkArrayNum(intPhoneButtonCt,intPhoneButtonAnsCt))
						{
							// The flag is written immediately so the next press is rejected, while
							// the scene change waits one second in dropKing.
							Invoke("dropKing",1.0f);
							setBoolCheck("isDropKing", true);
						}
					}
					break;
				}
			}
		}
	}

	/// <summary>
	/// Advances a hand by one of twelve 30° steps, wrapping 11 to 0, so twelve taps bring it back
	/// to its start.
	/// </summary>
	int countHand(GameObject targetGameObj, int tarCt)
	{
		tarCt++;
		if(tarCt > 11)
		{
			tarCt = 0;
		}
		targetGameObj.transform.Rotate(new Vector3(0, 0, 1), 30.0f);
		return tarCt;
	}

	/// <summary>
	/// Runs after every screw turn and reveals the trunk key once both counters match. The flag it
	/// sets makes tapZoom2R01Clock switch to the key pickup.
	/// </summary>
	private void checkClockHand()
	{
		if(checkArrayNum(intHandBtnCt,intHandBtnAnsCt))
		{
			SoundManager.Instance.PlayLockerOpenAudio();
			setBoolCheck("visibleTrunkKey", true);
			TrunkKey.SetActive(true);
		}
	}

	/// <summary>
	/// Picks one of three stages by flag, latest first: take the key, turn the hands, or mount
	/// Screw01 on the object named instance_35. The order matters because setScrew01 stays set
	/// after the key appears.
	/// </summary>
	void tapZoom2R01Clock()
	{
		if(getBoolCheck("visibleTrunkKey"))
		{
			if(Physics.Raycast(ray, out hit, 1e+07f, 1 << 11))
			{
				selectedGameObject = hit.collider.gameObject;
				switch (selectedGameObject.name)
				{
				case "TrunkKey":
					selectedGameObject.SetActive(false);
					setBoolCheck("getTrunkKey", true);
					setItemList(selectedGameObject.name);
					SoundManager.Instance.PlayGetItemAudio();
					hintManager.setHintCt(13);
					break;
				}
			}
		}
		else if(getBoolCheck("setScrew01"))
		{
			if(Physics.Raycast(ray, out hit, 1e+07f, 1 << 12))
			{
				selectedGameObject = hit.collider.gameObject;
				switch (selectedGameObject.name)
				{
				case "Screw00":
					SoundManager.Instance.PlayKnobAudio();
					intHandBtnCt[0] = countHand(HourHand, intHandBtnCt[0]);
					checkClockHand();
					break;
				case "Screw01":
					SoundManager.Instance.PlayKnobAudio();
					intHandBtnCt[1] = countHand(MinuteHand, intHandBtnCt[1]);
					checkClockHand();
					break;
				}
			}
		}
		else
		{
			if(Physics.Raycast(ray, out hit, 1e+07f, 1 << 10))
			{
				selectedGameObject = hit.collider.gameObject;
				switch (selectedGameObject.name)
				{
				case "instance_35":
					ItemListObject item = itemList.GetComponent<ItemListObject>();
					if(item.getSelectItem()=="Screw01")
					{
						SoundManager.Instance.PlayOpenPetriDishAudioAudio();
						setScrew01.SetActive(true);
						item.delItem();
						setBoolCheck("setScrew01", true);
						hintManager.setHintCt(12);
					}
					break;
				}
			}
		}
	}

	/// <summary>
	/// Tapping the open drawer closes it and puts the camera back in the drawer-cabinet pose that
	/// searchRoom also uses. The camera is set directly, so isZoomUp stays set and the next tap
	/// goes through searchZoom.
	/// </summary>
	void tapZoom2R01CabinetDrawer01()
	{
		if(Physics.Raycast(ray, out hit, 1e+07f, 1 << 8))
		{
			selectedGameObject = hit.collider.gameObject;
			switch (selectedGameObject.name)
			{
			case "CabinetDrawer01":
				SoundManager.Instance.PlayDrawerCloseAudio();
				iTween.MoveTo(CabinetDrawer01, iTween.Hash("y", -0.05075841f,  "islocal", true));
				mainCamera.transform.position = new Vector3(19.360f, 1.159f, -0.943f);
				mainCamera.transform.rotation = Quaternion.Euler(7.860632f,0,0);
				isOpenDrawer01 = false;
				isZoomUp2 = false;
				break;
			}
		}
	}

	/// <summary>
	/// Pickups on layer 10 are tested first, so a tap on the Bishop inside the open drawer takes it
	/// instead of closing the drawer. Only a miss falls through to the drawer itself.
	/// </summary>
	void tapZoom2R01CabinetDrawer00()
	{
		if(Physics.Raycast(ray, out hit, 1e+07f, 1 << 10))
		{
			selectedGameObject = hit.collider.gameObject;
			switch (selectedGameObject.name)
			{
			case "Bishop":
				selectedGameObject.SetActive(false);
				setBoolCheck("getBishop", true);
				setItemList(selectedGameObject.name);
				SoundManager.Instance.PlayGetItemAudio();
				hintManager.setHintCt(1);
				break;
			}
		}
		else
		{
			if(Physics.Raycast(ray, out hit, 1e+07f, 1 << 8))
			{
				selectedGameObject = hit.collider.gameObject;
				switch (selectedGameObject.name)
				{
				case "CabinetDrawer00":
					SoundManager.Instance.PlayDrawerCloseAudio();
					iTween.MoveTo(CabinetDrawer00, iTween.Hash("y", -0.05075841f,  "islocal", true));
					mainCamera.transform.position = new Vector3(19.360f, 1.159f, -0.943f);
					mainCamera.transform.rotation = Quaternion.Euler(7.860632f,0,0);
					isOpenDrawer00 = false;
					isZoomUp2 = false;
					break;
				}
			}
		}
	}
#endregion



	private void OnCompleteHandler()
	{
		// iTween処理が完了した後に実行したい処理など
		if( iTweenMoving )
		{
			iTweenMoving = false;
		}
	}

#region タップ処理

	/// <summary>
	/// First-level zoom dispatch. It clears selectedGameObject, casts a new ray from the tap and
	/// lets strStatus choose the handler; several cabinet parts share one handler, as do Queen and
	/// Record.
	/// </summary>
	public void searchZoom()
	{
		ItemCanvasObject item = itemCanvas.GetComponent<ItemCanvasObject>();
		if(!item.isVisible)
		{
			selectedGameObject = null;
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			switch(strStatus)
			{
			case "Gramophone":
				tapZoom1R00Gramophone();
				break;

			case "CabinetDrawer00":
			case "CabinetDrawer01":
			case "CabinetBottomDoor00":
			case "CabinetBottomDoor01":
				tapZoom1R00UnderCabinet();
				break;

			case "ChessBoard":
				tapZoom1R03ChessBoard();
				break;

			case "ChessPaintings":
				tapZoom1R03ChessPaintings();
				break;

			case "CutleryPlate":
				tapZoom1R01CutleryPlate();
				break;

			case "GlassCase":
				tapZoom1R02GlassCase();
				break;

			case "CabinetTopDoor00":
			case "CabinetTopDoor01":
				tapZoom1R02TopDoor();
				break;

			case "MusicBox":
				tapZoom1R02MusicBox();
				break;

			case "BlueStatue":
				tapZoom1R03BlueStatue();
				break;

			case "RedStatue":
				tapZoom1R00RedStatue();
				break;

			case "GreenStatue":
				tapZoom1R01GreenStatue();
				break;

			case "Queen":
			case "Record":
				tapZoom1R04Queen();
				break;

			case "Clock":
				tapZoom1R01Clock();
				break;

			case "Trunk":
				tapZoom1R04Trunk();
				break;

			case "Door":
				tapZoom1R00Door();
				break;

			}
		}
	}

	/// <summary>
	/// Completion of the door tween: records the HappyEnd flag, then loads CreditScene through
	/// FadeManager with the 2.0f argument.
	/// </summary>
	void fadeOutEnd()
	{
		PlayerPrefs.SetInt("HappyEnd", 1);
		FadeManager.Instance
			.LoadScene("CreditScene", 2.0f);
	}

	/// <summary>
	/// The door opens only with GoldKing selected and ItemListObject.getGoldKingKey() true. The
	/// tween calls fadeOutEnd on completion, so the scene change follows the swing.
	/// </summary>
	void tapZoom1R00Door()
	{
		if(Physics.Raycast(ray, out hit, 1e+07f, 1 << 8))
		{
			selectedGameObject = hit.collider.gameObject;
			switch (selectedGameObject.name)
			{
			case "Door":
				ItemListObject item = itemList.GetComponent<ItemListObject>();
				if(item.getSelectItem()=="GoldKing"&&item.getGoldKingKey())
				{
					SoundManager.Instance.PlayOpenDoorAudio();
					iTween.RotateTo(openDoorObj, iTween.Hash("y", -60, "islocal", true,"oncomplete", "fadeOutEnd", "oncompletetarget", this.gameObject));
					setBoolCheck("setLastKey", true);
					isLastKey = true;
				}
				else
				{
					SoundManager.Instance.PlayDoNotOpenAudio();
				}
				break;
			}
		}
	}

	/// <summary>
	/// Entering the second zoom stores the current camera position and a fixed return tilt in the
	/// floatPos/floatRota fields that setBackZoom2 reads for the GramophoneCover status.
	/// </summary>
	void tapZoom1R00Gramophone()
	{
		if(Physics.Raycast(ray, out hit, 1e+07f, 1 << 11))
		{
			selectedGameObject = hit.collider.gameObject;
			switch (selectedGameObject.name)
			{
			case "GramophoneCover":
				strStatus = selectedGameObject.name;
				isZoomUp2 = true;
				backGameObj = selectedGameObject;
				floatPosX = mainCamera.transform.position.x;
				floatPosY = mainCamera.transform.position.y;
				floatPosZ = mainCamera.transform.position.z;
				floatRotaX = 7.170001f;
				floatRotaY = 0f;
				floatRotaZ = 0f;
				setCamera(16.55f, 1.28f, 0.31f, 6.205335f, 30.19515f, 3.599091f);
				break;
			}
		}
	}

	/// <summary>
	/// Runs when the gramophone cover finishes opening. It returns to the trunk view in the room
	/// behind WallCube03, using the same pose as searchRoom's Trunk case, marks that zoom and lifts
	/// the touch lock.
	/// </summary>
	void OnCompleteHandler03()
	{
		roomNum = 3;
		mainCamera.transform.position = new Vector3(room04Object.transform.position.x, camPosY, camPosZ);
		strStatus = "Trunk";
		setCamera(25.66f, 2.13f, 2.48f, 37.05028f, 0f, 0f);
		cameraSystem.fieldOfView = 60f;

		isRoom4Zoom = true;
		isNotTouch = false;
	}

	/// <summary>
	/// Invoked one second after the trunk code. It leaves the zoom and shows roomObjects[roomNum],
	/// which the caller set to 0, then swings the cover after a further second and hands off to
	/// OnCompleteHandler03.
	/// </summary>
	private void openGramophoneCover()
	{
		setBuckZoom();
		setIsZoomUP(false);
		btnObject.setZoomStatus();
		mainCamera.transform.position = new Vector3(roomObjects[roomNum].transform.position.x, camPosY, camPosZ);
		cameraSystem.fieldOfView = 60f;
		SoundManager.Instance.PlayCoverOpenAudio();
		iTween.RotateTo(GramophoneCover, iTween.Hash("z", 90.0f, "islocal", true, "delay", 1.0f,"oncomplete", "OnCompleteHandler03", "oncompletetarget", this.gameObject));
	}

	/// <summary>
	/// Before the trunk is open, the TrunkKey item opens it. Afterwards, a tap on the cover opens a
	/// second zoom, and the four buttons on layer 12 take the code.
	/// </summary>
	void tapZoom1R04Trunk()
	{
		if(getBoolCheck("isOpenTrunk"))
		{
			if(Physics.Raycast(ray, out hit, 1e+07f, 1 << 11))
			{
				selectedGameObject = hit.collider.gameObject;
				switch (selectedGameObject.name)
				{
				case "TrunkCover":
					strStatus = selectedGameObject.name;
					isZoomUp2 = true;
					backGameObj = selectedGameObject;
					floatPosX = mainCamera.transform.position.x;
					floatPosY = mainCamera.transform.position.y;
					floatPosZ = mainCamera.transform.position.z;
					floatRotaX = 37.05028f;
					floatRotaY = 0f;
					floatRotaZ = 0f;
					setCamera(25.697f, 1.338f, 3.742f, 30.0227f, 0f, 0f);
					break;
				}
			}				
			else if(Physics.Raycast(ray, out hit, 1e+07f, 1 << 12))
			{
				selectedGameObject = hit.collider.gameObject;
				switch (selectedGameObject.name)
				{
				case "TrunkButton00":
				case "TrunkButton01":
				case "TrunkButton02":
				case "TrunkButton03":
					if(!getBoolCheck("openGramophoneCover"))
					{
						string strBoxCount = selectedGameObject.name;
						int intBoxPos = int.Parse(strBoxCount.Substring(strBoxCount.Length-1));
						// Each press follows a short path between two heights so the button
						// visibly moves; the recorded digit comes from the button's name.
						Vector3[] UP = new Vector3[2];
						UP[0] = new Vector3(selectedGameObject.transform.position.x, 0.6118999f, selectedGameObject.transform.position.z);
						UP[1] = new Vector3(selectedGameObject.transform.position.x, 0.6440001f, selectedGameObject.transform.position.z);
						iTween.MoveTo(selectedGameObject, iTween.Hash("path", UP));
						SoundManager.Instance.PlayBonAudio();
						// Presses are stored in order. After eight, the record is full and further
						// presses only animate until setBuckZoom clears it on leaving the zoom.
						// Unpressed slots are 0 and the last answer is 2, so a match needs all
						// eight presses, e.g. 3,2,3,2,1,0,0,2.
						if(trunkCt<8)
						{
							intTrunkCt[trunkCt]=intBoxPos;
							trunkCt++;

							if(checkArrayNum(intTrunkCt, intTrunkAnsCt))
							{
								// roomNum 0 is set before the delayed call so openGramophoneCover
								// frames room 0. isNotTouch blocks taps until OnCompleteHandler03
								// runs.
								Invoke("openGramophoneCover", 1.0f);
								roomNum = 0;
								isNotTouch = true;
								setBoolCheck("openGramophoneCover", true);
								hintManager.setHintCt(14);
							}
						}
					}
					break;
				}
			}
		}
		else
		{
			if(Physics.Raycast(ray, out hit, 1e+07f, 1 << 8))
			{
				selectedGameObject = hit.collider.gameObject;
				switch (selectedGameObject.name)
				{
				case "Trunk":
					ItemListObject item = itemList.GetComponent<ItemListObject>();
					if(item.getSelectItem()=="TrunkKey")
					{
						SoundManager.Instance.PlayCoverOpenAudio();
						item.delItem();
						// The cover opens to -90° after a one-second delay, the pose loadSaveData
						// restores for isOpenTrunk.
						iTween.RotateTo(TrunkCover, iTween.Hash("z", -90.0f, "islocal", true, "delay", 1.0f));
						setBoolCheck("isOpenTrunk", true);
					}
					break;
				}
			}
		}		
	}

	/// <summary>
	/// The clock body on layer 8 opens the second zoom; the return tilt saved here equals the tilt
	/// this call applies.
	/// </summary>
	void tapZoom1R01Clock()
	{
		if(Physics.Raycast(ray, out hit, 1e+07f, 1 << 8))
		{
			selectedGameObject = hit.collider.gameObject;
			switch (selectedGameObject.name)
			{
			case "Clock":
				strStatus = selectedGameObject.name;
				isZoomUp2 = true;
				backGameObj = selectedGameObject;
				floatPosX = mainCamera.transform.position.x;
				floatPosY = mainCamera.transform.position.y;
				floatPosZ = mainCamera.transform.position.z;
				floatRotaX = 14.29344f;
				floatRotaY = 0f;
				floatRotaZ = 0f;
				setCamera(20.73f, 2.323f, -0.15f, 14.29344f, 0f, 0f);
				break;
			}
		}
	}

	/// <summary>
	/// Taking the Queen writes getQueen, so loadSaveData hides it on later loads; no hint step is
	/// set here.
	/// </summary>
	void tapZoom1R04Queen()
	{
		if(Physics.Raycast(ray, out hit, 1e+07f, 1 << 8))
		{
			selectedGameObject = hit.collider.gameObject;
			switch (selectedGameObject.name)
			{
			case "Queen":
				selectedGameObject.SetActive(false);
				setBoolCheck("getQueen", true);
				setItemList(selectedGameObject.name);
				SoundManager.Instance.PlayGetItemAudio();
				break;
			}
		}
	}

	/// <summary>
	/// End of the bookshelf tween: lights off and taps allowed again.
	/// </summary>
	void OnCompleteHandler02()
	{
		endStatue();
		isNotTouch = false;
	}

	/// <summary>
	/// Called after every turn that was in the right order. When all four counts match, it saves
	/// the current camera pose and room, switches to room 3 and locks input before the shelf opens
	/// one second later. It always ends by re-allowing turns, which undoes the lock the calling
	/// handler set.
	/// </summary>
	void checkAnsStatue()
	{
		if(checkArrayNum(intStatueCt, intStatueAnsCt))
		{
			SoundManager.Instance.PlayLockerOpenAudio();
			backPos1X = mainCamera.transform.position.x;
			backPos1Y = mainCamera.transform.position.y;
			backPos1Z = mainCamera.transform.position.z;
			backRoteX = mainCamera.transform.localEulerAngles.x;
			backRoteY = mainCamera.transform.localEulerAngles.y;
			backRoteZ = mainCamera.transform.localEulerAngles.z;
			backRoomNum = roomNum;
			roomNum = 3;

			isNotTouch = true;

			Invoke("openShelf", 1.0f);
			setBoolCheck("isOpenShelf", true);
			hintManager.setHintCt(10);
		}
		isStatueRotate = true;
	}

	/// <summary>
	/// Leaves the zoom, shows room 3 and slides the bookshelf to x 26.851 over 3 s;
	/// OnCompleteHandler02 runs when it arrives.
	/// </summary>
	void openShelf()
	{
		setBuckZoom();
		setIsZoomUP(false);
		btnObject.setZoomStatus();
		mainCamera.transform.position = new Vector3(roomObjects[roomNum].transform.position.x, camPosY, camPosZ);
		SoundManager.Instance.PlayShelfOpenAudio();
		iTween.MoveTo(Bookshelf, iTween.Hash("x", 26.851f, "time", 3f,"oncomplete", "OnCompleteHandler02", "oncompletetarget", this.gameObject));
	}
		
	/// <summary>
	/// Completion callback for the yellow statue's reset tween.
	/// </summary>
	void enableStatueRotate()
	{
		isStatueRotate = true;
	}

	/// <summary>
	/// A wrong statue restarts the whole sequence: all statues turn back to 0, the counters and
	/// order are cleared, the lights go off, and every statue can be turned again. Further turns
	/// stay blocked until the yellow statue's tween calls enableStatueRotate.
	/// </summary>
	void resetStatue()
	{
		iTween.RotateTo(GreenStatue, iTween.Hash("y", 0.0f));
		iTween.RotateTo(RedStatue, iTween.Hash("y", 0.0f));
		iTween.RotateTo(BlueStatue, iTween.Hash("y", 0.0f));
		iTween.RotateTo(YellowStatue, iTween.Hash("y", 0.0f,"oncomplete", "enableStatueRotate",  "oncompletetarget", this.gameObject));

		// flowCt 0 means the next accepted statue is yellow again, since intStatueFlowAnsCt[0] is
		// 0.
		intStatueCt = new int[4];
		intStatueFlowCt = new int[4];
		flowCt = 0;
		redShpere0.transform.GetComponent<Renderer>().material = offMat;
		blueShpere0.transform.GetComponent<Renderer>().material = offMat;
		greenShpere0.transform.GetComponent<Renderer>().material = offMat;
		yellowShpere0.transform.GetComponent<Renderer>().material = offMat;
		redShpere1.transform.GetComponent<Renderer>().material = offMat;
		blueShpere1.transform.GetComponent<Renderer>().material = offMat;
		greenShpere1.transform.GetComponent<Renderer>().material = offMat;
		yellowShpere1.transform.GetComponent<Renderer>().material = offMat;
		redShpere2.transform.GetComponent<Renderer>().material = offMat;
		blueShpere2.transform.GetComponent<Renderer>().material = offMat;
		greenShpere2.transform.GetComponent<Renderer>().material = offMat;
		yellowShpere2.transform.GetComponent<Renderer>().material = offMat;
		redShpere3.transform.GetComponent<Renderer>().material = offMat;
		blueShpere3.transform.GetComponent<Renderer>().material = offMat;
		greenShpere3.transform.GetComponent<Renderer>().material = offMat;
		yellowShpere3.transform.GetComponent<Renderer>().material = offMat;

		isBlueRotate = true;
		isRedRotate = true;
		isGreenRotate = true;

		isYellowRotate = true;
	}

	/// <summary>
	/// Turns all sixteen lights off without touching the counters or statue rotations; used when
	/// the statue puzzle ends and at load.
	/// </summary>
	void endStatue()
	{
		redShpere0.transform.GetComponent<Renderer>().material = offMat;
		blueShpere0.transform.GetComponent<Renderer>().material = offMat;
		greenShpere0.transform.GetComponent<Renderer>().material = offMat;
		yellowShpere0.transform.GetComponent<Renderer>().material = offMat;
		redShpere1.transform.GetComponent<Renderer>().material = offMat;
		blueShpere1.transform.GetComponent<Renderer>().material = offMat;
		greenShpere1.transform.GetComponent<Renderer>().material = offMat;
		yellowShpere1.transform.GetComponent<Renderer>().material = offMat;
		redShpere2.transform.GetComponent<Renderer>().material = offMat;
		blueShpere2.transform.GetComponent<Renderer>().material = offMat;
		greenShpere2.transform.GetComponent<Renderer>().material = offMat;
		yellowShpere2.transform.GetComponent<Renderer>().material = offMat;
		redShpere3.transform.GetComponent<Renderer>().material = offMat;
		blueShpere3.transform.GetComponent<Renderer>().material = offMat;
		greenShpere3.transform.GetComponent<Renderer>().material = offMat;
		yellowShpere3.transform.GetComponent<Renderer>().material = offMat;
	}

	/// <summary>
	/// Once the king has dropped, a King pickup on layer 10 is tried first and returns, so taking
	/// it does not also turn the statue.
	/// </summary>
	void tapZoom1R00RedStatue()
	{
		if(getBoolCheck("isDropKing"))
		{
			if(Physics.Raycast(ray, out hit, 1e+07f, 1 << 10))
			{
				selectedGameObject = hit.collider.gameObject;
				switch (selectedGameObject.name)
				{
				case "King":
					selectedGameObject.SetActive(false);
					setBoolCheck("getKing", true);
					setItemList(selectedGameObject.name);
					SoundManager.Instance.PlayGetItemAudio();
					hintManager.setHintCt(15);
					return;
				}
			}
		}

		if(Physics.Raycast(ray, out hit, 1e+07f, 1 << 8))
		{
			selectedGameObject = hit.collider.gameObject;
			switch (selectedGameObject.name)
			{
			case "RedStatue":
				// Each accepted tap turns the statue 90° at once. It counts only if red is next in
				// intStatueFlowAnsCt (index 2); otherwise the whole puzzle resets. Example: with
				// yellow and green fixed (flowCt 2), two taps take intStatueCt[2] from 0 to 2, the
				// red answer, which lights red and makes flowCt 3.
				if(isStatueRotate && isRedRotate)
				{
					isStatueRotate = false;
					SoundManager.Instance.PlaySetStatueAudio();
					selectedGameObject.transform.Rotate(new Vector3(0, 1, 0), 90.0f);
					if(intStatueFlowAnsCt[flowCt]==2)
					{
						int count = intStatueCt[2];
						count++;
						if(count>3)
						{
							count=0;
						}
						intStatueCt[2]=count;
						if(intStatueCt[2]==intStatueAnsCt[2])
						{
							flowCt++;

							isRedRotate = false;
							isStatueRotate = true;
							redShpere0.transform.GetComponent<Renderer>().material = redMat;
							redShpere1.transform.GetComponent<Renderer>().material = redMat;
							redShpere2.transform.GetComponent<Renderer>().material = redMat;
							redShpere3.transform.GetComponent<Renderer>().material = redMat;
						}
						checkAnsStatue();
					}
					else
					{
						resetStatue();
					}
				}
				break;
			}
		}
	}

	/// <summary>
	/// Same rules as the red statue for index 1: when green is second in order, one turn reaches
	/// its answer of 1.
	/// </summary>
	void tapZoom1R01GreenStatue()
	{
		if(Physics.Raycast(ray, out hit, 1e+07f, 1 << 8))
		{
			selectedGameObject = hit.collider.gameObject;
			switch (selectedGameObject.name)
			{
			case "GreenStatue":
				if(isStatueRotate && isGreenRotate)
				{
					isStatueRotate = false;
					selectedGameObject.transform.Rotate(new Vector3(0, 1, 0), 90.0f);
					SoundManager.Instance.PlaySetStatueAudio();
					if(intStatueFlowAnsCt[flowCt]==1)
					{
						int count = intStatueCt[1];
						count++;
						if(count>3)
						{
							count=0;
						}
						intStatueCt[1]=count;
						if(intStatueCt[1]==intStatueAnsCt[1])
						{
							flowCt++;
							isGreenRotate = false;
							isStatueRotate = true;
							greenShpere0.transform.GetComponent<Renderer>().material = greenMat;
							greenShpere1.transform.GetComponent<Renderer>().material = greenMat;
							greenShpere2.transform.GetComponent<Renderer>().material = greenMat;
							greenShpere3.transform.GetComponent<Renderer>().material = greenMat;
						}
						checkAnsStatue();
					}
					else
					{
						resetStatue();
					}
				}
				break;
			}
		}
	}

	/// <summary>
	/// Blue is index 3 and last in order; its single required turn lets checkAnsStatue see all four
	/// answers.
	/// </summary>
	void tapZoom1R03BlueStatue()
	{
		if(Physics.Raycast(ray, out hit, 1e+07f, 1 << 8))
		{
			selectedGameObject = hit.collider.gameObject;
			switch (selectedGameObject.name)
			{
			case "BlueStatue":
				if(isStatueRotate && isBlueRotate)
				{
					isStatueRotate = false;
					selectedGameObject.transform.Rotate(new Vector3(0, 1, 0), 90.0f);
					SoundManager.Instance.PlaySetStatueAudio();
					if(intStatueFlowAnsCt[flowCt]==3)
					{
						int count = intStatueCt[3];
						count++;
						if(count>3)
						{
							count=0;
						}
						intStatueCt[3]=count;

						if(intStatueCt[3]==intStatueAnsCt[3])
						{
							flowCt++;
							isBlueRotate = false;
							isStatueRotate = true;
							blueShpere0.transform.GetComponent<Renderer>().material = blueMat;
							blueShpere1.transform.GetComponent<Renderer>().material = blueMat;
							blueShpere2.transform.GetComponent<Renderer>().material = blueMat;
							blueShpere3.transform.GetComponent<Renderer>().material = blueMat;
						}
						checkAnsStatue();
					}
					else
					{
						resetStatue();
					}

				}
				break;
			}
		}
	}


	/// <summary>
	/// Cycles a button through three faces, 0→1→2→0, by hiding the three InnerButton children and
	/// showing the one for the new count. The button must have all three children.
	/// </summary>
	private int countMusicBox(GameObject tarObj, int tarCt)
	{
		tarCt++;
		if(tarCt > 2)
		{
			tarCt = 0;
		}
		tarObj.transform.FindChild("InnerButton00").gameObject.SetActive(false);
		tarObj.transform.FindChild("InnerButton01").gameObject.SetActive(false);
		tarObj.transform.FindChild("InnerButton02").gameObject.SetActive(false);
		if(tarCt == 0)
		{
			tarObj.transform.FindChild("InnerButton00").gameObject.SetActive(true);
		}
		else if(tarCt == 1)
		{
			tarObj.transform.FindChild("InnerButton01").gameObject.SetActive(true);
		}
		else if(tarCt == 2)
		{
			tarObj.transform.FindChild("InnerButton02").gameObject.SetActive(true);
		}
		return tarCt;
	}

	/// <summary>
	/// Picks one of three stages by flag: the Pipe pickup once the cover is open, the four buttons
	/// after the Diamond is placed, and otherwise the Diamond item, which mounts MusicBoxButton00.
	/// </summary>
	void tapZoom1R02MusicBox()
	{
		if(getBoolCheck("isOpenMusicBoxCover"))
		{
			if(Physics.Raycast(ray, out hit, 1e+07f, 1 << 10))
			{
				selectedGameObject = hit.collider.gameObject;
				switch (selectedGameObject.name)
				{
				case "Pipe":
					selectedGameObject.SetActive(false);
					setBoolCheck("getPipe", true);
					setItemList(selectedGameObject.name);
					SoundManager.Instance.PlayGetItemAudio();
					hintManager.setHintCt(7);
					break;
				}
			}
		}
		else
		{
			if(getBoolCheck("setMusicBoxButton00"))
			{
				if(Physics.Raycast(ray, out hit, 1e+07f, 1 << 12))
				{
					selectedGameObject = hit.collider.gameObject;
					switch (selectedGameObject.name)
					{
					case "MusicBoxButton00":
					case "MusicBoxButton01":
					case "MusicBoxButton02":
					case "MusicBoxButton03":
						string strBtnCount = selectedGameObject.name;
						int intBtnPos = int.Parse(strBtnCount.Substring(strBtnCount.Length-1));
						// Counters start at 0, so with answers 0,1,2,1 the shortest solution is
						// one tap on button 01, two on 02 and one on 03. Button 00 already matches
						// unless it is tapped; three taps bring it back.
						intMusicBoxCt[intBtnPos] = countMusicBox(selectedGameObject, intMusicBoxCt[intBtnPos]);
						SoundManager.Instance.PlayKnobAudio();
						if(checkArrayNum(intMusicBoxCt,intMusicBoxAnsCt))
						{
							SoundManager.Instance.PlayCoverOpenAudio();
							// The cover opens to 90° on x, as loadSaveData restores it.
							iTween.RotateTo(MusicBoxCover, iTween.Hash("x", 90, "islocal", true, "delay", 1.0f));
							setBoolCheck("isOpenMusicBoxCover", true);
						}
						break;
					}
				}
			}
			else
			{
				if(Physics.Raycast (ray, out hit, 1e+07f, 1 << 8))
				{
					selectedGameObject = hit.collider.gameObject;
					switch (selectedGameObject.name)
					{
					case "MusicBox":
						ItemListObject item = itemList.GetComponent<ItemListObject>();
						if(item.getSelectItem()=="Diamond")
						{
							SoundManager.Instance.PlaySetGripAudio();
							MusicBoxButton00.SetActive(true);
							item.delItem();
							setBoolCheck("setMusicBoxButton00", true);
							hintManager.setHintCt(6);
						}
						break;
					}
				}
			}
		}

	}

	/// <summary>
	/// Before the pendant is obtainable, the four buttons on layer 12 count presses once the glass
	/// cover is open. Afterwards, Clover and Diamond can be picked from layer 10.
	/// </summary>
	void tapZoom1R02GlassCase()
	{
		if(getBoolCheck("getablePendant"))
		{
			if(Physics.Raycast(ray, out hit, 1e+07f, 1 << 10))
			{
				selectedGameObject = hit.collider.gameObject;
				switch (selectedGameObject.name)
				{
				case "Clover":
					selectedGameObject.SetActive(false);
					setBoolCheck("getClover", true);
					setItemList(selectedGameObject.name);
					SoundManager.Instance.PlayGetItemAudio();
					break;
				case "Diamond":
					selectedGameObject.SetActive(false);
					setBoolCheck("getDiamond", true);
					setItemList(selectedGameObject.name);
					SoundManager.Instance.PlayGetItemAudio();
					break;
				}
			}
		}
		else
		{
			if(Physics.Raycast(ray, out hit, 1e+07f, 1 << 12))
			{
				selectedGameObject = hit.collider.gameObject;
				switch (selectedGameObject.name)
				{
				case "GlassCaseButton00":
				case "GlassCaseButton01":
				case "GlassCaseButton02":
				case "GlassCaseButton03":
					if(getBoolCheck("openGlassCover"))
					{
						string strBtnCount = selectedGameObject.name;
						int intBtnPos = int.Parse(strBtnCount.Substring(strBtnCount.Length-1));
						Vector3[] UP = new Vector3[2];
						UP[0] = new Vector3(selectedGameObject.transform.position.x, 1.6300f, selectedGameObject.transform.position.z);
						UP[1] = new Vector3(selectedGameObject.transform.position.x, 1.6500f, selectedGameObject.transform.position.z);
						SoundManager.Instance.PlayPendantAudio();
						iTween.MoveTo(selectedGameObject, iTween.Hash("path", UP));
						// Counts only grow, so the answer 4,1,3,5 must be hit exactly, for example
						// four presses on button 00 and five on 03, with no extra press.
						intGlassBtnCt[intBtnPos] = intGlassBtnCt[intBtnPos]+1;
						if(checkArrayNum(intGlassBtnCt,intGlassBtnAnsCt))
						{
							iTween.MoveTo(GlassCaseButton02, iTween.Hash("y", 1.386441f, "time", 1.0f));
							iTween.MoveTo(GlassCaseButton03, iTween.Hash("y", 1.386441f, "time", 1.0f));
							setBoolCheck("getablePendant", true);
							hintManager.setHintCt(5);
						}
					}
					break;
				}
			}
		}
	}

	/// <summary>
	/// Quarter turn around y per tap; the count wraps 3 to 0 after a full circle.
	/// </summary>
	int countDish(GameObject targetGameObj, int tarCt)
	{
		tarCt++;
		if(tarCt > 3)
		{
			tarCt = 0;
		}
		targetGameObj.transform.Rotate(new Vector3(0, 1, 0), 90.0f);
		return tarCt;
	}

	/// <summary>
	/// End of the glass-cover tween. It returns to room 1 and the top-door pose of searchRoom's
	/// CabinetTopDoor case, reuses selectedGameObject's name as the status, which the touch lock
	/// has kept unchanged, and lifts the lock.
	/// </summary>
	void OnCompleteHandler01()
	{
		roomNum = 1;
		mainCamera.transform.position = new Vector3(roomObjects[roomNum].transform.position.x, camPosY, camPosZ);
		strStatus = selectedGameObject.name;
		setCamera(19.377f, 2.29f, -0.88f, 357.8083f, 0f, 0f);
		isNotTouch = false;
	}

	/// <summary>
	/// Invoked one second after the dish answer. It leaves the zoom and shows room 2 as set by the
	/// caller, then opens the cover after a further second.
	/// </summary>
	void openGlassCover()
	{
		setBuckZoom();
		setIsZoomUP(false);
		btnObject.setZoomStatus();
		SoundManager.Instance.PlayCoverOpenAudio();
		mainCamera.transform.position = new Vector3(roomObjects[roomNum].transform.position.x, camPosY, camPosZ);
		iTween.RotateTo(GlassCaseCover, iTween.Hash("y", -110.0f, "islocal", true, "time", 1.0f, "delay", 1.0f, "oncomplete", "OnCompleteHandler01", "oncompletetarget", this.gameObject));
	}
		
	/// <summary>
	/// Dishes turn only after the top door is open and until the glass cover is; the last digit of
	/// the name selects the counter.
	/// </summary>
	void tapZoom1R02TopDoor()
	{
		if(Physics.Raycast(ray, out hit, 1e+07f, 1 << 11))
		{			
			selectedGameObject = hit.collider.gameObject;
			switch (selectedGameObject.name)
			{
			case "Dish00":
			case "Dish01":
			case "Dish02":
			case "Dish03":
			case "Dish04":
			case "Dish05":
				if(getBoolCheck("openTopDoor")&&!getBoolCheck("openGlassCover"))
				{
					string strCount = selectedGameObject.name;
					int intPos = int.Parse(strCount.Substring(strCount.Length-1));							
					intDishCt[intPos] = countDish(selectedGameObject, intDishCt[intPos]);
					SoundManager.Instance.PlayMoveTestTubeAudio();
					// Counters start at 0, so answers 3,2,1,3,0,1 mean three taps on Dish00, two
					// on Dish01, one on Dish02, three on Dish03, none or four on Dish04 and one on
					// Dish05.
					if(checkArrayNum(intDishCt,intDishAnsCt))
					{
						Invoke("openGlassCover", 1.0f);
						roomNum = 2;
						isNotTouch = true;
						setBoolCheck("openGlassCover", true);
						hintManager.setHintCt(4);
					}
				}
				break;
			}
		}
	}

	/// <summary>
	/// Compares world x positions pairwise. The pieces must run Fork01, Knife00, Knife01, Spoon00,
	/// Fork00, Spoon01 with strictly increasing x; equal x fails.
	/// </summary>
	bool checkPos()
	{
		bool isInOrder = false;
		if(Fork01.transform.position.x < Knife00.transform.position.x)
		{
			if(Knife00.transform.position.x < Knife01.transform.position.x)
			{
				if(Knife01.transform.position.x < Spoon00.transform.position.x)
				{
					if(Spoon00.transform.position.x < Fork00.transform.position.x)
					{
						if(Fork00.transform.position.x < Spoon01.transform.position.x)
						{
							isInOrder = true;
						}
					}
				}
			}
		}
		return isInOrder;
	}

	/// <summary>
	/// Two-tap swap. The first tap lifts the piece to y 1.556999 and saves its position and object.
	/// The next tap on any piece puts the lifted one at that piece's x and z at its own saved
	/// height, and moves the tapped piece to the saved x and z at its own height. Tapping the
	/// lifted piece again therefore drops it back where it was.
	/// </summary>
	void changePos(GameObject tarObj)
	{
		int i = 0;
		float zPos;
		foreach(string item in CutleryPatarn)
		{
			if(item == tarObj.name)
			{
				if(strUpObjName == string.Empty)
				{
					if(CutleryPos[i])
					{
						CutleryPos[i] = false;
						zPos = 1.500999f;
						strUpObjName = string.Empty;
						SoundManager.Instance.PlayMoveTestTubeAudio();
					}
					else
					{
						CutleryPos[i] = true;
						backPosX = selectedGameObject.transform.position.x;
						backPosY = selectedGameObject.transform.position.y;
						backPosZ = selectedGameObject.transform.position.z;
						backObj = selectedGameObject;
						zPos = 1.556999f;
						strUpObjName = item;
					}

					if(strUpObjName==string.Empty)
					{
						selectedGameObject.transform.position = new Vector3(selectedGameObject.transform.position.x
							, backPosY
							, selectedGameObject.transform.position.z);
					}
					else
					{
						selectedGameObject.transform.position = new Vector3(selectedGameObject.transform.position.x
							, zPos
							, selectedGameObject.transform.position.z);
					}
				}
				else
				{
					// Order matters: backObj is moved using the tapped piece's current x and z
					// before that piece is moved to the saved spot.
					SoundManager.Instance.PlayPutCupAudio();
					backObj.transform.position = new Vector3(selectedGameObject.transform.position.x
						, backPosY
						, selectedGameObject.transform.position.z);
					selectedGameObject.transform.position = new Vector3(backPosX
						, selectedGameObject.transform.position.y
						, backPosZ);

					strUpObjName = string.Empty;
					CutleryPos = new bool[6];
				}
				break;
			}
			i++;
		}
	}

	/// <summary>
	/// Invoked one second after the cutlery order is right. It leaves the zoom, then both top doors
	/// swing open after a further second.
	/// </summary>
	private void cabinetTopOpen()
	{
		SoundManager.Instance.PlayLockerOpenAudio();
		setBuckZoom();
		setIsZoomUP(false);
		btnObject.setZoomStatus();
		iTween.RotateTo(CabinetTopDoor00, iTween.Hash("z", -90.0f, "islocal", true, "delay", 1.0f));
		iTween.RotateTo(CabinetTopDoor01, iTween.Hash("z", 90.0f, "islocal", true, "delay", 1.0f));
	}

	/// <summary>
	/// Pieces can be moved only after the Knife00 item has been placed on the plate, and they lock
	/// once the top door opens.
	/// </summary>
	void tapZoom1R01CutleryPlate()
	{
		if(getBoolCheck("setKnife00"))
		{
			if(Physics.Raycast (ray, out hit, 1e+07f, 1 << 11))
			{
				selectedGameObject = hit.collider.gameObject;
				switch (selectedGameObject.name)
				{
				case "Spoon00":
				case "Spoon01":
				case "Fork00":
				case "Fork01":
				case "Knife00":
				case "Knife01":
					if(!getBoolCheck("openTopDoor"))
					{
						changePos(selectedGameObject);
						if(checkPos())
						{
							// The flag is written at once, so further taps skip changePos while
							// the doors wait one second.
							Invoke("cabinetTopOpen", 1.0f);
							setBoolCheck("openTopDoor", true);
							hintManager.setHintCt(3);
						}
					}
					break;
				}
			}
		}
		else
		{
			if(Physics.Raycast (ray, out hit, 1e+07f, 1 << 8))
			{
				selectedGameObject = hit.collider.gameObject;
				switch (selectedGameObject.name)
				{
				case "CutleryPlate":
					ItemListObject item = itemList.GetComponent<ItemListObject>();
					if(item.getSelectItem()=="Knife00")
					{
						Knife00.SetActive(true);
						item.delItem();
						setBoolCheck("setKnife00", true);
						SoundManager.Instance.PlayMoveTestTubeAudio();
					}
					break;
				}
			}
		}
	}

	/// <summary>
	/// Each solved chess stage lets its reward be taken from the turned painting, which then closes
	/// again. The three checks are independent, so one tap runs through every stage whose flags are
	/// set.
	/// </summary>
	void tapZoom1R03ChessPaintings()
	{
		if(getBoolCheck("openChessPaint"))
		{
			if(!getBoolCheck("getKnife00"))
			{
				if(Physics.Raycast(ray, out hit, 1e+07f, 1 << 10))
				{
					selectedGameObject = hit.collider.gameObject;
					switch (selectedGameObject.name)
					{
					case "Knife00":
						selectedGameObject.SetActive(false);
						setBoolCheck("getKnife00", true);
						setItemList(selectedGameObject.name);
						SoundManager.Instance.PlayGetItemAudio();
						iTween.RotateTo(ChessPaintings, iTween.Hash("y", 0.0f, "islocal", true));
						hintManager.setHintCt(2);
						break;
					}
				}
			}
		}
		if(getBoolCheck("openChessPaint2"))
		{
			Debug.Log("tap02");
			if(!getBoolCheck("getScrew01"))
			{
				if(Physics.Raycast(ray, out hit, 1e+07f, 1 << 10))
				{
					selectedGameObject = hit.collider.gameObject;
					switch (selectedGameObject.name)
					{
					case "Screw01":
						selectedGameObject.SetActive(false);
						setBoolCheck("getScrew01", true);
						setItemList(selectedGameObject.name);
						SoundManager.Instance.PlayGetItemAudio();
						iTween.RotateTo(ChessPaintings, iTween.Hash("y", 0.0f, "islocal", true));
						hintManager.setHintCt(11);
						break;
					}
				}
			}
		}
		if(getBoolCheck("openChessPaint3"))
		{
			if(!getBoolCheck("getGoldKing"))
			{
				if(Physics.Raycast(ray, out hit, 1e+07f, 1 << 10))
				{
					selectedGameObject = hit.collider.gameObject;
					switch (selectedGameObject.name)
					{
					case "GoldKing":
						selectedGameObject.SetActive(false);
						setBoolCheck("getGoldKing", true);
						setItemList(selectedGameObject.name);
						SoundManager.Instance.PlayGetItemAudio();
						iTween.RotateTo(ChessPaintings, iTween.Hash("y", 0.0f, "islocal", true));
						hintManager.setHintCt(16);
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// Swaps board contents: the cell holding the selected piece receives whatever was on the
	/// target cell, and the target gets the selected piece. Example from the start layout
	/// 5,6,0,1,0,3,4,0,2: moving the Pawn (1) in cell 3 to ChessPlate04 gives pastNum 0, cell 3
	/// becomes 0 and cell 4 becomes 1, so no other piece moves.
	/// </summary>
	private void setChessPos(int num, GameObject tarPanelObj)
	{
		int pastNum=0;

		for(int i = 0; i<9; i++)
		{
			if(chessNowPos[i]==selectChessNum)
			{
				pastNum=chessNowPos[num];
				chessNowPos[i] = chessNowPos[num];
				break;
			}
		}
		chessNowPos[num]=selectChessNum;

		// The displaced piece goes to the selected piece's x and z, which are still those of the
		// source cell because the selected piece moves only in the next switch; swapping the two
		// switches would break that. Each piece type has its own resting height.
		switch(pastNum)
		{
		case 1:
			BoardPawn.transform.position = new Vector3(selectChessObj.transform.position.x, 1.454f, selectChessObj.transform.position.z);
			break;
		case 2:
			BoardBishop.transform.position = new Vector3(selectChessObj.transform.position.x, 1.419f, selectChessObj.transform.position.z);
			break;
		case 3:
			BoardRook.transform.position = new Vector3(selectChessObj.transform.position.x, 1.454f, selectChessObj.transform.position.z);
			break;
		case 4:
			BoardKnight.transform.position = new Vector3(selectChessObj.transform.position.x, 1.391f, selectChessObj.transform.position.z);
			break;
		case 5:
			BoardKing.transform.position = new Vector3(selectChessObj.transform.position.x, 1.480f, selectChessObj.transform.position.z);
			break;
		case 6:
			BoardQueen.transform.position = new Vector3(selectChessObj.transform.position.x, 1.484f, selectChessObj.transform.position.z);
			break;
		}

		switch(selectChessNum)
		{
		case 1:
			BoardPawn.transform.position = new Vector3(tarPanelObj.transform.position.x, 1.454f, tarPanelObj.transform.position.z);
			break;
		case 2:
			BoardBishop.transform.position = new Vector3(tarPanelObj.transform.position.x, 1.419f, tarPanelObj.transform.position.z);
			break;
		case 3:
			BoardRook.transform.position = new Vector3(tarPanelObj.transform.position.x, 1.454f, tarPanelObj.transform.position.z);
			break;
		case 4:
			BoardKnight.transform.position = new Vector3(tarPanelObj.transform.position.x, 1.391f, tarPanelObj.transform.position.z);
			break;
		case 5:
			BoardKing.transform.position = new Vector3(tarPanelObj.transform.position.x, 1.480f, tarPanelObj.transform.position.z);
			break;
		case 6:
			BoardQueen.transform.position = new Vector3(tarPanelObj.transform.position.x, 1.484f, tarPanelObj.transform.position.z);
			break;
		}
	}

	/// <summary>
	/// Stage 1 needs the Pawn on cell 4, Rook on 7, Knight on 2 and Bishop on 6; other cells are
	/// ignored.
	/// </summary>
	bool isCheckChessAns01()
	{
		bool isAnswer = false;
		if(chessNowPos[4] == 1 && chessNowPos[7] == 3 && chessNowPos[2] == 4 && chessNowPos[6] == 2)
		{
			isAnswer = true;
		}
		return isAnswer;
	}

	/// <summary>
	/// Stage 2 adds the Queen: Pawn on 1, Rook on 5, Knight on 4, Bishop on 0, Queen on 6.
	/// </summary>
	bool isCheckChessAns02()
	{
		bool isAnswer = false;
		if(chessNowPos[1] == 1 && chessNowPos[5] == 3 && chessNowPos[4] == 4 && chessNowPos[0] == 2&& chessNowPos[6] == 6)
		{
			isAnswer = true;
		}
		return isAnswer;
	}

	/// <summary>
	/// Stage 3 uses all six pieces: Pawn on 3, Rook on 1, Knight on 0, Bishop on 5, Queen on 7,
	/// King on 8.
	/// </summary>
	bool isCheckChessAns03()
	{
		bool isAnswer = false;
		if(chessNowPos[3] == 1 && chessNowPos[1] == 3 && chessNowPos[0] == 4 && chessNowPos[5] == 2&& chessNowPos[7] == 6&& chessNowPos[8] == 5)
		{
			isAnswer = true;
		}
		return isAnswer;
	}

	/// <summary>
	/// Shared by all three stages: leaves the zoom, then turns the painting open after a second.
	/// </summary>
	void chessOpen01()
	{
		SoundManager.Instance.PlayCoverOpenAudio();
		setBuckZoom();
		setIsZoomUP(false);
		btnObject.setZoomStatus();
		iTween.RotateTo(ChessPaintings, iTween.Hash("y", 90.0f, "islocal", true, "delay", 1.0f));
	}

	/// <summary>
	/// Three modes. A lifted piece waits for a plate on layer 17; with isMoveChess set, a tap lifts
	/// a piece from layer 11; otherwise the Bishop, Queen or King item is placed on the board,
	/// which enables moving.
	/// </summary>
	void tapZoom1R03ChessBoard()
	{
		if(isSelectChess)
		{
			if(Physics.Raycast(ray, out hit, 1e+07f, 1 << 17))
			{
				selectedGameObject = hit.collider.gameObject;
				switch (selectedGameObject.name)
				{
				case "ChessPlate00":
				case "ChessPlate01":
				case "ChessPlate02":
				case "ChessPlate03":
				case "ChessPlate04":
				case "ChessPlate05":
				case "ChessPlate06":
				case "ChessPlate07":
				case "ChessPlate08":
					string strCount = selectedGameObject.name;
					int intPos = int.Parse(strCount.Substring(strCount.Length-1));
					setChessPos(intPos, selectedGameObject);
					isSelectChess = false;
					SoundManager.Instance.PlayMoveTestTubeAudio();

					// Each solved stage clears isMoveChess, so the pieces freeze until the next
					// item is placed on the board.
					if (isCheckChessAns01())
					{
						if (!getBoolCheck("openChessPaint"))
						{
							Invoke("chessOpen01", 1.0f);
							setBoolCheck("openChessPaint", true);
							setBoolCheck("isMoveChess", false);
						}
					}
					if (getBoolCheck("openChessPaint") && isCheckChessAns02() && !getBoolCheck("openChessPaint2"))
					{
						Invoke("chessOpen01", 1.0f);
						// Stage 2 shows getScrewObj before the painting turns.
						getScrewObj.SetActive(true);
						setBoolCheck("openChessPaint2", true);
						setBoolCheck("isMoveChess", false);
					}
					if (getBoolCheck("openChessPaint2") && isCheckChessAns03())
					{
						getGoldKing.SetActive(true);
						Invoke("chessOpen01", 1.0f);
						setBoolCheck("openChessPaint3", true);
						setBoolCheck("isMoveChess", false);
					}
					break;
				}
			}
		}
		else if(getBoolCheck("isMoveChess"))
		{
			if(Physics.Raycast(ray, out hit, 1e+07f, 1 << 11))
			{
				selectedGameObject = hit.collider.gameObject;
				switch (selectedGameObject.name)
				{
				case "Pawn":
					isSelectChess = true;
					selectChessNum = 1;
					selectChessObj = selectedGameObject;
					selectObjName = selectedGameObject.name;
					// The raised height marks the selection; setChessPos drops the piece to its
					// resting height.
					selectedGameObject.transform.position = new Vector3(selectedGameObject.transform.position.x, 1.526f, selectedGameObject.transform.position.z);
					break;
				case "Bishop":
					isSelectChess = true;
					selectChessNum = 2;
					selectChessObj = selectedGameObject;
					selectedGameObject.transform.position = new Vector3(selectedGameObject.transform.position.x, 1.490f, selectedGameObject.transform.position.z);
					break;
				case "Rook":
					isSelectChess = true;
					selectChessNum = 3;
					selectChessObj = selectedGameObject;
					selectedGameObject.transform.position = new Vector3(selectedGameObject.transform.position.x, 1.526f, selectedGameObject.transform.position.z);
					break;
				case "Knight":
					isSelectChess = true;
					selectChessNum = 4;
					selectChessObj = selectedGameObject;
					selectedGameObject.transform.position = new Vector3(selectedGameObject.transform.position.x, 1.473f, selectedGameObject.transform.position.z);
					break;
				case "King":
					isSelectChess = true;
					selectChessNum = 5;
					selectChessObj = selectedGameObject;
					selectedGameObject.transform.position = new Vector3(selectedGameObject.transform.position.x, 1.526f, selectedGameObject.transform.position.z);
					break;
				case "Queen":
					isSelectChess = true;
					selectChessNum = 6;
					selectChessObj = selectedGameObject;
					selectedGameObject.transform.position = new Vector3(selectedGameObject.transform.position.x, 1.526f, selectedGameObject.transform.position.z);
					break;
				}
			}
		}
		else
		{
			if(Physics.Raycast (ray, out hit, 1e+07f, 1 << 8))
			{
				selectedGameObject = hit.collider.gameObject;
				switch (selectedGameObject.name)
				{
				case "ChessBoard":
					ItemListObject item = itemList.GetComponent<ItemListObject>();
					if(item.getSelectItem()=="Bishop")
					{
						BoardBishop.SetActive(true);
						item.delItem();
						setBoolCheck("setBishop", true);
						setBoolCheck("isMoveChess", true);
						SoundManager.Instance.PlayPutCupAudio();
					}
					else if(item.getSelectItem()=="Queen")
					{
						BoardQueen.SetActive(true);
						item.delItem();
						setBoolCheck("setQueen", true);
						setBoolCheck("isMoveChess", true);
						SoundManager.Instance.PlayPutCupAudio();
					}
					else if(item.getSelectItem()=="King")
					{
						BoardKing.SetActive(true);
						item.delItem();
						setBoolCheck("setKing", true);
						setBoolCheck("isMoveChess", true);
						SoundManager.Instance.PlayPutCupAudio();
					}
					break;
				}
			}
		}
	}

	/// <summary>
	/// Handles the yellow statue once the bottom doors are open. In the same tap it then tries the
	/// key plate (with the CloverKey item) or, on a miss, the two drawers, which open a second zoom
	/// with the camera looking down into them.
	/// </summary>
	void tapZoom1R00UnderCabinet()
	{
		if(getBoolCheck("isOpenCabinetBottom"))
		{
			if(Physics.Raycast(ray, out hit, 1e+07f, 1 << 11))
			{
				selectedGameObject = hit.collider.gameObject;
				switch (selectedGameObject.name)
				{
				case "YellowStatue":
					if(isStatueRotate && isYellowRotate)
					{
						isStatueRotate = false;
						SoundManager.Instance.PlaySetStatueAudio();
						selectedGameObject.transform.Rotate(new Vector3(0, 1, 0), 90.0f);
						// Yellow comes first in intStatueFlowAnsCt and needs three quarter turns.
						if(intStatueFlowAnsCt[flowCt]==0)
						{
							int count = intStatueCt[0];
							count++;
							if(count>3)
							{
								count=0;
							}
							intStatueCt[0]=count;

							if(intStatueCt[0]==intStatueAnsCt[0])
							{
								flowCt++;
								isYellowRotate = false;
								isStatueRotate = true;
								yellowShpere0.transform.GetComponent<Renderer>().material = yellowMat;
								yellowShpere1.transform.GetComponent<Renderer>().material = yellowMat;
								yellowShpere2.transform.GetComponent<Renderer>().material = yellowMat;
								yellowShpere3.transform.GetComponent<Renderer>().material = yellowMat;
							}
							checkAnsStatue();
						}
						else
						{
							resetStatue();
						}
					}
					break;
				}
			}
		}
		// This raycast runs whether or not the statue branch matched, so the key plate and drawers
		// stay reachable after the bottom opens.
		if(Physics.Raycast(ray, out hit, 1e+07f, 1 << 10))
		{
			selectedGameObject = hit.collider.gameObject;
			switch (selectedGameObject.name)
			{
			case "CabinetKeyPlate":
				ItemListObject item = itemList.GetComponent<ItemListObject>();
				if(item.getSelectItem()=="CloverKey")
				{
					selectedGameObject.SetActive(false);
					item.delItem();
					SoundManager.Instance.PlayCoverOpenAudio();
					setBoolCheck("isOpenCabinetBottom", true);
					// The same door angles that loadSaveData restores for isOpenCabinetBottom.
					iTween.RotateTo(CabinetBottomDoor00, iTween.Hash("z", -110.0f, "islocal", true));
					iTween.RotateTo(CabinetBottomDoor01, iTween.Hash("z", 110.0f, "islocal", true));
					hintManager.setHintCt(9);
				}
				break;
			}
		}
		else
		{
			if(Physics.Raycast(ray, out hit, 1e+07f, 1 << 8))
			{
				selectedGameObject = hit.collider.gameObject;
				switch (selectedGameObject.name)
				{
				case "CabinetDrawer00":
					strStatus = selectedGameObject.name;
					isZoomUp2 = true;
					SoundManager.Instance.PlayDrawerOpenAudio();
					iTween.MoveTo(CabinetDrawer00, iTween.Hash("y", 0.97f,  "islocal", true));
					mainCamera.transform.position = new Vector3(19.074f, 2.15f, 0.44f);
					mainCamera.transform.rotation = Quaternion.Euler(58.596f,0,0);
					isOpenDrawer00 = true;
					break;
				case "CabinetDrawer01":
					strStatus = selectedGameObject.name;
					isZoomUp2 = true;
					SoundManager.Instance.PlayDrawerOpenAudio();
					iTween.MoveTo(CabinetDrawer01, iTween.Hash("y", 0.97f,  "islocal", true));
					mainCamera.transform.position = new Vector3(19.67f, 2.15f, 0.44f);
					mainCamera.transform.rotation = Quaternion.Euler(58.596f,0,0);
					isOpenDrawer01 = true;
					break;
				case "CabinetBottomDoor00":
				case "CabinetBottomDoor01":
					break;
				}
			}
		}
	}

	/// <summary>
	/// Room-level dispatch. A hit on layer 8 sets strStatus to the object's name and usually zooms
	/// in with setCamera, which sets isZoomUp. Cases whose flag check fails still leave strStatus
	/// changed.
	/// </summary>
	public void searchRoom()
	{
		ItemCanvasObject item = itemCanvas.GetComponent<ItemCanvasObject>();
		if(!item.isVisible)
		{
			selectedGameObject = null;
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if(Physics.Raycast(ray, out hit, 1e+07f, 1 << 8))
			{
				selectedGameObject = hit.collider.gameObject;
				strStatus = selectedGameObject.name;
				switch (selectedGameObject.name)
				{
				// 部屋1
				case "Door":
					strStatus = selectedGameObject.name;
					setCamera(15.99f, 1.630f, -1.6f, 0f, 0f, 0f);
					cameraSystem.fieldOfView = 80.0f;
					break;
				case "Poster":
					strStatus = selectedGameObject.name;
					setCamera(15.077f, 1.95f, 0.026f, 0f, 0f, 0f);
					break;
				case "Gramophone":
					strStatus = selectedGameObject.name;
					setCamera(17.03f, 1.63f, -1.6f, 0f, 0f, 0f);
					break;

				// 部屋2
				case "RedStatue":
					strStatus = selectedGameObject.name;
					setCamera(16.97f, 0.91f, -0.87f, 12.65496f, 0f, 0f);
					break;
				case "CabinetTopDoor00":
				case "CabinetTopDoor01":
					strStatus = selectedGameObject.name;
					setCamera(19.377f, 2.29f, -0.88f, 357.8083f, 0f, 0f);
					break;

				case "CutleryPlate":
					strStatus = selectedGameObject.name;
					setCamera(19.360f, 2.06f, 0.54f, 37.87001f, 0f, 0f);
					break;

				case "CabinetDrawer00":
				case "CabinetDrawer01":
				case "CabinetBottomDoor00":
				case "CabinetBottomDoor01":
					strStatus = selectedGameObject.name;
					setCamera(19.360f, 1.159f, -0.943f, 7.860632f, 0f, 0f);
					break;

				case "Clock":
					strStatus = selectedGameObject.name;
					setCamera(20.73f, 2.51f, -1.09f, 14.29344f, 0f, 0f);
					break;

				// 部屋3
				case "ChessFloor":
					strStatus = selectedGameObject.name;
					setCamera(20.73f, 2.51f, -1.09f, 45.31399f, 8.960416f, 6.396341f);
					break;
				case "StatuePainting":
					strStatus = selectedGameObject.name;
					setCamera(7.250f, 2.08f, -0.25f, 355.5947f, 0, 0);
					break;
				case "MusicalScore":
					strStatus = selectedGameObject.name;
					setCamera(8.768f, 2.08f, -0.25f, 355.5947f, 0, 0);
					break;
				case "CutleryBook":
					strStatus = selectedGameObject.name;
					setCamera(7.370f, 2.09f, -0.1f, 50.11605f, 0, 0);
					break;
				case "GreenStatue":
					strStatus = selectedGameObject.name;
					setCamera(8.700f, 2.09f, -0.1f, 27.17157f, 0, 0);
					break;
				case "GlassCase":
					// Entering the glass case restarts the button counts every time.
					intGlassBtnCt = new int[4];
					strStatus = selectedGameObject.name;
					setCamera(7.993f, 1.617f, -0.205f, 4.776407f, 0, 0);
					break;

				// 部屋3_本棚右
				case "ChessPaintings":
					strStatus = selectedGameObject.name;
					setCamera(25.81f, 2.05f, -0.3f, 0f, 0f, 0f);
					break;
				case "ChessBoard":
					strStatus = selectedGameObject.name;
					setCamera(26.172f, 2.347f, 0.104f, 52.2984f, 334.6656f, 6.980416E-06f);
					break;
				case "MusicBox":
					// With the shelf open the view shifts left, e.g. from 27.35 to 26.652 for the
					// music box, and by about the same 0.7 for the other cases here.
					if(getBoolCheck("isOpenShelf"))
					{
						strStatus = selectedGameObject.name;
						setCamera(26.652f, 1.42f, 0.4f, 49.25772f, 0f, 0f);
					}
					else
					{
						strStatus = selectedGameObject.name;
						setCamera(27.35f, 1.42f, 0.4f, 49.25772f, 0f, 0f);
					}
					break;
				case "BlueStatue":
					if(getBoolCheck("isOpenShelf"))
					{
						strStatus = selectedGameObject.name;
						setCamera(26.658f, 2.085f, 0.178f, 2.608543f, 0f, 0f);
					}
					else
					{
						strStatus = selectedGameObject.name;
						setCamera(27.343f, 2.085f, 0.178f, 2.608543f, 0f, 0f);
					}
					break;
				case "CandleStand00":
					if(getBoolCheck("isOpenShelf"))
					{
						strStatus = selectedGameObject.name;
						setCamera(27.16f, 1.41f, 0.26f, 2.608543f, 0f, 0f);
					}
					else
					{
						strStatus = selectedGameObject.name;
						setCamera(27.84f, 1.41f, 0.26f, 2.608543f, 0f, 0f);
					}
					break;
				case "CandleStand01":
					if(getBoolCheck("isOpenShelf"))
					{
						strStatus = selectedGameObject.name;
						setCamera(27.158f, 0.9f, 0.24f, 2.608543f, 0f, 0f);
					}
					else
					{
						strStatus = selectedGameObject.name;
						setCamera(27.84f, 0.9f, 0.24f, 2.608543f, 0f, 0f);
					}
					break;

				// 部屋4
				case "WallCube03":
					// WallCube03 moves into the room behind the shelf without setCamera, so
					// isZoomUp stays false and the next tap is handled here again. The objects
					// below respond only while isUnderRoom is set.
					if(getBoolCheck("isOpenShelf"))
					{
						isUnderRoom = true;
						isRoom4Zoom = false;
						btnObject.setZoomStatus();
						// That room uses room04Object's x, camRoom4PosZ and a field of view of
						// room4FieldOfView (105) instead of the 60° wall view.
						mainCamera.transform.position = new Vector3(room04Object.transform.position.x, camPosY, camRoom4PosZ);
						cameraSystem.fieldOfView = room4FieldOfView;
						mainCamera.transform.rotation = Quaternion.Euler(floatDefaultRotaX, floatDefaultRotaY, floatDefaultRotaZ);
					}
					break;

				case "Sword":
					if(isUnderRoom)
					{
						// isRoom4Zoom tells setBuckZoom to return to the wide room view instead of
						// the wall view.
						isRoom4Zoom = true;
						strStatus = selectedGameObject.name;
						setCamera(27.147f, 2.309f, 1.448f, 354.3783f, 0f, 0f);
						cameraSystem.fieldOfView = 60f;
					}
					break;
				case "Memo":
					if(isUnderRoom)
					{
						isRoom4Zoom = true;
						strStatus = selectedGameObject.name;
						setCamera(27.760f, 2.32f, 2.95f, 45.5449f, 0f, 0f);
						cameraSystem.fieldOfView = 60f;
					}
					break;
				case "Trunk":
					if(isUnderRoom)
					{
						isRoom4Zoom = true;
						strStatus = selectedGameObject.name;
						setCamera(25.660f, 2.13f, 2.48f, 37.05028f, 0f, 0f);
						cameraSystem.fieldOfView = 60f;
					}
					break;
				case "Queen":
					if(isUnderRoom)
					{
						isRoom4Zoom = true;
						strStatus = selectedGameObject.name;
						setCamera(26.680f, 1.65f, 2.58f, 0f, 0f, 0f);
						cameraSystem.fieldOfView = 60f;
					}
					break;
				case "Record":
					if(isUnderRoom)
					{
						isRoom4Zoom = true;
						strStatus = selectedGameObject.name;
						setCamera(26.680f, 1.65f, 2.58f, 0f, 0f, 0f);
						cameraSystem.fieldOfView = 60f;
					}
					break;

				default:
					break;
				}
			}
		}
	}
#endregion


	/// <summary>
	/// Places the camera, applies the given Euler angles as the final rotation and marks the first
	/// zoom level, then lets btnObject update its zoom state. selectedGameObject must be non-null
	/// because its transform is read.
	/// </summary>
	public void setCamera(float posX, float posY, float posZ, float rotaX, float rotaY, float rotaZ)
	{
		mainCamera.transform.position = new Vector3(posX, posY, posZ);
		mainCamera.transform.LookAt(selectedGameObject.transform);
		mainCamera.transform.rotation = Quaternion.Euler(rotaX, rotaY, rotaZ);

		isZoomUp = true;
		btnObject.setZoomStatus();
	}

	/// <summary>
	/// Leaves a second-level zoom. Drawers close and return to the drawer-cabinet pose, clearing
	/// isZoomUp2. The other cases replay the pose saved on entry and restore the first-level
	/// status, e.g. GramophoneCover back to Gramophone, without changing isZoomUp2.
	/// </summary>
	public void setBackZoom2()
	{
		switch(strStatus)
		{
		case "CabinetDrawer00":
			setCamera(19.360f, 1.159f, -0.943f, 7.860632f, 0f, 0f);
			strStatus = "CabinetDrawer00";
			SoundManager.Instance.PlayDrawerCloseAudio();
			iTween.MoveTo(CabinetDrawer00, iTween.Hash("y", -0.05075841f,  "islocal", true));
			isOpenDrawer00 = false;
			isZoomUp2 = false;
			break;
		case "CabinetDrawer01":
			setCamera(19.360f, 1.159f, -0.943f, 7.860632f, 0f, 0f);
			strStatus = "CabinetDrawer01";
			SoundManager.Instance.PlayDrawerCloseAudio();
			iTween.MoveTo(CabinetDrawer01, iTween.Hash("y", -0.05075841f,  "islocal", true));
			isOpenDrawer01 = false;
			isZoomUp2 = false;
			break;
		case "Clock":
			setCamera(floatPosX, floatPosY, floatPosZ, floatRotaX, floatRotaY, floatRotaZ);
			strStatus = "Clock";
			break;
		case "GramophoneCover":
			setCamera(floatPosX, floatPosY, floatPosZ,	floatRotaX,	floatRotaY,	floatRotaZ);
			strStatus = "Gramophone";
			break;
		case "AstronomicalModel":
			setCamera(floatPosX, floatPosY, floatPosZ,	floatRotaX,	floatRotaY,	floatRotaZ);
			strStatus = "AstronomicalModel";
			break;
		case "TrunkCover":
			setCamera(floatPosX, floatPosY, floatPosZ,	floatRotaX,	floatRotaY,	floatRotaZ);
			strStatus = "Trunk";
			break;
		}
	}

	/// <summary>
	/// Leaves any zoom: clears the trunk code entry and strStatus, then returns the camera. Under
	/// the shelf room, a zoomed view goes back to the wide room view, and the wide view goes back
	/// to the current wall, ending isUnderRoom; elsewhere the wall view is restored. isZoomUp
	/// itself is not changed here.
	/// </summary>
	public void setBuckZoom()
	{
		Debug.Log ("setBackZoom strStatus:" + strStatus);
		intTrunkCt = new int[8];
		intTrunkAnsCt = new int[8] { 3, 2, 3, 2, 1, 0, 0, 2 };
		trunkCt = 0;
		strStatus = string.Empty;
		if(isUnderRoom)
		{
			if(isRoom4Zoom)
			{
				Debug.Log ("hogehoge");
				mainCamera.transform.position = new Vector3(room04Object.transform.position.x, camPosY, camRoom4PosZ);
				cameraSystem.fieldOfView = room4FieldOfView;
				isRoom4Zoom = false;
			}
			else
			{
				Debug.Log ("hogehoge!!!");
				mainCamera.transform.position = new Vector3(roomObjects[roomNum].transform.position.x, camPosY, camPosZ);
				cameraSystem.fieldOfView = 60f;
				isUnderRoom = false;
				btnObject.setZoomStatus();
			}
		}
		else
		{
			mainCamera.transform.position = new Vector3(roomObjects[roomNum].transform.position.x, camPosY, camPosZ);
			cameraSystem.fieldOfView = 60f;
		}
		mainCamera.transform.rotation = Quaternion.Euler(floatDefaultRotaX, floatDefaultRotaY, floatDefaultRotaZ);
	}

#region 補助処理

	/// <summary>
	/// Adds the named item to the inventory through ItemListObject and plays the pickup sound.
	/// </summary>
	private void setItemList(string strItem)
	{
		SoundManager.Instance.PlayGetItemAudio();
		ItemListObject item = itemList.GetComponent<ItemListObject>();
		item.getItem(strItem);
	}

	/// <summary>
	/// Shows the text box with the given message.
	/// </summary>
	private void sendMessage(string strMessage)
	{
		TextBox.SetActive( true);
		Text.GetComponent<UnityEngine.UI.Text>().text = strMessage;
	}

	/// <summary>
	/// PlayerPrefs stores progress flags as ints, and only 1 reads as true. A missing key reads as
	/// 0, so on a fresh save every flag is false.
	/// </summary>
	private bool getBoolCheck(string strBoolName)
	{
		if(PlayerPrefs.GetInt(strBoolName) == 1)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Writes 1 or 0 to PlayerPrefs, where loadSaveData reads it back on the next Start.
	/// </summary>
	private void setBoolCheck(string strBoolName, bool isTar)
	{
		if(isTar)
		{
			PlayerPrefs.SetInt(strBoolName, 1);
		}
		else
		{
			PlayerPrefs.SetInt(strBoolName, 0);
		}
	}

	/// <summary>
	/// Advances a digit panel, wrapping 9 to 0, and recolours its children from NumPatarn[new
	/// digit]. Example: tarCt 4 becomes 5 and applies 1,0,1,0,1,1,1, that is on, off, on, off, on,
	/// on, on in child order.
	/// </summary>
	int countBoxPanelUP(GameObject targetGameObj, int tarCt, Material onMaterial, Material offMaterial)
	{
		tarCt++;
		if(tarCt > 9)
		{
			tarCt = 0;
		}
		string strNum = NumPatarn[tarCt];
		string[] intPan = strNum.Split(',');
		int count = 0;
		foreach (Transform child in targetGameObj.transform)
		{
			if(intPan[count] == "1")
			{
				child.gameObject.GetComponent<Renderer>().material = onMaterial;
			}
			else
			{
				child.gameObject.GetComponent<Renderer>().material = offMaterial;
			}
			count++;
		}
		return tarCt;
	}

	/// <summary>
	/// Same three-state cycle as countMusicBox, using the CrescentMoonButton, HalfMoonButton and
	/// FullMoonButton children.
	/// </summary>
	int countMoonUP(GameObject targetGameObj	, int tarCt)
	{
		tarCt++;
		if(tarCt > 2)
		{
			tarCt = 0;
		}
		targetGameObj.transform.FindChild("CrescentMoonButton").gameObject.SetActive(false);
		targetGameObj.transform.FindChild("HalfMoonButton").gameObject.SetActive(false);
		targetGameObj.transform.FindChild("FullMoonButton").gameObject.SetActive(false);

		if(tarCt == 0)
		{
			targetGameObj.transform.FindChild("CrescentMoonButton").gameObject.SetActive(true);
		}
		else if(tarCt == 1)
		{
			targetGameObj.transform.FindChild("HalfMoonButton").gameObject.SetActive(true);
		}
		else if(tarCt == 2)
		{
			targetGameObj.transform.FindChild("FullMoonButton").gameObject.SetActive(true);
		}
		return tarCt;
	}

	/// <summary>
	/// True when every element of the first array equals the answer at the same index. The answer
	/// array needs at least as many elements, and the loop does not stop early at a mismatch.
	/// </summary>
	private bool checkArrayNum(int[] checkTarArray, int[] checkAnsArray)
	{
		int count = 0;
		bool isSame = true;
		foreach(int num in checkTarArray)
		{
			if(num != checkAnsArray[count])
			{
				isSame = false;
			}
			count++;
		}
		return isSame;
	}
	#endregion

	/// <summary>
	/// Slides the camera along x to the selected object and points it there with LookAt, keeping
	/// height and depth, then marks the first zoom level; selectedGameObject must be set.
	/// </summary>
	public void setTestCamera()
	{
		mainCamera.transform.position = new Vector3(selectedGameObject.transform.position.x, mainCamera.transform.position.y, mainCamera.transform.position.z);
		mainCamera.transform.LookAt(selectedGameObject.transform);
		isZoomUp = true;
		btnObject.setZoomStatus();
	}
}
