/*
 * Forwards button presses to GameSystem and keeps the turn-left, turn-right and zoom-back buttons
 * in step with its zoom state. zoomD backs out one zoom level per press, and setZoomStatus swaps
 * the turn buttons for the zoom-back button while GameSystem reports a zoom or room view. The
 * zoom-back button starts hidden.
 */
using UnityEngine;

public class ButtonObject : MonoBehaviour {
	public GameObject turnLBtn;
	public GameObject turnRBtn;
	public GameObject zoomDBtn;
	public GameObject mainCamera;
	public GameSystem GameSystem;
	public GameObject menuCanvas;
	public GameObject TextBox;
	private int stageAngle = 0;

	private float confAngle;
	private float cameraPosx;
	private float cameraPosy;
	private float cameraPosz;

	// Use this for initialization
	void Start () {
		stageAngle = 0;
		confAngle = mainCamera.transform.localEulerAngles.y;

		//初期化
		cameraPosx = mainCamera.transform.position.x;
		cameraPosy = mainCamera.transform.position.y;
		cameraPosz = mainCamera.transform.position.z;

		zoomDBtn.SetActive(false);
	}

	public int getStageAngle(){
		return stageAngle;
	}

	public void turnL(){
		GameSystem.turnL();
	}

	public void turnR(){
		GameSystem.turnR();
	}

	public void zoomD(){
		if(zoomDBtn.activeInHierarchy){
			// A second zoom level is undone first and the buttons stay as they are; only leaving
			// the first level hides the text box and runs setZoomStatus.
			if(GameSystem.getIsZoomUP2()){
				GameSystem.setIsZoomUP2(false);
				GameSystem.setBackZoom2();
			}else{
				GameSystem.setBuckZoom();
				GameSystem.setIsZoomUP(false);
				// テキストボックスを非表示にする
            	TextBox.SetActive(false);
				setZoomStatus();
			}
		}
	}

	// ズームコンフィグ
	public void setZoomStatus(){
		// ズームが出来る状態へ変更
		if( GameSystem.getIsZoomUP() ) {
			// カメラをズーム状態
			turnLBtn.SetActive(false);
			turnRBtn.SetActive(false);
			zoomDBtn.SetActive(true);
		}else{
			if(GameSystem.getRoom()){
				turnLBtn.SetActive(false);
				turnRBtn.SetActive(false);
				zoomDBtn.SetActive(true);
			}else{
				// カメラを元の状態
				turnLBtn.SetActive(true);
				turnRBtn.SetActive(true);
				zoomDBtn.SetActive(false);
			}
		}
	}

	public void menuVisible(){
		// 決定音を鳴らす
		SoundManager.Instance.PlayDecisionAudio();
		menuCanvas.SetActive(true);
	}
}
