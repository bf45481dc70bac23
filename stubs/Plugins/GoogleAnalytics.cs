// Stand-in for the Google Analytics v4 plug-in: keeps and prints the screens logged, sends nothing.
using System.Collections.Generic;

public class GoogleAnalyticsV4
{
	/// <summary>Always there, so GameData.Awake finds it.</summary>
	public static readonly GoogleAnalyticsV4 instance = new GoogleAnalyticsV4();

	/// <summary>The screen names logged, oldest first.</summary>
	public readonly List<string> Screens = new List<string>();

	// A new run of the game (EngineLoop.Reset) starts with no screens logged.
	static GoogleAnalyticsV4() { UnityEngine.EngineLoop.Resetting += () => instance.Screens.Clear(); }

	public void StartSession() { }

	public void StopSession() { }

	public void LogScreen(AppViewHitBuilder builder)
	{
		Screens.Add(builder.ScreenName);
		System.Console.WriteLine("analytics: screen " + builder.ScreenName);
	}
}

public class AppViewHitBuilder
{
	public string ScreenName { get; private set; }

	public AppViewHitBuilder SetScreenName(string screenName)
	{
		ScreenName = screenName;
		return this;
	}
}
