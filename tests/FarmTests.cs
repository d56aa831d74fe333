using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class FarmTests
{
	static readonly Vector2 tileA = Tile(19, 9), treeTile = Tile(15, 9), decorationTile = Tile(15, 11), penTile = Tile(25, 9);

	static Vector2 InPen(int i)
	{
		return new Vector2(penTile.x - 1 + 0.4f * i, penTile.y + 0.3f);
	}

	/// <summary>
	/// A crop on its plot, a tree, a decoration, and a pen with a chicken.
	/// </summary>
	static void MakeFarm(FarmHost host)
	{
		host.MakePlot(tileA);
		host.Plant(tileA, 2);
		host.Buy("TabCay", 0, treeTile);
		host.Buy("TabTrangTri", 15, decorationTile);
		host.Buy("TabChuong", 11, penTile);
		host.Buy("TabVatNuoi", 7, InPen(0));
	}

	[Fact]
	public void BuyingPlacesWhatTheGoldAndTheGroundAllow()
	{
		FarmHost host = Start(NewPrefs(gold: 5));
		host.Buy("TabCay", 0, treeTile, back: false);
		Assert.Empty(Tagged("chuong"));
		host.Press("Back");

		host = Start(NewPrefs(gold: 1000));
		host.Buy("TabCay", 0, treeTile, back: false);
		GameObject tree = At(treeTile, "caytrong2");
		Assert.Equal(Color.white, tree.GetComponent<SpriteRenderer>().color);
		Assert.Equal(tree.transform.position.x + ":" + tree.transform.position.y + ":0:caytrong2", PlayerPrefs.GetString("vectorChuong1"));
		Assert.Equal(990, PlayerPrefs.GetInt("gold"));
		host.Press("Back");
		Assert.False(DialogShop.checkshop || host.shop.btback.activeSelf || host.shop.Cay.enabled);
		Assert.True(host.start.btshop.activeSelf && host.start.btxeng.activeSelf);

		host.Buy("TabChuong", 11, Tile(17, 9), back: false);
		Assert.Empty(Tagged("chuong"));
		host.TapAt(penTile);
		Assert.Equal(new Color(141 / 255f, 141 / 255f, 141 / 255f, 1), At(penTile, "chuong").GetComponent<SpriteRenderer>().color);
		host.TapAt(penTile);
		Assert.NotNull(At(penTile, "chuongga"));
		host.Press("Back");
		host.Buy("TabTrangTri", 15, decorationTile);
		Assert.NotNull(At(decorationTile, "Player"));
		Assert.Equal(1000 - 10 - 65 - 85, PlayerPrefs.GetInt("gold"));

		// Item 34 probes a whole step right of the touch; tapped left of a tile's middle, that probe finds no ground.
		PlayerPrefs.SetInt("idlevel", 4);
		string log = Log(() => host.Buy("TabTrangTri", 34, new Vector2(Tile(21, 9).x - 0.27f, Tile(21, 9).y)));
		Assert.DoesNotContain("Exception", log);
		Assert.Empty(Tagged("chuong"));
	}

	[Fact]
	public void AnimalsGoIntoAPenOfTheirKindUpToFive()
	{
		FarmHost host = Start(NewPrefs(gold: 1000));
		host.Buy("TabChuong", 11, penTile);
		host.Buy("TabVatNuoi", 8, InPen(0));
		Assert.Empty(Tagged("heo"));
		host.Buy("TabVatNuoi", 7, InPen(0), back: false);
		for (int i = 1; i < 6; i++)
		{
			host.TapAt(InPen(i));
		}
		Assert.Equal(5, Tagged("ga").Length);
		Assert.Equal(5, At(penTile, "chuongga").GetComponent<setintChuong>().checkInt);
		Assert.Equal(6, PlayerPrefs.GetInt("keyvtChuong"));
		Assert.EndsWith(":7:ga", PlayerPrefs.GetString("vectorChuong6"));
		Assert.Equal(1000 - 65 - 5 * 45, PlayerPrefs.GetInt("gold"));
	}

	[Fact]
	public void HarvestingTreesAndAnimals()
	{
		FarmHost host = Start(NewPrefs(gold: 1000));
		host.Buy("TabCay", 0, treeTile);
		host.Buy("TabChuong", 11, penTile);
		host.Buy("TabVatNuoi", 7, InPen(0));
		GameObject chicken = Tagged("ga").Single();
		host.TapAt(InPen(0));
		Assert.Equal(1, host.start.VSG.plays);
		Assert.True(chicken.GetComponent<timeloadobj>().load.activeSelf);

		host.Wait(40);
		int gold = PlayerPrefs.GetInt("gold");
		host.TapAt(treeTile);
		Assert.Equal(gold + 15, PlayerPrefs.GetInt("gold"));
		host.Wait(0.1f);
		Assert.Equal("0:0:30", At(treeTile, "caytrong2").GetComponent<timeloadobj>().txtTime.text);
		host.TapAt(InPen(0));
		host.Wait(0.1f);
		Assert.Equal(gold + 15 + 60, PlayerPrefs.GetInt("gold"));
		Assert.Empty(Tagged("ga"));
		Assert.Equal(0, At(penTile, "chuongga").GetComponent<setintChuong>().checkInt);
	}

	[Fact]
	public void TheShovelDigsUpWhatIsTapped()
	{
		FarmHost host = Start(NewPrefs(gold: 1000));
		MakeFarm(host);
		host.Press("Shovel");
		Assert.False(host.start.btshop.activeSelf);
		host.TapAt(penTile);
		host.Wait(0.1f);
		Assert.NotNull(At(penTile, "chuongga"));
		foreach (Vector2 spot in new[] { Crop(tileA), tileA, treeTile, decorationTile, InPen(0), penTile })
		{
			host.TapAt(spot);
			host.Wait(0.1f);
		}
		Assert.Empty(new[] { "caytrong", "DatTrongCay1", "caytrong2", "Player", "ga", "chuongga" }.SelectMany(Tagged));
		Assert.Equal(6, host.start.VSX.plays);
		Assert.DoesNotContain(new[] { "vectorCaytrong1", "vectorDat1", "vectorChuong1", "vectorChuong2", "vectorChuong3", "vectorChuong4" }, PlayerPrefs.HasKey);
	}

	[Fact]
	public void EscapeClosesTheTopLayerFirst()
	{
		FarmHost host = Start(NewPrefs());
		host.MakePlot(tileA);
		host.Press("Shop");
		host.Escape();
		host.Wait(1);
		Assert.False(host.start.panelShop.activeSelf || StartUIControls.panelGme.activeSelf);
		host.TapAt(tileA);
		host.Wait(1.5f);
		host.Escape();
		host.Wait(1);
		Assert.False(host.center.dialogShop.activeSelf || StartUIControls.panelGme.activeSelf);
		host.Press("Shovel");
		host.Escape();
		Assert.True(host.start.btshop.activeSelf);
		Assert.False(StartUIControls.panelGme.activeSelf);
		host.Escape();
		Assert.True(StartUIControls.panelGme.activeSelf);
	}

	[Fact]
	public void ARestartBringsBackTheFarm()
	{
		string prefs = NewPrefs(gold: 1000);
		FarmHost host = Start(prefs);
		MakeFarm(host);
		host = host.Restart(prefs);
		foreach (var (spot, tag) in new[] { (tileA, "DatTrongCay2"), (Crop(tileA), "caytrong"), (treeTile, "caytrong2"), (decorationTile, "Player"), (penTile, "chuongga"), (InPen(0), "ga") })
		{
			Assert.NotNull(At(spot, tag));
		}
		float left = At(Crop(tileA), "caytrong").GetComponent<timeloadobj>().timecount;
		Assert.InRange(left, 40, 60);
		Assert.Equal(1, At(penTile, "chuongga").GetComponent<setintChuong>().checkInt);

		// Timestamps hold the day of the month: one saved last month, an hour later in the day, is a month old.
		DateTime saved = DateTime.UtcNow.AddMonths(-1).AddHours(1);
		PlayerPrefs.SetString("keytime11", saved.Day + ":" + saved.Hour + ":" + saved.Minute + ":" + saved.Second);
		host = host.Restart(prefs);
		Assert.True(At(Crop(tileA), "caytrong").GetComponent<timeloadobj>().timecount <= 0);
	}

	[Fact]
	public void ACropGrowsThroughItsStages()
	{
		FarmHost host = Start(NewPrefs());
		host.MakePlot(tileA);
		host.Plant(tileA, 2);
		GameObject crop = At(Crop(tileA), "caytrong");
		Assert.Equal(("Crop2-seed", "0:1:0"), (crop.GetComponent<SpriteRenderer>().sprite.name, crop.GetComponent<timeloadobj>().txtTime.text));
		foreach (string stage in new[] { "Crop2-sprout", "Crop2-young", "Crop2-ripe" })
		{
			host.Wait(15);
			Assert.Equal(stage, crop.GetComponent<SpriteRenderer>().sprite.name);
		}
		Assert.Equal("0:0:15", crop.GetComponent<timeloadobj>().txtTime.text);
	}
}
