/*
 * Turns one script line into the engine-level action a player or device would cause: loading a
 * scene, running time, setting input, sending messages, faking triggers, seeding the leaderboard
 * or saved values, or printing objects. Run picks the action by the first word and passes the rest
 * by position, and every helper finds its object by name through Host.Lookup. Click passes NGUI's
 * UIActive message to the screen script that matches Config.currentMode, then to any open panels.
 * Pref and Send refuse values a script could not reach through play: prefs that races do not earn,
 * and the store's answers, which come only from UnityPlayerActivity's Pay. Show prints an object,
 * its UI values and its game fields, then its children, recursively.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using UnityEngine;

/// <summary>
/// The player's side of the host: each command is what a touch, a tilt or a trigger would do.
/// </summary>
public static class Commands
{
	static Dictionary<SceneMode, Type> screens = new Dictionary<SceneMode, Type> {
		{ SceneMode.HomePageMode, typeof(HomepageUI) },
		{ SceneMode.ConfigureMode, typeof(ConfigureUI) },
		{ SceneMode.ChooseCarMode, typeof(ChooseMotoUI) },
	};
	static Type[] panels = { typeof(SettingsUI), typeof(RankingUI), typeof(RechargeUI), typeof(AchievementUI) };

	public static void Run(string line)
	{
		// Empty entries are dropped, so runs of spaces make no empty words; a blank line or a
		// first word starting with # does nothing.
		var words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words[0].StartsWith("#")) return;
		switch (words[0]) {
		// Each case reads its arguments by position and expects them all to be present; a missing
		// word makes the index throw.
		case "load": Host.LoadLevel(words[1]); break;
		// Parsed with the invariant culture, so "0.5" means half on any system locale.
		case "wait": Host.Run(float.Parse(words[1], CultureInfo.InvariantCulture)); break;
		case "click": Click(words[1]); break;
		// The text is every word after the name, rejoined with single spaces: "type Name_Input Bob
		// Smith" gives "Bob Smith", and with no text it gives "".
		case "type": Type(words[1], string.Join(" ", words, 2, words.Length - 2)); break;
		case "axis": Input.SetAxis("Horizontal", float.Parse(words[1], CultureInfo.InvariantCulture)); break;
		// The fourth word is optional; without it the message is sent with a null argument.
		case "send": Send(words[1], words[2], words.Length > 3 ? words[3] : null); break;
		// Only a literal fourth word "exit" makes this a leave; anything else, or nothing, is an
		// enter.
		case "touch": Touch(words[1], words[2], words.Length > 3 && words[3] == "exit"); break;
		case "board": UnityPlayerActivity.current.AddRow(words[1], int.Parse(words[2]), int.Parse(words[3]), int.Parse(words[4])); break;
		case "pref": Pref(words[1], int.Parse(words[2])); break;
		// Any word other than "on" switches the network off.
		case "network": Application.internetReachability = words[1] == "on" ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable; break;
		case "show": Console.Write(Show(Host.Lookup(Rest(words)), "")); break;
		case "where": Where(Rest(words)); break;
		default: Console.WriteLine("unknown command: " + words[0]); break;
		}
	}

	/// <summary>
	/// Rejoins everything after the command, so names with spaces work: "where Main Camera" looks
	/// up "Main Camera".
	/// </summary>
	static string Rest(string[] words) { return string.Join(" ", words, 1, words.Length - 1); }

	/// <summary>Saved values that only races earn: what a device that has played races before holds.</summary>
	static HashSet<string> earned = new HashSet<string>(Enum.GetNames(typeof(DailyMissionKey))) {
		"totalReward", "totalMile", "destroyCar", "saveMeCount", "blackList0", "blackList1", "blackList2", "blackList3", "blackList4",
	};

	/// <summary>The store's answers, which only the store gives.</summary>
	static string[] storeAnswers = { "CoinsResult", "JewelsResult" };

	public static void Pref(string key, int value)
	{
		// Only keys in earned are written: every DailyMissionKey name plus the listed race totals
		// and blacklist states.
		if (earned.Contains(key)) PlayerPrefs.SetInt(key, value);
		else Console.WriteLine("pref: " + key + " is not a saved value that races earn");
	}

	public static void Send(string name, string method, string arg)
	{
		if (Array.IndexOf(storeAnswers, method) >= 0) Console.WriteLine("send: " + method + " is the store's answer; only the store gives it");
		else Host.Lookup(name).SendMessage(method, arg);
	}

	public static void Where(string name)
	{
		var go = Host.Lookup(name);
		if (go == null) Console.WriteLine(name + ": (none)");
		else Console.WriteLine(name + " at " + go.transform.position);
	}

	/// <summary>NGUI's button message: UIActive(button) to the screen on show and its open panels.</summary>
	public static void Click(string name)
	{
		var button = Host.Lookup(name) ?? Host.Prefab(() => new GameObject(name));
		// activeInHierarchy is false when the button or any parent is inactive, so a button inside
		// a hidden dialog cannot be clicked.
		if (!button.activeInHierarchy) { Console.WriteLine(name + " is not on screen"); return; }
		var targets = new List<Type>(panels);
		Type screen;
		// The current screen goes first, then the panels in their listed order; GamePlayMode has
		// no entry, so only the panels receive it.
		if (screens.TryGetValue(Config.currentMode, out screen)) targets.Insert(0, screen);
		foreach (var type in targets) {
			// FindObjectOfType returns one instance of the type, or null when none is active, and
			// that type is skipped.
			var target = UnityEngine.Object.FindObjectOfType(type) as Component;
			if (target != null) target.SendMessage("UIActive", button);
		}
		if (name == "Setting_Button" && Config.currentMode == SceneMode.HomePageMode) {
			var music = UnityEngine.Object.FindObjectOfType(typeof(AudioManger)) as Component;
			if (music != null) music.SendMessage("ChangeStatus");
		}
	}

	/// <summary>Types into an input, then leaves it, a frame each.</summary>
	public static void Type(string name, string text)
	{
		// The object must exist and carry a UIInput; selecting, stepping a frame, then deselecting
		// and stepping again lets scripts see both the edit and the leave.
		var input = Host.Lookup(name).GetComponent<UIInput>();
		input.isSelected = true;
		input.value = text;
		Host.Step();
		input.isSelected = false;
		Host.Step();
	}

	/// <summary>Object other, tagged other, enters (or leaves) name.</summary>
	public static void Touch(string name, string other, bool exit)
	{
		var target = Host.Lookup(name);
		// A body that does not exist is made bare; an untagged one takes its own name as its tag,
		// so "touch Finish MotorControl" arrives tagged MotorControl.
		var body = Host.Lookup(other) ?? new GameObject(other);
		if (body.tag == "Untagged") body.tag = other;
		if (exit) { target.SendMessage("OnTriggerExit", body.GetComponent<Collider>()); return; }
		target.SendMessage("OnTriggerEnter", body.GetComponent<Collider>());
		// An enter also sends OnCollisionStay, so scripts that react to collisions instead of
		// triggers are reached too.
		target.SendMessage("OnCollisionStay", new Collision { gameObject = body });
	}

	public static string Show(GameObject go, string indent)
	{
		if (go == null) return indent + "(none)\n";
		var text = new StringBuilder(indent + go.name + (go.activeSelf ? "" : " [inactive]"));
		foreach (var c in go.GetComponents()) {
			// Newlines are escaped so each object stays on a single output line.
			if (c is UILabel) text.Append(" text=\"" + ((UILabel)c).text.Replace("\n", "\\n") + "\"");
			else if (c is UISprite) text.Append(" sprite=" + ((UISprite)c).spriteName);
			else if (c is UIInput) text.Append(" input=\"" + ((UIInput)c).value + "\"");
			else if (c is MonoBehaviour && !(c is UITweener) && c.GetType().Namespace == null) {
				text.Append(" " + c.GetType().Name + "{");
				foreach (var field in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)) {
					// Skips public fields declared on namespaced base classes.
					if (field.DeclaringType.Namespace != null) continue;
					var value = field.GetValue(c);
					// Engine objects print by name; other values go through the invariant culture,
					// and a null value prints as empty.
					text.Append(" " + field.Name + "=" + (value is UnityEngine.Object ? ((UnityEngine.Object)value).name : Convert.ToString(value, CultureInfo.InvariantCulture)));
				}
				text.Append(" }");
			}
		}
		text.Append("\n");
		// Each level of children is indented two more spaces.
		for (int i = 0; i < go.transform.childCount; i++) text.Append(Show(go.transform.GetChild(i).gameObject, indent + "  "));
		return text.ToString();
	}
}
