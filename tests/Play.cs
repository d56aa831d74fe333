using System;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// Drives the host's scene as a player would: taps on world points (through the screen), waits, purchases.
/// </summary>
static class Play
{
	public static string NewPrefs(int gold = 0, int level = 1, float exp = 0)
	{
		string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
		PlayerPrefs.Load(file);
		PlayerPrefs.SetInt("gold", gold);
		PlayerPrefs.SetInt("idlevel", level);
		PlayerPrefs.SetFloat("expcount", exp);
		PlayerPrefs.Save();
		return file;
	}

	public static FarmHost Start(string prefs)
	{
		FarmHost host = FarmHost.Build(prefs);
		host.Press("Play");
		host.Wait(1);
		return host;
	}

	public static FarmHost Restart(this FarmHost host, string prefs)
	{
		host.Close();
		return Start(prefs);
	}

	public static Vector2 Tile(int row, int col)
	{
		return new Vector2((row % 2 == 0 ? -11.939f : -11.311f) + 1.266f * col, -7.107f + 0.377f * row);
	}

	public static void TapAt(this FarmHost host, Vector2 world)
	{
		Vector3 screen = Camera.main.WorldToScreenPoint(world);
		host.Tap(screen.x, screen.y);
	}

	public static GameObject[] Tagged(string tag)
	{
		return Engine.scene.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
	}

	public static T[] Live<T>() where T : Component
	{
		return Engine.scene.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<T>()).Where(c => c != null).ToArray();
	}

	public static GameObject At(Vector2 world, string tag)
	{
		return Tagged(tag).SingleOrDefault(o => Math.Abs(o.transform.position.x - world.x) < 0.3f && Math.Abs(o.transform.position.y - world.y) < 0.3f);
	}

	public static void MakePlot(this FarmHost host, Vector2 tile)
	{
		host.TapAt(tile);
		host.TapAt(tile);
	}

	public static void Plant(this FarmHost host, Vector2 tile, int seed)
	{
		host.TapAt(tile);
		host.Wait(1.5f);
		host.Press("Seed" + seed);
		host.Wait(2);
	}

	/// <summary>
	/// Picks a shop item and taps the tile twice: once for the grey preview, once to confirm it.
	/// </summary>
	public static void Buy(this FarmHost host, string tab, int item, Vector2 tile, bool back = true)
	{
		host.Press("Shop");
		host.Press(tab);
		host.Press("Item" + item);
		host.Wait(1);
		host.TapAt(tile);
		host.TapAt(tile);
		if (back)
		{
			host.Press("Back");
		}
	}

	public static Vector2 Crop(Vector2 tile)
	{
		return new Vector2(tile.x, tile.y + 0.129f);
	}

	/// <summary>
	/// What the game logs while the action runs: its prints and the exceptions that the engine catches.
	/// </summary>
	public static string Log(Action action)
	{
		TextWriter before = Console.Error;
		var log = new StringWriter();
		Console.SetError(log);
		try
		{
			action();
		}
		finally
		{
			Console.SetError(before);
		}
		return log.ToString();
	}
}
