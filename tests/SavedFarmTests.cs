using UnityEngine;
using Xunit;
using static Play;

public class SavedFarmTests
{
	static readonly Vector2 plot1 = Tile(19, 7), plot2 = Tile(19, 9), plot3 = Tile(19, 11), treeTile = Tile(15, 9), decorationTile = Tile(15, 11), penTile = Tile(25, 9);

	[Fact]
	public void WhatIsDugStaysGoneAndTheRestComesBack()
	{
		string prefs = NewPrefs(gold: 1000);
		FarmHost host = Start(prefs);
		host.MakePlot(plot1);
		host.MakePlot(plot2);
		host.MakePlot(plot3);
		host.Plant(plot2, 2);
		host.Buy("TabCay", 0, treeTile);
		host.Buy("TabChuong", 11, penTile);
		host.Buy("TabTrangTri", 15, decorationTile);
		host.Press("Shovel");
		foreach (Vector2 spot in new[] { plot1, Crop(plot2), penTile })
		{
			host.TapAt(spot);
		}
		host = host.Restart(prefs);
		Assert.Null(At(plot1, "DatTrongCay1"));
		Assert.Empty(Tagged("caytrong"));
		Assert.Null(At(penTile, "chuongga"));
		Assert.NotNull(At(plot2, "DatTrongCay1"));
		Assert.NotNull(At(plot3, "DatTrongCay1"));
		Assert.NotNull(At(treeTile, "caytrong2"));
		Assert.NotNull(At(decorationTile, "Player"));

		host.Buy("TabTrangTri", 16, penTile);
		host = host.Restart(prefs);
		foreach (var (spot, tag) in new[] { (plot2, "DatTrongCay1"), (plot3, "DatTrongCay1"), (treeTile, "caytrong2"), (decorationTile, "Player"), (penTile, "Player") })
		{
			Assert.NotNull(At(spot, tag));
		}
	}

	[Fact]
	public void APlotMadeAfterARestartDigsOnlyItself()
	{
		string prefs = NewPrefs();
		FarmHost host = Start(prefs);
		host.MakePlot(plot1);
		host.MakePlot(plot2);
		host = host.Restart(prefs);
		host.MakePlot(plot3);
		Assert.Equal("3", At(plot3, "DatTrongCay1").name);
		host.Press("Shovel");
		host.TapAt(plot3);
		host = host.Restart(prefs);
		Assert.NotNull(At(plot1, "DatTrongCay1"));
		Assert.NotNull(At(plot2, "DatTrongCay1"));
		Assert.Null(At(plot3, "DatTrongCay1"));
	}

	[Fact]
	public void ASoldAnimalStaysSold()
	{
		string prefs = NewPrefs(gold: 1000);
		FarmHost host = Start(prefs);
		host.Buy("TabChuong", 11, penTile);
		host.Buy("TabVatNuoi", 7, new Vector2(penTile.x, penTile.y + 0.3f));
		host.Wait(41);
		host.TapAt(new Vector2(penTile.x, penTile.y + 0.3f));
		host = host.Restart(prefs);
		Assert.Empty(Tagged("ga"));
		Assert.Equal(1000 - 65 - 45 + 60, PlayerPrefs.GetInt("gold"));
	}

	[Fact]
	public void ARestoredTreeKeepsGrowing()
	{
		string prefs = NewPrefs(gold: 1000);
		FarmHost host = Start(prefs);
		host.Buy("TabCay", 0, treeTile);
		host = host.Restart(prefs);
		host.Wait(21);
		Assert.Equal("Tree0-fruit", At(treeTile, "caytrong2").GetComponent<SpriteRenderer>().sprite.name);
	}
}
