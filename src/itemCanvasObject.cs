/*
 * Drives the close-up item view. While it is open, a released click that is not on a UI element
 * casts a ray into the item scene, and the hit object's name decides what happens: a pendant turns
 * over, the pipe opens, the key part is taken out, the clover and key part combine, or the key
 * comes out of the gold king. selectPanelItem opens the view for one named item and closeBtn takes
 * it down, which also clears the highlight in ItemListObject. The two methods share beforeItem and
 * isVisible, and selectPanelItem calls closeBtn first when a different item was open. Progress
 * flags are kept in PlayerPrefs as 0/1 integers.
 */
using UnityEngine;

using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ItemCanvasObject : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// 初期設定
		isVisible = false;

		// 閉じるボタンを非表示
		closeButton.SetActive(false);

		// Looked up once by object name at start; Update reads its current selection to tell UI
		// clicks apart from taps on the 3D item.
		eventsystem = GameObject.Find("EventSystem").GetComponent<EventSystem>();

		// アイテム画像を非表示
		int itemNum = 0;
		// Every close-up model starts hidden; selectPanelItem later turns on only the one whose
		// name matches.
		foreach ( GameObject itemPanel in panelItems ) {
			panelItems[itemNum].SetActive(false);
			itemNum++;
		}

		// RayItemCanvas_Cameraを非表示とする。
		ItemPanelCamera.gameObject.SetActive( false );

		// Cleared on every start, so the gold king's key is hidden again and the GoldKing tap can
		// run once more after a scene load.
		setBoolCheck("setDoorKey", false);
	}

    // オブジェクトの表示位置
    private Vector3[] v3Rotation = new Vector3[2]{new Vector3(0, 1 , 0)
                                               , new Vector3(0, 1 , 0)
    };

    // ダイヤのオブジェクトの表示位置
    private Vector3[] v3DiamondRotation = new Vector3[2]{new Vector3(0, 1 , 0)
                                                      , new Vector3(0, 1 , 0)
    };

    // クローバーのオブジェクトの表示位置
    private Vector3[] v3CloverPos = new Vector3[2]{new Vector3(11.58019f, 25.35371f, -2.063837f)
                                                , new Vector3(11.58019f, 25.35371f, -2.076433f)
    };


    public Ray rayItem;
    public RaycastHit hit;
    /// <summary>
    /// Object hit by the most recent ray; reset to null at the start of every tap check.
    /// </summary>
    GameObject selectedGameObject;
    EventSystem               eventsystem;

    /// <summary>
    /// Close-up models, matched to items by transform name; at most one is switched on by
    /// selectPanelItem.
    /// </summary>
    public GameObject[] panelItems;
	public GameObject closeButton;
    public GameObject turnLBtn;
    public GameObject turnRBtn;
    public GameObject zoomDBtn;

	public GameObject itemList;

    public GameObject ButtonObject;
    public GameObject TextBox;
    public GameObject Text;

    /// <summary>
    /// Camera that renders the close-up; selectPanelItem switches it on and closeBtn switches it
    /// off.
    /// </summary>
    public Camera ItemPanelCamera;
    /// <summary>
    /// True while the close-up is open; Update only casts rays when it is set.
    /// </summary>
    public bool isVisible;

    // Shadow Manager
    public GameObject shadowManager;

    // console
    public HintManager hintManager;


	// 青の駒をタッチした時に表示する文字用
	private int blueCt;
	
	// Bishop
	private int yellowCt;

	
	// 銀ナイフをタッチした時に表示する文字用
	private int gripCt           = 0;


	/// <summary>
	/// Which face of the diamond is showing, 0 for the front and 1 for the back; each tap toggles
	/// it.
	/// </summary>
	private int diaCt            = 0;

    // 初期位置
    private Vector3 initRotation;

	// Item Positions
	public GameObject itemHandleGrip;


	public GameObject itemListHandleGrip;


	public GameObject moonPanelObj;


	public GameObject panelKeyObj;


	public GameObject itemListmoonPanelObj;


	public GameObject itemListpanelKeyObj;


    /// <summary>
    /// The two halves of the pipe; tapping the pipe moves them to fixed world positions so it looks
    /// opened.
    /// </summary>
    public GameObject Pipe00;
    public GameObject Pipe01;
    
    /// <summary>
    /// Set once the pipe is opened; until then the ray against layer 10, where the part inside
    /// lies, is not cast.
    /// </summary>
    private bool isOpenPipe;

    // goldkingKey
    public GameObject goldKing;
    /// <summary>
    /// Key hidden inside the gold king; the GoldKing tap moves it out of the piece.
    /// </summary>
    public GameObject doorKey;

    /// <summary>
    /// Copies of the gold king and key shown in the item list, moved together with the close-up
    /// ones so both views match.
    /// </summary>
    public GameObject itemListGoldKing;
    public GameObject itemListDoorKey;

    // クローバー
    public GameObject unClover;


    // update
    private int btnPanelCt = 0;
    // パネルパターン
    private int[] btnPanelPatarn = new int[] { 3, 1, 0, 2, 2, 1 };
    private bool isPanelPatarn   = true;

    /// <summary>
    /// Name of the item shown in the close-up, or empty when none is; lets selectPanelItem close
    /// the view before it switches items.
    /// </summary>
    private string beforeItem    = string.Empty;

    private bool openSound;

    /// <summary>
    /// Set here and never read.
    /// </summary>
    private bool iTweenMoving       = false;

	// Update is called once per frame
	void Update () {
		// Rays are cast only on mouse-button release while the view is open and the EventSystem
		// has no selected UI object, so clicks on the close button or other UI do not also count
		// as taps on the model.
		if ( isVisible ) {
		if ( Input.GetMouseButtonUp(0) ) {
			if( eventsystem.currentSelectedGameObject == null ) {
				touchItemCanvasCheck();
			}
		}
		}
	}
    

    /// <summary>
    /// Casts one ray from the close-up camera through the pointer and acts on the hit object's
    /// name. Two casts run in turn: layer 10 (mask 1 &lt;&lt; 10) for the opened pipe's contents,
    /// then layer 16 for the item models. The second cast overwrites selectedGameObject and hit.
    /// </summary>
    void touchItemCanvasCheck() {
        selectedGameObject = null;

        // ItemPanelのCameraで、スクリーンをタッチしたかワールド座標に変換してタッチしたかを判断する。
        rayItem = GameObject.Find("ItemCanvasCamera").GetComponent<Camera>().ScreenPointToRay(Input.mousePosition);

        // Pipe
        if (isOpenPipe && Physics.Raycast(rayItem, out hit, 10000000f, (1 << 10))) {

            selectedGameObject = hit.collider.gameObject;

            switch( selectedGameObject.name ) {
                // Taking the key part out of the pipe replaces the pipe in the item list. The pipe
                // is removed, the view is closed, the part is added and its close-up opened, and
                // getPartsKey is saved. Closing before adding means selectPanelItem starts from a
                // reset view.
                case "PartsKey":
                    delItemListName("Pipe");
                    closeBtn();
                    setItemList( "PartsKey" );
                    selectPanelItem( "PartsKey" );
                    sendMessage( "鍵のパーツを手に入れた。" );
                    setBoolCheck("getPartsKey", true);

                    hintManager.setHintCt(8);

                break;
            }

        }

        // Panelレイヤのみ
        if (Physics.Raycast(rayItem, out hit, 10000000f, (1 << 16))) {

            selectedGameObject = hit.collider.gameObject;

            // The list's current selection decides whether a tap combines two items or only
            // inspects one.
            ItemListObject itemScript = itemList.GetComponent<ItemListObject>();

            switch( selectedGameObject.name ) {
                case "PartsKey":
                    // Combining needs the other half selected in the item list. With the key
                    // part's close-up open, a single tap on the clover's list slot highlights it
                    // and sets the selection without closing the view.
                    if ( itemScript.getSelectItem() == "Clover" ) {
                         // 組み合わせて鍵とする
                         delItemListName("Clover");
                         delItemListName("PartsKey");

                        closeBtn();

                        setItemList("CloverKey");
                        selectPanelItem( "CloverKey" );
                        SoundManager.Instance.PlaySetGripAudio();
                        sendMessage("クローバーと組み合わせて鍵ができた。");

                        setBoolCheck("setCloverKey", true);
                    } else {
                        // 何もしない
                    }
                break;
                case "Clover":
                    // The same combination reached from the other side: the clover is open and the
                    // key part is selected in the list.
                    if ( itemScript.getSelectItem() == "PartsKey" ) {
                        // 組み合わせて鍵とする
                        delItemListName("Clover");
                        delItemListName("PartsKey");
                        
                        closeBtn();

                        setItemList("CloverKey");
                        selectPanelItem( "CloverKey" );
                        SoundManager.Instance.PlaySetGripAudio();
                        sendMessage("鍵のパーツと組み合わせて鍵ができた。");
                        setBoolCheck("setCloverKey", true);
                    } else {
                        // Without a selected partner, taps flip the pendant. gripCt runs 0, 1, 0
                        // and so on because v3Rotation has two entries, so the first tap shows the
                        // back (1) and the next the front (0).
                        gripCt++;
                        if (gripCt > v3Rotation.Length - 1)
                        {
                            gripCt = 0;
                        }
                        // シーンに選択してるオブジェクトを摘まむ
                        if (gripCt == 1) {
                            sendMessage("裏に何か書いてある。");
                        } else {
                            sendMessage("クローバーの形をしたペンダントトップだ。");
                        }

                        // Each tap turns the model 180 degrees about the Y axis, then puts it at
                        // the stored position for that face; the two positions differ only in Z.
                        selectedGameObject.transform.Rotate(v3Rotation[gripCt], 180);

                        selectedGameObject.transform.position = v3CloverPos[gripCt];
                    }

                break;
                case "Diamond":
                    // Same two-face toggle as the clover, but the diamond is only turned, not
                    // moved.
                    diaCt++;
                    if (diaCt > v3DiamondRotation.Length - 1)
                    {
                        diaCt = 0;
                    }
                    // シーンに選択してるオブジェクトを摘まむ
                    if ( diaCt == 1 ) {
                        sendMessage("裏には何もない。");
                    } else {
                        sendMessage("ダイヤの形をしたペンダントトップだ。");
                    }
                    selectedGameObject.transform.Rotate(v3DiamondRotation[diaCt], 180);
                break;

                case "Pipe":
                    // Opens the pipe by moving both halves to fixed world positions, then enables
                    // the layer-10 ray that picks up the part inside.
                    SoundManager.Instance.PlayCapOpenAudio();
                    Pipe00.transform.position = new Vector3(11.58284f, 25.34272f, -2.079627f);
                    Pipe01.transform.position = new Vector3(11.55976f, 25.37362f, -2.064772f);
                    isOpenPipe = true;
                    sendMessage("パイプの中に何か入っている。");
                break;

                case "GoldKing":
                    // Guarded by the setDoorKey flag, so the key comes out only once per start of
                    // this component. The item-list copies are moved as well, and ItemListObject
                    // records isGoldKingKey.
                    if ( !getBoolCheck("setDoorKey") ) {
                        goldKing.transform.localScale = new Vector3(8f, 8f, 8f);
                        goldKing.transform.localPosition = new Vector3(-9f, 12.9f, 85.2f);
                        doorKey.transform.localPosition  = new Vector3(0f, 0f, 1.89f);

                        itemListGoldKing.transform.localScale = new Vector3(0.012f, 0.012f, 0.012f);

                        itemListGoldKing.transform.localPosition = new Vector3(-0.3504f, 0.0139f, 1.2653f);
                        itemListDoorKey.transform.localPosition  = new Vector3(0f, 0f, 2.13f);

                        setBoolCheck("setDoorKey", true);
                        itemScript.setGoldKingKey();
                        SoundManager.Instance.PlaySetGripAudio();

                        hintManager.setHintCt(17);
                        sendMessage("チェスの駒から鍵が出てきた。");
                    }
                break;
            }

        }

    }

    // update パネルの判定
    private bool checkPanelPatarn( int intPatarn ) 
    {

        if ( btnPanelPatarn[btnPanelCt] != intPatarn ) {
            isPanelPatarn = false;
        }

        // クリア判定
        if ( btnPanelCt == 5 ) {
            if ( isPanelPatarn ) {
                return true;
            }
        }

        // パターンの判定が終了するとパネル操作の判定開始
        btnPanelCt++;
        if ( btnPanelCt > 5 ) {
            btnPanelCt = 0;
        }

        return false;
    }




    // オブジェクトの向き
    private float rotaX;
    private float rotaY;
    private float rotaZ;


    // アイテムパネルを開く
    public void selectPanelItem( string selectItem ) {

        // 前に見ていたアイテムが違ったらフォーカスを呼ぶ
        if ( beforeItem != string.Empty ) {
            // Switching to a different item first runs closeBtn, which resets the old model and
            // clears the list highlight. Reopening the same item skips this, so the list selection
            // survives.
            if ( selectItem != beforeItem ) {
                closeBtn();
            }
        }
        // Remembered so the next call can tell whether the item changed; closeBtn clears it.
        beforeItem = selectItem;


        isVisible = true;
        ItemPanelCamera.gameObject.SetActive( true );

        // 閉じるボタンを表示
        closeButton.SetActive(true);

        turnLBtn.SetActive(false);
        turnRBtn.SetActive(false);
        zoomDBtn.SetActive(false);



        // アイテム画像を表示

        // 選択されたアイテムを表示する
        for ( int i = 0; i < panelItems.Length; i++) {

            // Matched by transform name, and the break after the message stops at the first match.
            // A name with no match leaves every model hidden, while the camera and close button
            // are still shown.
            if ( panelItems[i].transform.name == selectItem  ) {

                panelItems[i].SetActive(true);

                // Shadow
                shadowManager.GetComponent<DynamicShadowProjector.DrawTargetObject>().target = panelItems[i].transform;
                // The DrawTargetObject on shadowManager is pointed at the model just shown, then
                // its command buffer is updated.
                shadowManager.GetComponent<DynamicShadowProjector.DrawTargetObject>().UpdateCommandBuffer();

                // テキスト設定
                string strMessage = string.Empty;

                // A name not listed here leaves the message empty, so an empty text box is shown.
                switch( panelItems[i].name ) {
                    case "Bishop":
                        strMessage = "チェスの駒だ。Bishopだ。";
                    break;
                    case "Knife00":
                        strMessage = "銀のナイフだ。";
                    break;
                    case "Clover":
                        strMessage = "クローバーの形をしたペンダントトップだ。";
                    break;
                    case "Diamond":
                        strMessage = "ダイヤの形をしたペンダントトップだ。";
                    break;
                    case "Pipe":
                        strMessage = "パイプだ。";
                    break;
                    case "PartsKey":
                        strMessage = "鍵のパーツだ。";
                    break;
                    case "CloverKey":
                        strMessage = "クローバーの鍵だ。";
                    break;
                    case "Queen":
                        strMessage = "チェスの駒だ。Queenだ。";
                    break;
                    case "Screw01":
                        strMessage = "何かのネジだ。";
                    break;
                    case "TrunkKey":
                        strMessage = "小さな鍵だ。";
                    break;
                    case "King":
                        strMessage = "チェスの駒だ。Kingだ。";
                    break;
                    case "GoldKing":
                        // Once the key has been pulled out, the same model describes the key
                        // instead of the chess piece.
                        if ( getBoolCheck("setDoorKey") ) {
                            strMessage = "どこかの鍵だ。";
                        } else {
                            strMessage = "チェスの駒だ。金色のKingだ。";
                        }
                    break;

                }

                sendMessage( strMessage );
                break;
            }

        }
    }

    // 閉じるボタンで停止する
    public void closeBtn() {

        // Resets the whole view. It clears the shown item, hides every active model, resets the
        // zoom button, clears the item-list highlight and selection, and hides the message box and
        // camera.
        beforeItem = string.Empty;

        isVisible = false;

        // パネルパターン判定用の初期化
        isPanelPatarn = true;
        btnPanelCt = 0;

        // 閉じるボタンを非表示
        closeButton.SetActive(false);

        // ZoomButtonの初期位置を戻す
        ButtonObject zoomStatus = this.ButtonObject.GetComponent<ButtonObject>();
        zoomStatus.setZoomStatus();

        // アイテム画像を非表示
        int itemNum = 0;
        foreach ( GameObject itemPanel in panelItems ) {
            if ( panelItems[itemNum].activeInHierarchy ) {

                switch ( panelItems[itemNum].name ) {
                    case "Key":
                        // A model named Key is turned back to Euler angles (0, 1, 0) from
                        // v3Rotation[0] before it is hidden. Other models keep their rotation, and
                        // gripCt and diaCt keep their counts, so a turned pendant reopens turned.
                        panelItems[itemNum].transform.localRotation = Quaternion.Euler(v3Rotation[0]);
                    break;
                }

                panelItems[itemNum].SetActive(false);
            }
            itemNum++;
        }


        // itemListPanelも非表示とする。
        ItemListObject itemScript = itemList.GetComponent<ItemListObject>();
        // Empties ItemListObject's selection too, which is why selectItemList sets its selection
        // only after calling selectPanelItem.
        itemScript.cancelPanels();


        // メッセージエリアを非表示
        TextBox.SetActive(false);

        // RayItemCanvas_Cameraを非表示とする。

        ItemPanelCamera.gameObject.SetActive( false );

    }


    // メッセージ送信
    void sendMessage( string strMessage ) {
        // Every message switches the text box on; closeBtn hides it again.
        TextBox.SetActive(true);
        Text.GetComponent<Text>().text = strMessage;
    }

	// アイテムリストにアイテムを追加する
	void setItemList( string strItem ) {
        // Plays the pickup sound, then ItemListObject places the item in its first free slot.
        SoundManager.Instance.PlayGetItemAudio();
        ItemListObject itemScript = itemList.GetComponent<ItemListObject>();
		itemScript.getItem( strItem );
	}

	// アイテムリストからアイテムを削除する
	void delItemList( string strItem ) {
        ItemListObject itemScript = itemList.GetComponent<ItemListObject>();
		itemScript.delItem();
	}

	// アイテムリストからアイテム名で削除する
    void delItemListName(string strItem)
    {
        // Removes the item by name from both the list display and its slot, saved entry included.
        ItemListObject itemScript = itemList.GetComponent<ItemListObject>();
        itemScript.delItemName(strItem);
    }


    // Bool取得
    bool getBoolCheck( string strBoolName ) {
        // PlayerPrefs.GetInt returns 0 for a missing key, so an unset flag reads as false; only
        // the value 1 counts as true.
        if ( PlayerPrefs.GetInt(strBoolName) == 1) {
            return true;
        }

       return false;
    }

    // Bool設定
    void setBoolCheck( string strBoolName, bool isTar ) {

        // PlayerPrefs has no bool type, so flags are stored as 1 or 0.
        if ( isTar ) {
            PlayerPrefs.SetInt(strBoolName, 1);
        } else {
            PlayerPrefs.SetInt(strBoolName, 0);
        }

    }
}
