// Stand-in for the Google Play Games plug-in (sign-in and cloud saves, with its SA singleton): never signed in; only what the other-version classes need to compile.
using UnityEngine;

namespace SA.Common.Pattern
{
	/// <summary>One component of type T: the one in the scene, or a new object holding it.</summary>
	public abstract class Singleton<T> : MonoBehaviour where T : MonoBehaviour
	{
		static T instance;

		public static T Instance
		{
			get
			{
				if (instance == null) instance = Object.FindObjectOfType<T>();
				if (instance == null) instance = new GameObject(typeof(T).Name).AddComponent<T>();
				return instance;
			}
		}
	}
}

public enum GPConnectionState
{
	STATE_DISCONNECTED,
	STATE_CONNECTED
}

/// <summary>Sign-in to Google Play: there is no such service here, so it never connects.</summary>
public class GooglePlayConnection : SA.Common.Pattern.Singleton<GooglePlayConnection>
{
	public static GPConnectionState State => GPConnectionState.STATE_DISCONNECTED;

	public void Connect()
	{
		Debug.Log("google play: sign-in is not available");
	}

	public void Disconnect() { }
}

/// <summary>Cloud saves through Google Play: unavailable without sign-in.</summary>
public class UnionSaveManager : MonoBehaviour
{
	public void ShowSavedGamesUI() { Debug.Log("google play: saved games need a sign-in"); }
}
