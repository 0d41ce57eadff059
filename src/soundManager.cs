/*
 * Plays all sound effects through one AudioSource, held by a singleton that is looked up in the
 * scene on first use. Each Play method swaps the clip and calls Play, so a new effect cuts off one
 * still playing. Volume follows a UI slider, starting from the saved SEVol value (0.5 if none) and
 * saved again whenever the slider moves.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {
	
	
	// シングルトンにする
	private static SoundManager instance;
	
	public static SoundManager Instance
	{
		get
		{
			// Found with FindObjectOfType on first use and cached. If none exists, an error is
			// logged and null is returned, so callers fail at their Play call.
			if( instance == null ) {
			    instance = (SoundManager)FindObjectOfType(typeof(SoundManager));
			    if (instance == null)
			    {
			        Debug.LogError("SoundManager Instance Error");
			    }

			}
			return instance;
		}
	}  
    
	// 音鳴らす
	private AudioSource audioSource;

	// オーディオファイル登録する


	// 電子音
	public AudioClip decisionAudio;

	// アイテム取得
    public AudioClip getItemAudio;

	// ドアが開かない
    public AudioClip donotOpenDoorAudio;

	// 引き出し
    public AudioClip drawerOpenAudio;
    public AudioClip drawerCloseAudio;


	// マジックボックス開く
    public AudioClip coverOpenAudio;

	// ドアノブ
    public AudioClip knobAudio;


	// カップを置く
    public AudioClip putCupAudio;

	// 容器を動かす
    public AudioClip moveTestTubeAudio;



    public AudioClip openPetriDishAudio;


	// ボタンを押す
    public AudioClip pushButtonAudio;


	// ドアが開く
    public AudioClip openDoorAudio;


    public AudioClip lockerOpen1;



    public AudioClip setGripAudio;

    public AudioClip capOpenAudio;

    public AudioClip setStatueAudio;


    public AudioClip shelfOpenAudio;


    public AudioClip bonAudio;
    
    public AudioClip pendantAudio;

	// Use this for initialization
	void Start () {

	    // Needs an AudioSource on the same object; every Play method uses it.
	    audioSource = gameObject.GetComponent<AudioSource>();
        slider.value = PlayerPrefs.GetFloat("SEVol", 0.5f);
        // level records the value already applied, so Update reacts only to later slider changes.
        level = slider.value;
        audioSource.volume = slider.value;

	}

    public UnityEngine.UI.Slider slider;
    private float level;
	
	// Update is called once per frame
	void Update () {

        // Polled each frame; a change is applied to the source and saved, so the volume carries
        // over to the next run.
        if ( slider.value != level ) {
            level = slider.value;
            Debug.Log(slider.value);
            audioSource.volume = slider.value;
            PlayerPrefs.SetFloat("SEVol", audioSource.volume);
        }

	}

    public void PlayPendantAudio(){
        // Setting clip replaces whatever is playing; every Play method below follows this pattern.
        audioSource.clip = pendantAudio;
        audioSource.Play();
    }


    public void PlayBonAudio(){
        audioSource.clip = bonAudio;
        audioSource.Play();
    }

    public void PlayShelfOpenAudio(){
        audioSource.clip = shelfOpenAudio;
        audioSource.Play();
    }

    public void PlaySetStatueAudio(){
        audioSource.clip = setStatueAudio;
        audioSource.Play();
    }

    public void PlayCapOpenAudio(){
        audioSource.clip = capOpenAudio;
        audioSource.Play();
    }

    public void PlaySetGripAudio(){
        audioSource.clip = setGripAudio;
        audioSource.Play();
    }

	public void PlayLockerOpenAudio(){
		audioSource.clip = lockerOpen1;
		audioSource.Play();
	}

	public void PlayDecisionAudio(){
		audioSource.clip = decisionAudio;
		audioSource.Play();
	}

	public void PlayGetItemAudio(){
		audioSource.clip = getItemAudio;
		audioSource.Play();
	}

	public void PlayDoNotOpenAudio(){
		audioSource.clip = donotOpenDoorAudio;
		audioSource.Play();
	}

	public void PlayDrawerOpenAudio(){
		audioSource.clip = drawerOpenAudio;
		audioSource.Play();
	}

	public void PlayDrawerCloseAudio(){
		audioSource.clip = drawerCloseAudio;
		audioSource.Play();
	}

	public void PlayKnobAudio(){
		audioSource.clip = knobAudio;
		audioSource.Play();
	}

	public void PlayCoverOpenAudio(){
		audioSource.clip = coverOpenAudio;
		audioSource.Play();
	}

	public void PlayPutCupAudio(){
		audioSource.clip = putCupAudio;
		audioSource.Play();
	}

	public void PlayMoveTestTubeAudio(){
		audioSource.clip = moveTestTubeAudio;
		audioSource.Play();
	}

	public void PlayOpenPetriDishAudioAudio(){
		audioSource.clip = openPetriDishAudio;
		audioSource.Play();
	}

	public void PlayPushButtonAudio(){
		audioSource.clip = pushButtonAudio;
		audioSource.Play();
	}

	public void PlayOpenDoorAudio(){
		audioSource.clip = openDoorAudio;
		audioSource.Play();
	}

}
