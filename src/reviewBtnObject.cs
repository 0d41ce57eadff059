/*
 * Plays the decision sound and opens the store review page on Android or iPhone builds; on any
 * other platform only the sound plays.
 */
using UnityEngine;

public class ReviewBtnObject : MonoBehaviour {

    public void goReviewBtn() {
        SoundManager.Instance.PlayDecisionAudio();

        if (Application.platform == RuntimePlatform.Android) { //アンドロイド判定
            Application.OpenURL("market://details?id=YOUR_ANDROID_APP_ID");
        } else
        if (Application.platform == RuntimePlatform.IPhonePlayer) {
            /* 任意のURL */
            Application.OpenURL("http://itunes.apple.com/WebObjects/MZStore.woa/wa/viewContentsUserReviews?id=YOUR_IOS_APP_ID&pageNumber=0&sortOrdering=1&type=Purple+Software&mt=8");
        }

    }

}
