/*
 * Saves a screenshot, waits until the end of the frame, then shares fixed text, a link and the
 * screenshot path through SocialConnector.
 */
using System.Collections;
using UnityEngine;

namespace SocialConnector
{
public class ShareSystem : MonoBehaviour
{
	public void OnPushShare()
    {
		StartCoroutine(Share());
	}

	IEnumerator Share()
    {
		Application.CaptureScreenshot ("screenShot.png");

		// スクリーンショットの保存が終わってから次の処理を行う
		yield return new WaitForEndOfFrame();

        string text = "シェアする内容";
        string url = "http://google.com/";
        // The file name must match the one given to CaptureScreenshot above.
        string texture_url = Application.persistentDataPath + "/screenShot.png";

        SocialConnector.Share(text, url, texture_url);
	}
}
}
