// Stand-in for the Unity engine: only the members the game calls.
using System.Collections.Concurrent;
using System.Reflection;
using System.Threading.Tasks;

namespace UnityEngine {

	public class MonoBehaviour {

		public static void print(object message){
			Debug.Log(message);
		}

		public void Invoke(string methodName, float time){
			// Runs the method later on a thread-pool thread in this stub, unlike Unity, which
			// calls it on the main thread.
			Task.Delay((int)(time * 1000)).ContinueWith(t => SendMessage(methodName));
		}

		public void SendMessage(string methodName){
			GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
		}
	}

	public class Debug {

		public static void Log(object message){
			System.Console.WriteLine(message);
		}
	}

	public class PlayerPrefs {

		static ConcurrentDictionary<string, object> prefs = new ConcurrentDictionary<string, object>();

		public static int GetInt(string key, int defaultValue){
			return prefs.TryGetValue(key, out object value) ? (int)value : defaultValue;
		}

		public static void SetInt(string key, int value){
			prefs[key] = value;
		}

		public static void SetString(string key, string value){
			prefs[key] = value;
		}
	}

	public class Application {

		public static int loadedLevel = 0;
		public static string loadedLevelName = "Main Menu";

		public static void LoadLevel(int level){
			loadedLevel = level;
			Debug.Log("Loaded level " + level);
		}
	}
}
