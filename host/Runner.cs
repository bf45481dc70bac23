/*
 * Runs the game without the engine's own player. Start resets the loop, registers the four scene
 * builders, loads Main and runs one frame. Do then executes one console command at a time and
 * returns whatever that command printed. Commands that change something are followed by one extra
 * frame. Commands that only report, and wait, return without one. Quit simply reflects the loop's
 * quit request.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Area730.Notifications;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Host
{
	// Does the engine's part for a player: loads the scenes, runs frames and turns commands into input.
	public static class Runner
	{
		/// <summary>
		/// A frame covers 0.05 s of game time, so one simulated second takes 20 frames.
		/// </summary>
		public const float FrameTime = 0.05f;

		public static void Start(string prefsPath = null)
		{
			// The loop is reset before any scene is registered or loaded.
			EngineLoop.Reset();
			if (prefsPath != null)
				PlayerPrefs.FilePath = prefsPath;
			SceneManager.Register("Main", MainScene.Build);
			SceneManager.Register("EmptyScene", StickScenes.Empty);
			SceneManager.Register("Stick", StickScenes.Stick);
			SceneManager.Register("Game", StickScenes.Game);
			SceneManager.LoadScene("Main");
			// The loaded scene gets one frame before the first command arrives.
			EngineLoop.Frame(FrameTime);
		}

		public static bool Quit => EngineLoop.QuitRequested;

		// Runs one command line and returns what it printed.
		public static string Do(string line)
		{
			// Output is redirected only for the duration of the command. The finally block
			// restores the real console even if the command throws, and the exception still
			// propagates.
			var output = new StringWriter();
			var console = Console.Out;
			Console.SetOut(output);
			try
			{
				Run(line.Trim());
			}
			finally
			{
				Console.SetOut(console);
			}
			return output.ToString();
		}

		public static void Wait(float seconds)
		{
			// The half-frame margin absorbs float drift and rounds to the nearest frame count. For
			// example, wait 1 stops once t reaches 0.975 after 20 frames, wait 0.02 runs none, and
			// wait 0.03 runs one. The loop also stops early if a quit is requested.
			for (float t = 0; t < seconds - FrameTime / 2 && !Quit; t += FrameTime)
				EngineLoop.Frame(FrameTime);
		}

		static void Run(string line)
		{
			// Splitting into at most three parts keeps the rest of the line whole. For example,
			// "type nameInput Great Old One" sets the text "Great Old One". Runs of spaces produce
			// no empty words.
			string[] words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				return;
			// The argument is null for a bare command, and Find then returns null.
			string arg = words.Length > 1 ? words[1] : null;
			switch (words[0])
			{
				case "click":
					// GameObject.Find only finds active objects, so hidden buttons are reported as
					// not shown.
					var button = Find(arg)?.GetComponent<Button>();
					if (button == null || !button.interactable)
					{
						Console.WriteLine((button == null ? "no button shown: " : "not interactable: ") + arg);
						return;
					}
					button.onClick.Invoke();
					break;
				case "type":
					var input = Find(arg)?.GetComponent<InputField>();
					if (input == null)
					{
						Console.WriteLine("no input shown: " + arg);
						return;
					}
					// With no text after the field name, the field is cleared.
					input.text = words.Length > 2 ? words[2] : "";
					break;
				case "toggle":
					var toggle = Find(arg)?.GetComponent<Toggle>();
					if (toggle == null || words.Length < 3 || (words[2] != "on" && words[2] != "off"))
					{
						Console.WriteLine("usage: toggle <shown toggle> on|off");
						return;
					}
					toggle.isOn = words[2] == "on";
					break;
				case "tap":
					var target = Find(arg);
					if (target == null || !Camera.main)
					{
						Console.WriteLine("nothing shown to tap: " + arg);
						return;
					}
					// The target's world position is converted to screen coordinates through the
					// main camera.
					Vector3 screen = Camera.main.WorldToScreenPoint(target.transform.position);
					Input.BeginTouch(new Vector2(screen.x, screen.y));
					// The touch lasts exactly one frame. The break that follows runs one more
					// frame after the touch ends.
					EngineLoop.Frame(FrameTime);
					Input.EndTouch();
					break;
				case "press":
					// A press is held at the screen centre until a release command ends it, so
					// wait can run frames in between.
					Input.BeginTouch(new Vector2(Screen.width / 2f, Screen.height / 2f));
					break;
				case "release":
					Input.EndTouch();
					break;
				case "back":
					Input.PressKey(KeyCode.Escape);
					break;
				case "wait":
					// InvariantCulture makes "0.5" parse the same way under every system locale.
					if (!float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
						Console.WriteLine("usage: wait <seconds>");
					else
						Wait(seconds);
					// This returns instead of breaking because Wait has already run its frames.
					return;
				case "screen":
					// With no argument, the whole tree is printed from every root.
					if (arg == null)
						foreach (var root in EngineLoop.Roots())
							Print(root, 0);
					else if (Find(arg) is GameObject shown)
						Print(shown, 0);
					else
						Console.WriteLine("not shown: " + arg);
					return;
				case "notifications":
					// Delays are printed as TimeSpans built from milliseconds.
					foreach (var n in AndroidNotifications.Scheduled)
						Console.WriteLine($"in {TimeSpan.FromMilliseconds(n.DelayMs)}: {n.Title} - {n.Text}");
					Console.WriteLine(AndroidNotifications.Scheduled.Count + " notifications scheduled");
					return;
				case "pause":
					// Every object receives OnApplicationPause(true), and then one frame runs.
					EngineLoop.SendToAll("OnApplicationPause", true);
					break;
				case "resume":
					EngineLoop.SendToAll("OnApplicationPause", false);
					break;
				case "quit":
					// This returns without a frame, and Quit then ends the input loop in Program.
					Application.Quit();
					return;
				default:
					Console.WriteLine("unknown command: " + words[0]);
					return;
			}
			// One frame runs after every command that reached a break.
			EngineLoop.Frame(FrameTime);
		}

		static GameObject Find(string name)
		{
			return name == null ? null : GameObject.Find(name);
		}

		// What is shown: the active objects with their texts, sprites, toggles, animations and banners.
		static void Print(GameObject go, int depth)
		{
			// An inactive object is skipped together with all of its children.
			if (!go.activeInHierarchy)
				return;
			// The indentation is two spaces per depth level.
			var line = new StringBuilder(new string(' ', depth * 2) + go.name);
			foreach (var c in go.GetComponents<Component>())
			{
				// Each component adds at most one tag, taken from the first case it matches. A
				// disabled Text or an interactable Button adds nothing.
				switch (c)
				{
					// Newlines are escaped so that each object prints on a single line.
					case Text t when t.enabled: line.Append(" \"" + t.text.Replace("\n", "\\n") + "\""); break;
					case InputField f: line.Append(" [" + f.text + "]"); break;
					case Toggle t: line.Append(t.isOn ? " (on)" : " (off)"); break;
					case Slider s: line.Append(" " + s.value.ToString("0.##", CultureInfo.InvariantCulture)); break;
					case Button b when !b.interactable: line.Append(" (disabled)"); break;
					case Image i when i.sprite != null: line.Append(" <" + i.sprite.name + ">"); break;
					case SpriteRenderer r when r.sprite != null: line.Append(" <" + r.sprite.name + ">"); break;
					case Animator a when !string.IsNullOrEmpty(a.CurrentState): line.Append(" playing " + a.CurrentState); break;
					case AdMobBanner ad: line.Append(ad.IsShown ? " AD SHOWN" : " (ad hidden)"); break;
				}
			}
			Console.WriteLine(line);
			// Children print in hierarchy order, one level deeper.
			for (int i = 0; i < go.transform.childCount; i++)
				Print(go.transform.GetChild(i).gameObject, depth + 1);
		}
	}
}
