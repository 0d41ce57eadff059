// The host's part: builds the game scene, runs the frame loop and turns typed commands, one a line, into touches and
// button presses, printing after each what the screen would show.
using System;
using System.Globalization;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Host
{
	public GameScene scene;

	public Host()
	{
		scene = GameScene.Build();
		Engine.RunFrame();
	}

	/// <summary>An optional argument sets the platform: Android or IPhonePlayer.</summary>
	public static void Main(string[] args)
	{
		if (args.Length > 0) Application.platform = Enum.Parse<RuntimePlatform>(args[0]);
		Host host = new Host();
		Console.WriteLine(host.Screen());
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			if (line.Trim().Length == 0) continue;
			try
			{
				host.Run(line);
			}
			catch (Exception e)
			{
				Console.WriteLine("error: " + e);
			}
			Console.WriteLine(host.Screen());
		}
	}

	/// <summary>tap NAME, item NAME, press NAME, hide NAME, slide NAME V, wait S.</summary>
	public void Run(string line)
	{
		string[] word = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string name = word.Length > 1 ? word[1] : string.Empty;
		switch (word[0])
		{
			case "tap":
				Touch(scene.itemCanvas.isVisible ? scene.itemCanvas.ItemPanelCamera : Camera.main, name);
				break;
			case "item":
				Touch(scene.itemListCamera, name);
				break;
			case "press":
				Press(name);
				break;
			case "hide":
				GameObject.Find(name).SetActive(false);
				break;
			case "slide":
				GameObject.Find(name).GetComponent<Slider>().value = float.Parse(word[2], CultureInfo.InvariantCulture);
				break;
			case "wait":
				for (int frame = 1; frame < Math.Round(float.Parse(name, CultureInfo.InvariantCulture) / Time.deltaTime); frame++) Engine.RunFrame();
				break;
			default:
				Console.WriteLine("commands: tap NAME, item NAME, press NAME, hide NAME, slide NAME V, wait S");
				return;
		}
		Engine.RunFrame();
		scene.eventSystem.SetSelectedGameObject(null);
	}

	/// <summary>A touch that ends where the camera shows the nearest object of that name, its collider if it has one.</summary>
	void Touch(Camera camera, string name)
	{
		Vector3 best = new Vector3(0, 0, float.MaxValue);
		foreach (SphereCollider sphere in UnityEngine.Object.FindObjectsOfType(typeof(SphereCollider)))
		{
			if (sphere.name == name) best = Nearer(best, camera.WorldToScreenPoint(sphere.transform.position));
		}
		if (best.z == float.MaxValue && GameObject.Find(name) != null) best = Nearer(best, camera.WorldToScreenPoint(GameObject.Find(name).transform.position));
		if (best.z == float.MaxValue)
		{
			Console.WriteLine(name + " is not on the screen");
			return;
		}
		Input.EndTouch(best);
	}

	static Vector3 Nearer(Vector3 best, Vector3 point)
	{
		bool shown = point.z > 0 && point.x >= 0 && point.x <= 1280 && point.y >= 0 && point.y <= 720;
		return shown && point.z < best.z ? point : best;
	}

	/// <summary>A UI button: an item slot takes the touch of this frame, the others call what the scene's button calls.</summary>
	void Press(string name)
	{
		if (name.StartsWith("Item_Panel"))
		{
			scene.eventSystem.SetSelectedGameObject(GameObject.Find(name));
			Input.EndTouch(new Vector3());
			return;
		}
		switch (name)
		{
			case "turnL": scene.buttons.turnL(); break;
			case "turnR": scene.buttons.turnR(); break;
			case "zoomD": scene.buttons.zoomD(); break;
			case "menuVisible": scene.buttons.menuVisible(); break;
			case "closeBtn": scene.itemCanvas.closeBtn(); break;
			case "pushTitleBackBtn": scene.titleBack.pushTitleBackBtn(); break;
			case "goOtherApp": scene.titleBack.goOtherApp(); break;
			case "goReviewBtn": scene.review.goReviewBtn(); break;
			case "OnPushShare": scene.share.OnPushShare(); break;
			case "PushAdsense": scene.moviepop.PushAdsense(); break;
			default: Console.WriteLine("no button calls " + name); break;
		}
	}

	/// <summary>What the screen shows: the scene, the camera, the buttons, the item list, the open item, the message and the hint.</summary>
	public string Screen()
	{
		string sceneName = SceneManager.GetActiveScene().name;
		if (sceneName != "GameScene") return "scene: " + sceneName;
		Transform camera = scene.mainCamera.transform;
		StringBuilder screen = new StringBuilder();
		screen.AppendFormat(CultureInfo.InvariantCulture, "camera {0} turned {1} fov {2:F0} |", camera.position, camera.eulerAngles, scene.mainCamera.fieldOfView);
		foreach (GameObject button in new[] { scene.buttons.turnLBtn, scene.buttons.turnRBtn, scene.buttons.zoomDBtn })
		{
			if (button.activeSelf) screen.Append(" " + button.name);
		}
		screen.Append("\nitems:");
		for (int i = 0; i < 5; i++)
		{
			string item = PlayerPrefs.GetString("item" + i);
			screen.Append(" [" + item + (item != string.Empty && item == scene.itemList.getSelectItem() ? "*" : string.Empty) + "]");
		}
		foreach (GameObject panel in scene.itemCanvas.panelItems)
		{
			if (panel.activeSelf) screen.Append("\nopen: " + panel.name);
		}
		if (scene.itemCanvas.TextBox.activeSelf) screen.Append("\nmessage: " + scene.itemCanvas.Text.GetComponent<Text>().text);
		if (scene.hintCanvas.activeSelf) screen.Append("\nhint: " + scene.moviepop.HintText.GetComponent<Text>().text);
		if (scene.buttons.menuCanvas.activeSelf) screen.Append("\nmenu open");
		return screen.ToString();
	}
}
