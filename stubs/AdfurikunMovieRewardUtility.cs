// Stand-in for the rewarded-video ad service, not rebuilt: there is no ad network here, so no video is ever prepared.
using System.Collections;
using UnityEngine;

public class AdfurikunMovieRewardUtility : MonoBehaviour
{
	public enum ADF_MovieStatus
	{
		PrepareSuccess,
		StartPlaying,
		FinishedPlaying,
		FailedPlaying,
		NotPrepared,
		AdClose,
		AdClick
	}

	GameObject srcObject;

	/// <summary>The object that MovieRewardCallback reports to.</summary>
	public void setMovieRewardSrcObject(GameObject srcObject)
	{
		this.srcObject = srcObject;
	}

	/// <summary>Reports NotPrepared, with the app ID and the ad network key, in that order.</summary>
	public void playMovieReward()
	{
		srcObject.SendMessage("MovieRewardCallback", new ArrayList { (int)ADF_MovieStatus.NotPrepared, string.Empty, string.Empty });
	}
}
