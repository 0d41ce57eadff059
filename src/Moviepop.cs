/*
 * Plays a rewarded video ad on request and reacts to its status reports, showing the hint canvas
 * with text from hintManager once the video closes or fails. PushAdsense starts playback, and
 * MovieRewardCallback handles the reports. Closing the ad starts a short state chain that Update
 * steps through, and getMovieEnd reports its end.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Moviepop : MonoBehaviour
{
    public GameObject hintCanvas;
    public GameObject HintText;
    public HintManager hintManager;

	private enum SCENE_STATE{
		MAIN,
		QUIT_WAIT,
		QUIT,
		END
	}
	// シングルトン用
	private static Moviepop instance;
	public static Moviepop Instance{
		get{
			if(instance == null)
			{
				instance = (Moviepop)FindObjectOfType(typeof(Moviepop));
				if (instance == null)
				{
					Debug.LogError ("Moviepop Instance Error");
				}
			}
			return instance;
		}
	}
		
	private SCENE_STATE sceneState;

	private int test_num = 0;

	// Update is called once per frame
	bool initialized = false;
	void Update () {

		// Runs only on the first frame, handing this GameObject to the ad utility (found by name
		// in the scene) as the source object for reward callbacks.
		if (!initialized) {
			initialized = true;

			GameObject adfobj = GameObject.Find("AdfurikunMovieRewardUtility");
			AdfurikunMovieRewardUtility adfMovieRewardUtil = adfobj.GetComponent<AdfurikunMovieRewardUtility>();
			adfMovieRewardUtil.setMovieRewardSrcObject(this.gameObject);
		}

		switch(sceneState)
		{
		case SCENE_STATE.MAIN:
				
				break;
		// After AdClose sets QUIT_WAIT, each Update moves one step, so getMovieEnd first returns
		// true on the second Update after the close.
		case SCENE_STATE.QUIT_WAIT:
			sceneState = SCENE_STATE.QUIT;
			break;
		case SCENE_STATE.QUIT:
			sceneState = SCENE_STATE.END;
			break;
		case SCENE_STATE.END:
			break;
		
		}
	}

	/*シーン遷移フラグ*/
	public bool getMovieEnd(){
		if(sceneState == SCENE_STATE.END){
			return true;
		}else{
			return false;
		}
	}


	/// アドセンス呼び出し関数
	public void PushAdsense () {
		GameObject adfobj = GameObject.Find("AdfurikunMovieRewardUtility");
		AdfurikunMovieRewardUtility adfMovieRewardUtil = adfobj.GetComponent<AdfurikunMovieRewardUtility>();
		adfMovieRewardUtil.playMovieReward();
	}

	/// アドセンスのステータスフラグ
	/* 各々のイベントリスナとアイコンは以下の通りです。 
 	* PrepareSuccess 広告の取得に成功 
	* StartPlaying 動画再生開始 
  	* FinishedPlaying 動画終了
	* FailedPlaying 動画再生開始エラー（ネットワーク接続の失敗等は除く） 
  	* NotPrepared 広告が準備されていない状態で再生に失敗 
 	* AdClose 広告が閉じられた 
 	* AdClick 広告Viewがタップされた
	*/ 	
	void MovieRewardCallback(ArrayList vars) {
			// vars holds the status code as an int at index 0, then the app ID and ad network key
			// as strings.
			var status = (int)vars[0];
			var appID = (string)vars[1];
			var adnetworkKey = (string)vars[2];
			switch((AdfurikunMovieRewardUtility.ADF_MovieStatus)status){
			case AdfurikunMovieRewardUtility.ADF_MovieStatus.PrepareSuccess:
				break;
			case AdfurikunMovieRewardUtility.ADF_MovieStatus.StartPlaying:
				break;
			case AdfurikunMovieRewardUtility.ADF_MovieStatus.FinishedPlaying:
				break;
			// A failed or unprepared playback falls back to an AdMob interstitial and still shows
			// the hint, but leaves sceneState as it is, so getMovieEnd stays false.
			case AdfurikunMovieRewardUtility.ADF_MovieStatus.FailedPlaying:
				AdMobManager.Instance.showInterstitial();
                hintCanvas.SetActive(true);
                HintText.GetComponent<Text>().text = hintManager.getHintText();
				break;
			case AdfurikunMovieRewardUtility.ADF_MovieStatus.NotPrepared:
				AdMobManager.Instance.showInterstitial();
                hintCanvas.SetActive(true);
                HintText.GetComponent<Text>().text = hintManager.getHintText();
				break;
			case AdfurikunMovieRewardUtility.ADF_MovieStatus.AdClose:
				sceneState = SCENE_STATE.QUIT_WAIT;
                hintCanvas.SetActive(true);
                HintText.GetComponent<Text>().text = hintManager.getHintText();
				break;
			default:
				break;
			}
	}
}
