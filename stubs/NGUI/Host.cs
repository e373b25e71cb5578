// Stand-in for the device and NGUI's touch handling (the host's part): reads one command a line
// and runs the engine's frames between them.
//   wait S                 runs S seconds of game time
//   click NAME [N]         clicks the active, enabled UIButton, UIEventTrigger or UIToggle named NAME
//                          (Parent/NAME picks one under an object named Parent; N picks the Nth
//                          of several such in a list, from 1)
//   press NAME [N]         presses it (its onPress list)
//   tap X Y                touches the screen at pixel (X, Y), origin bottom left, 720x1280
//   drag X1 Y1 X2 Y2       touches at the first point, moves to the second, releases
//   hold X Y S             touches and holds for S seconds
//   type NAME TEXT         sets the text of the active UIInput named NAME
//   show                   prints what the screen shows
//   quit                   ends the program
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Host
{
	public static void Run(TextReader input, TextWriter output)
	{
		string line;
		while (!Engine.QuitRequested && (line = input.ReadLine()) != null)
		{
			string result = Execute(line);
			if (result.Length > 0) output.WriteLine(result);
		}
	}

	static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	/// <summary>Runs one command; returns what it prints.</summary>
	public static string Execute(string command)
	{
		string[] a = command.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (a.Length == 0 || a[0].StartsWith("#")) return string.Empty;
		switch (a[0])
		{
			case "wait": Engine.Run(F(a[1])); return string.Empty;
			case "click": return Touch(a[1], false, a.Length > 2 ? int.Parse(a[2]) : 1);
			case "press": return Touch(a[1], true, a.Length > 2 ? int.Parse(a[2]) : 1);
			case "tap":
				Input.Press(new Vector2(F(a[1]), F(a[2])));
				Engine.Tick();
				Input.Release();
				Engine.Tick();
				return string.Empty;
			case "drag":
				Vector2 from = new Vector2(F(a[1]), F(a[2])), to = new Vector2(F(a[3]), F(a[4]));
				Input.Press(from);
				Engine.Tick();
				for (int i = 1; i <= 10; i++)
				{
					Input.Move(Vector2.Lerp(from, to, i / 10f));
					Engine.Tick();
				}
				Input.Release();
				Engine.Tick();
				return string.Empty;
			case "hold":
				Input.Press(new Vector2(F(a[1]), F(a[2])));
				Engine.Run(F(a[3]));
				Input.Release();
				Engine.Tick();
				return string.Empty;
			case "type":
				UIInput field = Named(a[1]).Select(g => g.GetComponent<UIInput>()).FirstOrDefault(c => c != null);
				if (field == null) return "no text field " + a[1];
				field.value = string.Join(" ", a.Skip(2));
				Engine.Tick();
				return string.Empty;
			case "show": return Show();
			case "quit": Engine.QuitRequested = true; return string.Empty;
		}
		return "unknown command: " + command;
	}

	/// <summary>The active objects named NAME, or Parent/NAME: those under an object named Parent.</summary>
	static IEnumerable<GameObject> Named(string name)
	{
		string[] path = name.Split('/');
		return Engine.SceneObjects().Where(g => g.name == path[path.Length - 1] && g.activeInHierarchy && (path.Length == 1 || HasAncestor(g.transform, path[0])));
	}

	static string Touch(string name, bool press, int nth)
	{
		List<MonoBehaviour> found = Named(name)
			.SelectMany(g => g.GetComponents<MonoBehaviour>()).Where(c => c is UIButton || c is UIEventTrigger || c is UIToggle).ToList();
		if (found.Count < nth) return "no button " + name + (nth > 1 ? " " + nth : string.Empty);
		MonoBehaviour hit = found[nth - 1];
		UIButton button = hit as UIButton;
		if (button != null)
		{
			if (!button.isEnabled) return "button " + name + " is disabled";
			if (press) button.Press(); else button.Click();
		}
		else if (hit is UIToggle) ((UIToggle)hit).Click();
		else if (press) ((UIEventTrigger)hit).Press();
		else ((UIEventTrigger)hit).Click();
		Engine.Tick();
		return string.Empty;
	}

	static bool HasAncestor(Transform t, string name)
	{
		for (Transform p = t.parent; p != null; p = p.parent) if (p.name == name) return true;
		return false;
	}

	/// <summary>
	/// Each active screen (an object under a camera, or a root object, holding widgets) with its
	/// labels' text and its buttons, then the sprites in the world with their positions.
	/// </summary>
	public static string Show()
	{
		StringBuilder sb = new StringBuilder();
		List<GameObject> all = Engine.SceneObjects().Where(g => g.activeInHierarchy).ToList();
		IEnumerable<GameObject> screens = all.Where(g => (g.transform.parent == null && g.GetComponent<Camera>() == null)
			|| (g.transform.parent != null && g.transform.parent.gameObject.GetComponent<Camera>() != null));
		foreach (GameObject screen in screens)
		{
			List<string> lines = new List<string>();
			Describe(screen.transform, lines);
			if (lines.Count == 0) continue;
			sb.AppendLine("== " + screen.name);
			lines.ForEach(l => sb.AppendLine(l));
		}
		Camera cam = Camera.main;
		foreach (SpriteRenderer sprite in all.SelectMany(g => g.GetComponents<SpriteRenderer>()).Where(s => s.enabled))
		{
			Vector3 p = sprite.transform.position;
			string where = cam == null ? string.Empty : string.Format(CultureInfo.InvariantCulture, " screen ({0:F0}, {1:F0})", cam.WorldToScreenPoint(p).x, cam.WorldToScreenPoint(p).y);
			sb.AppendLine(string.Format(CultureInfo.InvariantCulture, "sprite {0} at ({1:F2}, {2:F2}){3}", sprite.name, p.x, p.y, where));
		}
		return sb.ToString().TrimEnd();
	}

	static void Describe(Transform t, List<string> lines)
	{
		if (!t.gameObject.activeSelf) return;
		UILabel label = t.gameObject.GetComponent<UILabel>();
		if (label != null && label.enabled && label.text.Length > 0) lines.Add("  " + t.name + ": " + label.text.Replace("\n", " / "));
		UIButton button = t.gameObject.GetComponent<UIButton>();
		if (button != null) lines.Add("  [" + t.name + "]" + (button.isEnabled ? string.Empty : " (disabled)"));
		UIToggle toggle = t.gameObject.GetComponent<UIToggle>();
		if (toggle != null) lines.Add("  [" + t.name + "] " + (toggle.value ? "on" : "off"));
		UIInput input = t.gameObject.GetComponent<UIInput>();
		if (input != null) lines.Add("  " + t.name + " (text field): " + input.value);
		for (int i = 0; i < t.childCount; i++) Describe(t.GetChild(i), lines);
	}
}
