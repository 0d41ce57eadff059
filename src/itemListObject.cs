/*
 * Keeps a five-slot inventory. Each slot has a taken flag, an item name, a highlight panel and a
 * PlayerPrefs string key from item0 to item4, while item models are matched by transform name. On
 * start the saved names are read back and re-added in order, so items carry over scene loads. The
 * first tap on an item model highlights its slot and a second tap opens ItemCanvasObject's
 * close-up; tapping a slot's UI button opens it directly. The highlighted item name is exposed
 * through getSelectItem for combining, and items can be removed by highlight or by name.
 */
using UnityEngine;

using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ItemListObject : MonoBehaviour {

	// Use this for initialization
	void Start () {

		strSelectItem = string.Empty;

		eventsystem = GameObject.Find("EventSystem").GetComponent<EventSystem>();


		// itemライトを非表示
		for ( int i = 0; i < itemPanels.Length; i++) {
			// Slot highlights start off; selectItemList turns one on.
			itemPanels[i].SetActive(false);
		}

		// itemライトを非表示
		for ( int i = 0; i < itemListItems.Length; i++) {
			// Every list model starts hidden; getItem shows those the player holds.
			itemListItems[i].SetActive(false);
		}

		// アイテムのフラグ配列の定義
		isItemCheck = new bool[5];
		// Must be filled before the saved items are restored, because getItem finds the free slot
		// through it. The length 5 matches strItemName and the five saved keys.
		for ( int i = 0; i < isItemCheck.Length; i++) {
			isItemCheck[i] = false;
		}

		// アイテム保持
		if ( PlayerPrefs.GetString("item0", string.Empty) != string.Empty ) {
			string strItem = PlayerPrefs.GetString("item0");
			// Each key is deleted before getItem runs, because getItem saves the name again under
			// the key of whichever slot it fills. Gaps close up: with only item1 saved, the item
			// lands in slot 0 and is saved as item0.
			PlayerPrefs.DeleteKey("item0");
			getItem( strItem );
		}

		if ( PlayerPrefs.GetString("item1", string.Empty) != string.Empty ) {
			string strItem = PlayerPrefs.GetString("item1");
			PlayerPrefs.DeleteKey("item1");
			getItem( strItem );
		}

		if ( PlayerPrefs.GetString("item2", string.Empty) != string.Empty ) {
			string strItem = PlayerPrefs.GetString("item2");
			PlayerPrefs.DeleteKey("item2");
			getItem( strItem );
		}

		if ( PlayerPrefs.GetString("item3", string.Empty) != string.Empty ) {
			string strItem = PlayerPrefs.GetString("item3");
			PlayerPrefs.DeleteKey("item3");
			getItem( strItem );
		}

		if ( PlayerPrefs.GetString("item4", string.Empty) != string.Empty ) {
			string strItem = PlayerPrefs.GetString("item4");
			PlayerPrefs.DeleteKey("item4");
			getItem( strItem );
		}

	}
	
	// アイテムパネルを開く
	public void getItem( string strItem ) {

		// An empty name, or a list with all five slots full, does nothing.
		if ( strItem != string.Empty && checkItem() != 0 ) {
			// 入手アイテムのオブジェクトを取得
			GameObject selectTargetItem = null;

			// The name must match one of itemListItems, since selectTargetItem is read below; the
			// matching model is shown.
			for ( int i = 0; i < itemListItems.Length; i++) {

				if ( itemListItems[i].transform.name == strItem  ) {
					itemListItems[i].SetActive(true);
					selectTargetItem = itemListItems[i];
					break;
				}
			}


			float getPosX = 0;
			GameObject comparisonItem = null;

			// checkItem returns the free slot number plus 1; a full list was turned away above.
			switch ( checkItem() ) {
				case 1:
					isItemCheck[0] = true;
					strItemName[0] = selectTargetItem.transform.name;
					comparisonItem = itemPanels[0];
					
                    // Saving under the slot's key lets Start restore the item after a scene load.
                    PlayerPrefs.SetString("item0", selectTargetItem.transform.name);
				break;
                case 2:
					isItemCheck[1] = true;
					strItemName[1] = selectTargetItem.transform.name;
					comparisonItem = itemPanels[1];
                    PlayerPrefs.SetString("item1", selectTargetItem.transform.name);
				break;
                case 3:
					isItemCheck[2] = true;
					strItemName[2] = selectTargetItem.transform.name;
					comparisonItem = itemPanels[2];
                    PlayerPrefs.SetString("item2", selectTargetItem.transform.name);
				break;
                case 4:
					isItemCheck[3] = true;
					strItemName[3] = selectTargetItem.transform.name;
					comparisonItem = itemPanels[3];
                    PlayerPrefs.SetString("item3", selectTargetItem.transform.name);
				break;
                case 5:
					isItemCheck[4] = true;
					strItemName[4] = selectTargetItem.transform.name;
					comparisonItem = itemPanels[4];
                    PlayerPrefs.SetString("item4", selectTargetItem.transform.name);
				break;
			}

			i++;

			// Canvasからワールド座標に変換した際にX軸にズレが生じるためズレを修正
			getPosX = selectTargetItem.transform.position.x - comparisonItem.transform.position.x;
			selectTargetItem.transform.position = selectTargetItem.transform.position + new Vector3(- getPosX, 0,0);

            selectTargetItem.SetActive(true);
		}
	}

	/// <summary>
	/// Returns the first free slot's index plus 1, or 0 when every slot is taken. With slots
	/// [taken, taken, free, free, free] it returns 3.
	/// </summary>
	int checkItem() {
		int itemSlot = 0;
		for ( int i = 0; i < isItemCheck.Length; i++) {
			if ( isItemCheck[i] == false  ){
				itemSlot = i + 1;
				break;
			}
		}

		return itemSlot;
		
	}

	/// <summary>
	/// Uses the same scheme for the slot whose stored name equals the last hit object's name: index
	/// plus 1, or 0 if no slot holds it. It reads selectedGameObject, which touchItemListCheck sets
	/// just before calling it.
	/// </summary>
	int checkItemName() {
		int itemSlot = 0;
		for ( int i = 0; i < strItemName.Length; i++) {
			if (selectedGameObject.name == strItemName[i]){
				itemSlot = i + 1;
				break;
			}
		}

		return itemSlot;
		
	}

	// Update is called once per frame
	void Update () {

		// A release with no UI selection counts as a tap on the 3D list. Otherwise, a UI button
		// whose name starts with Item_Panel opens its slot directly.
		if ( Input.GetMouseButtonUp(0) ) {
			if ( eventsystem.currentSelectedGameObject == null ) {
				touchItemListCheck();
			} else {
				bool isZoomBtn = eventsystem.currentSelectedGameObject.name.Contains("Item_Panel");
				// Contains is checked first, so Substring(0, 10) only runs on names at least ten
				// characters long.
				if ( isZoomBtn && eventsystem.currentSelectedGameObject.name.Substring(0, 10) == "Item_Panel" ) {

					// The slot number is the single last character of the button name, counted
					// from 1: Item_Panel3 opens strItemName[2].
					int itemNum = int.Parse(eventsystem.currentSelectedGameObject.name.Substring(eventsystem.currentSelectedGameObject.name.Length - 1));
					ItemCanvasObject itemCanvasScript = itemCanvas.GetComponent<ItemCanvasObject>();
					itemCanvasScript.selectPanelItem( strItemName[itemNum - 1] );
				}
			}
		}
	}

    public Ray rayItem;
    public RaycastHit hit;
    GameObject selectedGameObject;
		EventSystem               eventsystem;

	// アイテムリストのアイテムを選択した際の処理
	void touchItemListCheck() {
        // Casts through the camera named itemListCamera against layer 9 only (mask 1 << 9).
        selectedGameObject = null;

        // itemListPanelのCameraで、スクリーンをタッチしたかワールド座標に変換してタッチしたかを判断する。
        rayItem = GameObject.Find("itemListCamera").GetComponent<Camera>().ScreenPointToRay(Input.mousePosition);

        // itemListPanelレイヤのみ
        if (Physics.Raycast(rayItem, out hit, 10000000f, (1 << 9))) {

            selectedGameObject = hit.collider.gameObject;

			// A hit model that no slot names gives 0 and is ignored; otherwise the slot index is
			// the result minus 1.
			switch ( checkItemName() ) {
				case 1:
					// アイテムパネルを開く
					selectItemList( 0 );
				break;
                case 2:
					// アイテムパネルを開く
					selectItemList( 1 );
				break;
                case 3:
					// アイテムパネルを開く
					selectItemList( 2 );
				break;
                case 4:
					// アイテムパネルを開く
					selectItemList( 3 );
				break;
                case 5:
					// アイテムパネルを開く
					selectItemList( 4 );
				break;
			}
        }

	}

	// アイテムを選択
	void selectItemList( int panelNum ) {

	    Debug.Log("strSelectItem itemPanels.Length" + itemPanels.Length);

		ItemCanvasObject itemCanvasScript = itemCanvas.GetComponent<ItemCanvasObject>();

		// The first tap on a slot turns its highlight on and selects the item; a second tap while
		// it is lit opens the close-up. Slots before panelNum are switched off on the way, and the
		// loop stops at panelNum.
		for ( int i = 0; i < itemPanels.Length; i++) {
			if ( panelNum == i ) {
				if ( itemPanels[i].activeInHierarchy ) {
					// selectPanelItem may call closeBtn, which runs cancelPanels and clears
					// strSelectItem, so the selection is set after the call to survive it.
					itemCanvasScript.selectPanelItem(strItemName[i]);
	                strSelectItem = strItemName[i];
				} else {
					itemPanels[i].SetActive(true);
	                strSelectItem = strItemName[i];
				}
				break;	
			} else {
				itemPanels[i].SetActive(false);
                strSelectItem = string.Empty;
			}

		}
	}

	// アイテムリストのフォーカスを消す
	public void cancelPanels() {

        // Called from closeBtn; clears both the selection and every highlight.
        strSelectItem = string.Empty;

		for ( int i = 0; i < itemPanels.Length; i++) {
			itemPanels[i].SetActive(false);
		}
	}


	/// <summary>
	/// Empty when nothing is highlighted; ItemCanvasObject compares it with Clover and PartsKey to
	/// combine them.
	/// </summary>
	public string getSelectItem() {
        return strSelectItem;
	}

	// アイテムを削除
	public void delItem() {

		// Frees the first highlighted slot and its saved key, then hides the list model named by
		// strSelectItem. Both steps rely on the highlight and selection set by selectItemList.
		for ( int i = 0; i < itemPanels.Length; i++) {
			if ( itemPanels[i].activeInHierarchy ) {
				itemPanels[i].SetActive(false);
				isItemCheck[i] = false;
                strItemName[i] = string.Empty;
                
                switch ( i ) {
                    case 0:
                        PlayerPrefs.SetString("item0", string.Empty);
                        PlayerPrefs.DeleteKey("item0");
                    break;
                    case 1:
                        PlayerPrefs.SetString("item1", string.Empty);
                        PlayerPrefs.DeleteKey("item1");
                    break;
                    case 2:
                        PlayerPrefs.SetString("item2", string.Empty);
                        PlayerPrefs.DeleteKey("item2");
                    break;
                    case 3:
                        PlayerPrefs.SetString("item3", string.Empty);
                        PlayerPrefs.DeleteKey("item3");
                    break;
                    case 4:
                        PlayerPrefs.SetString("item4", string.Empty);
                        PlayerPrefs.DeleteKey("item4");
                    break;
                }

				break;
			}
		}
	

		for ( int i = 0; i < itemListItems.Length; i++) {
			if ( strSelectItem == itemListItems[i].transform.name ) {
				itemListItems[i].SetActive(false);
				break;
			}
		}

		strSelectItem = string.Empty;
	}

	// ItemNameでアイテムを削除
	public void delItemName( string targetName ) {
		
		// アイテムリスト表示を消す
		for ( int i = 0; i < itemListItems.Length; i++) {
			// Hides the first list model with that name, then frees the first slot holding it; a
			// name held nowhere changes nothing.
			if ( targetName == itemListItems[i].transform.name ) {
				itemListItems[i].SetActive(false);
				break;
			}
		}

		// アイテムリスト表示フラグを消す
		for ( int i = 0; i < strItemName.Length; i++) {

			if ( targetName == strItemName[i] ) {
				isItemCheck[i] = false;
                strItemName[i] = string.Empty;
                
                switch ( i ) {
                    case 0:
                        PlayerPrefs.SetString("item0", string.Empty);
                        PlayerPrefs.DeleteKey("item0");
                    break;
                    case 1:
                        PlayerPrefs.SetString("item1", string.Empty);
                        PlayerPrefs.DeleteKey("item1");
                    break;
                    case 2:
                        PlayerPrefs.SetString("item2", string.Empty);
                        PlayerPrefs.DeleteKey("item2");
                    break;
                    case 3:
                        PlayerPrefs.SetString("item3", string.Empty);
                        PlayerPrefs.DeleteKey("item3");
                    break;
                    case 4:
                        PlayerPrefs.SetString("item4", string.Empty);
                        PlayerPrefs.DeleteKey("item4");
                    break;
                }
				break;
			}

		}
	
	}



    /// <summary>
    /// setMoonPanelKey also saves getMoonPanelKey to PlayerPrefs, but getMoonPanelKey returns this
    /// field, which starts false on each load.
    /// </summary>
    private bool isMoonPanelKey;

    // moonPanelKeyのbool取得
    public bool getMoonPanelKey() {
        return isMoonPanelKey;
    }

    // moonPanelKeyのbool設定
    public void setMoonPanelKey() {
        isMoonPanelKey = true;
        setBoolCheck("getMoonPanelKey", true);
    }


    /// <summary>
    /// Same pattern: setGoldKingKey saves isGoldKingKey as 1, while getGoldKingKey returns only
    /// this field.
    /// </summary>
    private bool isGoldKingKey;

    // goldKingKeyのbool取得
    public bool getGoldKingKey() {
        return isGoldKingKey;
    }

    // goldKingKeyのbool設定
    public void setGoldKingKey() {
        isGoldKingKey = true;
        setBoolCheck("isGoldKingKey", true);
    }

    // Bool取得
    bool getBoolCheck( string strBoolName ) {
        // Same 1/0 PlayerPrefs scheme as ItemCanvasObject: a missing key reads as 0 and therefore
        // false.
        if ( PlayerPrefs.GetInt(strBoolName) == 1) {
            return true;
        }

       return false;
    }

    // Bool設定
    void setBoolCheck( string strBoolName, bool isTar ) {

        if ( isTar ) {
            PlayerPrefs.SetInt(strBoolName, 1);
        } else {
            PlayerPrefs.SetInt(strBoolName, 0);
        }

    }


    /// <summary>
    /// Name held by each slot, empty when free; indexes line up with itemPanels and isItemCheck.
    /// </summary>
    string[] strItemName = new string[5];
    /// <summary>
    /// Highlight panels, one per slot; getItem lines each new model up with its slot's panel.
    /// </summary>
    public GameObject[] itemPanels;
    /// <summary>
    /// All collectable list models, found by transform name.
    /// </summary>
    public GameObject[] itemListItems;

    /// <summary>
    /// True where a slot is taken; created in Start.
    /// </summary>
    bool[] isItemCheck;       
    
    /// <summary>
    /// Name of the item highlighted in the list, or empty.
    /// </summary>
    string strSelectItem;
    public GameObject itemCanvas;

    int intPanelMax;

    int i = 0;
}
