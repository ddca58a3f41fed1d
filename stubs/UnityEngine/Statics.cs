// Stand-in for the Unity engine's static services: time, application and scenes, coroutine waits,
// player prefs (in memory), logging, input, random numbers, resources and raycasts.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		Android,
		IPhonePlayer
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Time
	{
		public static float timeScale = 1f;

		public static float deltaTime { get; internal set; }
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	// Waits while allowSceneActivation is false, then loads its scene at the start of a frame.
	public class AsyncOperation
	{
		internal int level;

		public bool allowSceneActivation = true;

		internal bool isDone;
	}

	// The stand-in plays the Android player that the game is made for.
	public static class Application
	{
		public static RuntimePlatform platform
		{
			get { return RuntimePlatform.Android; }
		}

		public static int loadedLevel
		{
			get { return Engine.loadedLevel; }
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("open url: " + url);
		}

		public static void Quit()
		{
			Console.WriteLine("quit");
			Engine.quit = true;
		}

		public static void LoadLevel(int index)
		{
			Engine.LoadScene(index);
		}

		public static AsyncOperation LoadLevelAsync(string name)
		{
			return Engine.LoadAsync(name);
		}
	}

	public static class PlayerPrefs
	{
		private static Dictionary<string, object> values = new Dictionary<string, object>();

		public static bool HasKey(string key)
		{
			return values.ContainsKey(key);
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			return values.TryGetValue(key, out object value) && value is int found ? found : defaultValue;
		}

		public static string GetString(string key, string defaultValue = "")
		{
			return values.TryGetValue(key, out object value) && value is string found ? found : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static void SetFloat(string key, float value)
		{
			values[key] = value;
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void DrawRay(Vector3 start, Vector3 dir, Color color)
		{
		}
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key)
		{
			return Engine.keyDown == key;
		}
	}

	public static class Random
	{
		private static System.Random random = new System.Random();

		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public static class Mathf
	{
		public static int Min(int a, int b)
		{
			return System.Math.Min(a, b);
		}
	}

	// The art is missing: each asset is blank, named after the last part of its path.
	public static class Resources
	{
		public static T Load<T>(string path) where T : Object, new()
		{
			return new T { name = path.Substring(path.LastIndexOf('/') + 1) };
		}
	}

	public static class Physics
	{
		// The nearest enabled box collider of an active object that the ray meets within
		// maxDistance; boxes holding the origin are skipped.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			bool found = false;
			foreach (GameObject go in Engine.Objects().Where(go => go.activeInHierarchy))
			{
				foreach (BoxCollider box in go.components.OfType<BoxCollider>().Where(box => box.enabled))
				{
					float[] o = { origin.x, origin.y, origin.z };
					float[] d = { direction.x, direction.y, direction.z };
					Vector3 position = go.transform.position;
					Vector3 scale = go.transform.localScale;
					float[] c = { position.x, position.y, position.z };
					float[] h = { box.size.x * scale.x / 2f, box.size.y * scale.y / 2f, box.size.z * scale.z / 2f };
					float near = float.NegativeInfinity;
					float far = float.PositiveInfinity;
					bool inside = true;
					for (int i = 0; i < 3; i++)
					{
						inside &= Math.Abs(o[i] - c[i]) <= h[i];
						if (Math.Abs(d[i]) < 1e-9f)
						{
							if (Math.Abs(o[i] - c[i]) > h[i])
							{
								far = float.NegativeInfinity;
							}
							continue;
						}
						float t1 = (c[i] - h[i] - o[i]) / d[i];
						float t2 = (c[i] + h[i] - o[i]) / d[i];
						near = Math.Max(near, Math.Min(t1, t2));
						far = Math.Min(far, Math.Max(t1, t2));
					}
					if (!inside && near <= far && near >= 0f && near <= maxDistance && (!found || near < hitInfo.distance))
					{
						found = true;
						hitInfo = new RaycastHit { distance = near, transform = go.transform };
					}
				}
			}
			return found;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	// Loads replace the open scene at the start of the next frame.
	public static class SceneManager
	{
		public static void LoadScene(int sceneBuildIndex)
		{
			Engine.LoadScene(sceneBuildIndex);
		}

		public static void LoadScene(string sceneName)
		{
			Engine.LoadScene(Engine.SceneIndex(sceneName));
		}
	}
}

namespace UnityEngine.EventSystems
{
	// Only so that a script's using of this namespace resolves.
	public class EventSystem : MonoBehaviour
	{
	}
}
