// Stand-in for the Unity engine: what the scripts call, and what a host needs to build a scene,
// send the engine's messages and resume coroutines. No physics or rendering.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour
	{
		public static List<IEnumerator> coroutines = new List<IEnumerator>();
		
		public bool enabled = true;
		
		public GameObject gameObject;
		
		public void StartCoroutine (string methodName)
		{
			IEnumerator routine = (IEnumerator)GameObject.Method(this, methodName).Invoke(this, null);
			if (routine.MoveNext()) {
				coroutines.Add(routine);
			}
		}
		
		// Called by the host once a frame, after Update.
		public static void ResumeCoroutines ()
		{
			foreach (IEnumerator routine in coroutines.ToArray()) {
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				if ((wait == null || wait.until <= Time.realtimeSinceStartup) && !routine.MoveNext()) {
					coroutines.Remove(routine);
				}
			}
		}
	}
	
	public class GameObject
	{
		// The loaded scene; a host empties it to load another.
		public static List<GameObject> scene = new List<GameObject>();
		
		public string name;
		
		public string tag = "Untagged";
		
		public bool activeSelf = true;
		
		private List<MonoBehaviour> components = new List<MonoBehaviour>();
		
		public GameObject (string name)
		{
			this.name = name;
			scene.Add(this);
		}
		
		public static GameObject Find (string name)
		{
			return scene.Find(o => o.name == name);
		}
		
		public AudioSource audio {
			get { return GetComponent<AudioSource>(); }
		}
		
		public T AddComponent<T> () where T : MonoBehaviour, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
		
		public T GetComponent<T> () where T : MonoBehaviour
		{
			return components.Find(c => c is T) as T;
		}
		
		public void SetActive (bool value)
		{
			activeSelf = value;
		}
		
		// Calls the named method, private ones too, on each component that has it.
		public void SendMessage (string methodName, object value = null)
		{
			foreach (MonoBehaviour component in components) {
				MethodInfo method = Method(component, methodName);
				if (method != null) {
					method.Invoke(component, value == null ? null : new object[] { value });
				}
			}
		}
		
		internal static MethodInfo Method (object target, string methodName)
		{
			return target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		}
	}
	
	public class AudioSource : MonoBehaviour
	{
		public bool isPlaying;
		
		public void Play ()
		{
			isPlaying = true;
		}
		
		public void Stop ()
		{
			isPlaying = false;
		}
	}
	
	public class Collision
	{
		public GameObject gameObject;
	}
	
	public class WaitForSeconds
	{
		public float until;
		
		public WaitForSeconds (float seconds)
		{
			until = Time.realtimeSinceStartup + seconds;
		}
	}
	
	public static class Time
	{
		public static float deltaTime;
		
		public static float realtimeSinceStartup;
	}
	
	public static class Application
	{
		public static string loadedLevelName;
		
		public static void LoadLevel (string name)
		{
			loadedLevelName = name;
		}
	}
	
	public class GUIStyle
	{
	}
}
