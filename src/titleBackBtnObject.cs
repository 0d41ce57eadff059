/*
 * Handles the title-back and other-apps buttons. Both play the decision sound and unload unused
 * assets first. The title-back button then loads TitleScene through FadeManager with 1.0f, and the
 * other-apps button opens an external page, on Android or iPhone builds only.
 */
using UnityEngine;

using UnityEngine.SceneManagement;


public class TitleBackBtnObject : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
    public void pushTitleBackBtn() {
        SoundManager.Instance.PlayDecisionAudio();
        Resources.UnloadUnusedAssets();
        FadeManager.Instance.LoadScene("TitleScene", 1.0f);
    }

    public void goOtherApp() {
        SoundManager.Instance.PlayDecisionAudio();
        Resources.UnloadUnusedAssets();

        if (Application.platform == RuntimePlatform.Android) { //アンドロイド判定
            Application.OpenURL("http://apps.example/?page_id=1775");
        } else
        if (Application.platform == RuntimePlatform.IPhonePlayer) {
            /* 任意のURL */
            Application.OpenURL("http://apps.example/?page_id=1775");
        }

    }

}
