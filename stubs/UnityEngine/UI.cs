// Stand-in for the Unity engine: the UI text and slider, the event system's selection, and scene loading.
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}

	public class Slider : Component
	{
		public float value;
	}
}

namespace UnityEngine.EventSystems
{
	public class EventSystem : Component
	{
		public GameObject currentSelectedGameObject { get; private set; }

		/// <summary>For the host: the UI element that a touch goes to.</summary>
		public void SetSelectedGameObject(GameObject selected)
		{
			currentSelectedGameObject = selected;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		static string active = string.Empty;

		/// <summary>Unloads every object of the loaded scene; a scene that no code here builds stays empty.</summary>
		public static void LoadScene(string sceneName)
		{
			Engine.Unload();
			active = sceneName;
		}

		public static Scene GetActiveScene()
		{
			return new Scene { name = active };
		}
	}
}
