using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Host
{
	// What the engine's editor does for a scene file: objects, their components and the inspector's values.
	public static class Scene
	{
		public static GameObject Obj(string name, Transform parent = null, bool active = true)
		{
			var go = new GameObject(name);
			if (parent != null)
				go.transform.SetParent(parent, false);
			go.SetActive(active);
			return go;
		}

		public static T Add<T>(string name, Transform parent = null, bool active = true) where T : Component
		{
			return Obj(name, parent, active).AddComponent<T>();
		}

		// The camera the scene's world objects are seen through, 10 units in front of them.
		public static Camera MainCamera(float size, float aspect)
		{
			var camera = Add<Camera>("Main Camera");
			camera.tag = "MainCamera";
			camera.orthographicSize = size;
			camera.aspect = aspect;
			camera.transform.position = new Vector3(0, 0, -10);
			return camera;
		}

		public static Text Text(string name, Transform parent, string text = "")
		{
			var t = Add<Text>(name, parent);
			t.text = text;
			return t;
		}

		public static Button Button(string name, Transform parent, UnityAction onClick, bool active = true)
		{
			var b = Add<Button>(name, parent, active);
			if (onClick != null)
				b.onClick.AddListener(onClick);
			return b;
		}

		// A button whose Image the code swaps icons on.
		public static Image ImageButton(string name, Transform parent, UnityAction onClick)
		{
			var b = Button(name, parent, onClick);
			return b.gameObject.AddComponent<Image>();
		}
	}
}
