// Stand-in for the screen-fade plug-in: fades to black over the given game time (no renderer here, so the level is kept on the object), then loads the scene.
using UnityEngine;
using UnityEngine.SceneManagement;

public class FadeManager : MonoBehaviour
{
	static FadeManager instance;

	public static FadeManager Instance
	{
		get
		{
			if (instance == null)
			{
				instance = (FadeManager)FindObjectOfType(typeof(FadeManager));
			}
			return instance;
		}
	}

	/// <summary>0 clear, 1 black.</summary>
	public float fadeLevel;
	string nextScene;
	float interval;

	public void LoadScene(string scene, float interval)
	{
		nextScene = scene;
		this.interval = interval;
		fadeLevel = 0;
	}

	void Update()
	{
		if (nextScene == null) return;
		fadeLevel += Time.deltaTime / interval;
		if (fadeLevel < 1) return;
		string scene = nextScene;
		nextScene = null;
		SceneManager.LoadScene(scene);
	}
}
