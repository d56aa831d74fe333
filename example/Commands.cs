// The host's part that a player would do: button presses, taps at screen pixels, Escape and
// waiting, and the screen shown as text.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public partial class FarmHost
{
	/// <summary>
	/// A button's OnClick, only while it is active in the hierarchy and enabled; then one frame.
	/// </summary>
	public bool Press(string name)
	{
		// An unknown name, a hidden button or a disabled Button component all give false, and then
		// no frame runs.
		if (!buttons.TryGetValue(name, out var button) || !button.button.activeInHierarchy || !button.button.GetComponent<Button>().enabled)
		{
			return false;
		}
		// The host's own click action is called, then one frame runs so that the game reacts to
		// it.
		button.click();
		Engine.Step();
		return true;
	}

	public void Tap(float x, float y)
	{
		// Each phase gets a frame of its own, because Step clears the touches at its end; one tap
		// takes two frames.
		foreach (TouchPhase phase in new[] { TouchPhase.Began, TouchPhase.Ended })
		{
			Input.AddTouch(new Vector2(x, y), phase);
			Engine.Step();
		}
	}

	public void Escape()
	{
		// The key counts as released for this one frame only, since Step clears it afterwards.
		Input.ReleaseKey(KeyCode.Escape);
		Engine.Step();
	}

	public void Wait(float seconds)
	{
		// At 30 frames a second the count is rounded: 1.5 s gives 45 frames and 0.05 s gives 2.
		// Zero or a negative time runs no frame.
		for (int i = 0; i < Math.Round(seconds * 30); i++)
		{
			Engine.Step();
		}
	}

	/// <summary>
	/// The game closes: Unity writes the PlayerPrefs to their file then.
	/// </summary>
	public void Close()
	{
		// No frame runs here; only the prefs are written.
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Carries out one typed command and answers what it has to say.
	/// </summary>
	public string Run(string line)
	{
		// Repeated spaces give no empty words. An empty line leaves the verb empty and falls
		// through to the help text.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string verb = words.Length > 0 ? words[0] : "";
		if (verb == "press" && words.Length == 2)
		{
			return Press(words[1]) ? "" : "The button " + words[1] + " cannot be pressed now.";
		}
		// The parsing uses the current culture, which Build sets to invariant, so "1.5" reads with
		// a dot.
		if (verb == "tap" && words.Length == 3 && float.TryParse(words[1], out float x) && float.TryParse(words[2], out float y))
		{
			Tap(x, y);
			return "";
		}
		if (verb == "key" && words.Length == 2 && words[1] == "escape")
		{
			Escape();
			return "";
		}
		if (verb == "wait" && words.Length == 2 && float.TryParse(words[1], out float seconds))
		{
			Wait(seconds);
			return "";
		}
		if (verb == "show" && words.Length == 1)
		{
			return Show();
		}
		// Any unknown verb or wrong word count ends here.
		return "Commands: press NAME, tap X Y, key escape, wait SECONDS, show.";
	}

	static string Active(GameObject gameObject)
	{
		return gameObject.activeInHierarchy ? "shown" : "hidden";
	}

	public string Show()
	{
		var screen = new StringBuilder();
		screen.AppendLine(string.Format("gold {0}, {1}, exp bar {2:0.###}", exp.goldtxt.text, exp.leveltxt.text, exp.exp.fillAmount));
		screen.AppendLine(string.Format("sound {0} ({1}), music {2} ({3})", start.VSG.volume, start.soundIMG.sprite.name, start.VM.volume, start.musicIMG.sprite.name));
		screen.AppendLine("menu " + Active(StartUIControls.panelGme) + ", shop panel " + Active(start.panelShop) + ", seed dialog " + Active(center.dialogShop) + ", exit panel " + Active(start.panelExit)
			+ "; buttons Shop " + Active(start.btshop) + ", Shovel " + Active(start.btxeng) + ", Back " + Active(shop.btback) + "; Play animator " + (start.Play.GetComponent<Animator>().enabled ? "on" : "off"));
		screen.AppendLine("shop tab " + DialogShop.id + ", scroll " + string.Join(" ", shop.scroll.Select(s => s.horizontalNormalizedPosition.ToString("0.##")))
			+ ", seed scroll " + center.dialogShop.GetComponent<ScrollRect>().horizontalNormalizedPosition.ToString("0.##"));
		screen.AppendLine("sounds played: " + string.Join(", ", new[] { start.VSG, start.VSH, start.VSB, start.VSC, start.VSX, start.VM }.Select(s => s.name + " " + s.plays)));
		// Active ground tiles, those with objSettagDat, are counted by tag in the last line
		// instead of being listed one by one.
		var tiles = Engine.scene.Where(o => o.GetComponent<objSettagDat>() != null && o.activeInHierarchy).ToList();
		// Only active root objects that have a sprite are listed, so children such as timer texts
		// appear only through their parents.
		foreach (GameObject item in Engine.scene.Where(o => o.activeInHierarchy && o.transform.parent == null && o.GetComponent<SpriteRenderer>() != null).Except(tiles))
		{
			screen.Append("  " + item.name + " [" + item.tag + "] at " + item.transform.position + ", " + item.GetComponent<SpriteRenderer>().sprite?.name);
			Color color = item.GetComponent<SpriteRenderer>().color;
			if (!color.Equals(Color.white))
			{
				screen.Append(", " + color);
			}
			timeloadobj timer = item.GetComponent<timeloadobj>();
			if (timer != null)
			{
				screen.Append(", time " + timer.txtTime.text + (timer.load.activeSelf ? ", progress bar shown" : ""));
			}
			textgoldexp floating = item.GetComponent<textgoldexp>();
			if (floating != null)
			{
				screen.Append(", +" + floating.txtExp.text + " exp +" + floating.textGold.text + " gold");
			}
			screen.AppendLine();
		}
		// Every tile is taken to have a Collider2D, as the dat prefab has.
		screen.Append("ground: " + string.Join(", ", tiles.GroupBy(t => t.tag).Select(g => g.Count() + " " + g.Key)) + ", " + tiles.Count(t => !t.GetComponent<Collider2D>().enabled) + " with collider off");
		return screen.ToString();
	}

	public static void Main(string[] args)
	{
		// "remote" as the first argument runs the streaming example instead of the farm.
		if (args.Length > 0 && args[0] == "remote")
		{
			RemoteExample.Run(args.Skip(1).ToArray());
			return;
		}
		// Without arguments the prefs come from "farm.prefs".
		FarmHost host = Build(args.Length > 0 ? args[0] : "farm.prefs");
		string line;
		// The loop ends at the end of input or once the game calls Application.Quit. The prefs are
		// saved in both cases.
		while (!Application.quitRequested && (line = Console.ReadLine()) != null)
		{
			string answer = host.Run(line);
			Console.WriteLine("> " + line + (answer.Length > 0 ? "\n" + answer : ""));
		}
		host.Close();
		Console.WriteLine(Application.quitRequested ? "The game quit." : "End of input.");
	}
}
