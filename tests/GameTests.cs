using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class GameTests
{
	static readonly Vector2 tileA = Tile(19, 9), tileB = Tile(19, 11), treeTile = Tile(15, 9), penTile = Tile(25, 9);

	[Fact]
	public void StartShowsTheMenuAndRestoresSoundAndMusic()
	{
		string prefs = NewPrefs();
		FarmHost host = FarmHost.Build(prefs);
		Assert.True(GameObject.Find("PanelMenu") != null);
		Assert.Equal((1f, 1f, "sound-on", "music-on"), (host.start.VSG.volume, host.start.VM.volume, host.start.soundIMG.sprite.name, host.start.musicIMG.sprite.name));
		host.Press("Sound");
		host.Press("Music");
		host.Close();
		host = FarmHost.Build(prefs);
		Assert.Equal((0f, 0f, 0f, "sound-off", "music-off"), (host.start.VSG.volume, host.start.VSX.volume, host.start.VM.volume, host.start.soundIMG.sprite.name, host.start.musicIMG.sprite.name));
	}

	[Fact]
	public void SettingAnimatesAndThenWakesThePlayButton()
	{
		FarmHost host = FarmHost.Build(NewPrefs());
		Animator settings = host.start.panelSetting.GetComponent<Animator>();
		host.Press("Setting");
		Assert.True(settings.GetCurrentAnimatorStateInfo(0).IsName("setting"));
		host.Press("Setting");
		Assert.True(settings.GetCurrentAnimatorStateInfo(0).IsName("setting1"));
		host.Wait(1.6f);
		Assert.False(host.start.Play.GetComponent<Animator>().enabled);
		host.Wait(0.2f);
		Assert.True(host.start.Play.GetComponent<Animator>().enabled);
	}

	[Fact]
	public void ExitAsksThenQuits()
	{
		FarmHost host = FarmHost.Build(NewPrefs());
		host.Press("Exit");
		Assert.True(host.start.panelExit.activeSelf);
		host.Press("ExitNo");
		Assert.False(host.start.panelExit.activeSelf);
		host.Press("Exit");
		host.Press("ExitYes");
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void PlayLeavesTheMenuAndEscapeBringsItBack()
	{
		FarmHost host = FarmHost.Build(NewPrefs());
		host.Press("Play");
		Assert.Null(GameObject.Find("PanelMenu"));
		Assert.Equal("(0, 0, -10)", host.start.camera1.transform.position.ToString());
		host.Escape();
		Assert.NotNull(GameObject.Find("PanelMenu"));
	}

	[Fact]
	public void TheGroundIsAStaggeredGridOf741Tiles()
	{
		FarmHost.Build(NewPrefs());
		GameObject[] tiles = Tagged("dat");
		Assert.Equal(741, tiles.Length);
		Assert.Equal(38, tiles.Select(t => t.transform.position.y).Distinct().Count());
		Assert.Equal("(-11.939, -7.107, 0)", tiles[0].transform.position.ToString());
		Assert.Equal("(-11.311, -6.73, 0)", tiles[20].transform.position.ToString());
	}

	[Fact]
	public void APlotIsPreviewedMovedThenConfirmedAndSaved()
	{
		FarmHost host = Start(NewPrefs());
		host.TapAt(tileA);
		GameObject plot = At(tileA, "DatTrongCay");
		Assert.Equal(new Color(141 / 255f, 141 / 255f, 141 / 255f, 1), plot.GetComponent<SpriteRenderer>().color);
		host.TapAt(tileB);
		Assert.Null(At(tileA, "DatTrongCay"));
		host.Wait(0.1f);
		Assert.NotNull(At(tileA, "dat"));
		host.TapAt(tileB);
		Assert.Equal(("DatTrongCay1", Color.white), (plot.tag, plot.GetComponent<SpriteRenderer>().color));
		Assert.Equal(plot.transform.position.x + ":" + plot.transform.position.y + ":1:DatTrongCay1", PlayerPrefs.GetString("vectorDat1"));
		Assert.Equal(1, PlayerPrefs.GetInt("keyvtDat"));
	}

	[Fact]
	public void PlantingOpensTheSeedsThenALoaderGrowsACrop()
	{
		FarmHost host = Start(NewPrefs());
		host.MakePlot(tileA);
		host.TapAt(tileA);
		Assert.True(host.center.dialogShop.activeSelf);
		host.Wait(1.5f);
		host.Press("Seed1");
		Assert.Equal(((Vector3)tileA).ToString(), Live<loadTrongCay>().Single().transform.position.ToString());
		host.Wait(1);
		Assert.False(host.center.dialogShop.activeSelf);
		host.Wait(1);
		GameObject crop = At(Crop(tileA), "caytrong");
		Assert.Equal(Crop(tileA).y, crop.transform.position.y, 3);
		Assert.Equal(crop.transform.position.x + ":" + crop.transform.position.y + ":1", PlayerPrefs.GetString("vectorCaytrong1"));
		Assert.True(PlayerPrefs.HasKey("keytime11"));
		Assert.StartsWith("0:0:", crop.GetComponent<timeloadobj>().txtTime.text);
		Assert.NotNull(At(tileA, "DatTrongCay2"));
	}

	[Fact]
	public void AnUnripeCropShowsItsProgressForTwoSeconds()
	{
		FarmHost host = Start(NewPrefs());
		host.MakePlot(tileA);
		host.Plant(tileA, 2);
		host.TapAt(Crop(tileA));
		GameObject bar = At(Crop(tileA), "caytrong").GetComponent<timeloadobj>().load;
		Assert.True(bar.activeSelf);
		host.Wait(2.1f);
		Assert.False(bar.activeSelf);
	}

	[Fact]
	public void HarvestingARipeCropPaysAndFreesThePlot()
	{
		FarmHost host = Start(NewPrefs());
		host.MakePlot(tileA);
		host.Plant(tileA, 0);
		host.Wait(10);
		host.TapAt(Crop(tileA));
		Assert.Equal(("20", 20, 30f), (host.exp.goldtxt.text, PlayerPrefs.GetInt("gold"), PlayerPrefs.GetFloat("expcount")));
		Assert.Equal(0.12f, host.exp.exp.fillAmount, 3);
		textgoldexp floating = Live<textgoldexp>().Single();
		Assert.Equal(("30", "20"), (floating.txtExp.text, floating.textGold.text));
		Assert.False(PlayerPrefs.HasKey("vectorCaytrong1"));
		host.Wait(0.1f);
		Assert.Empty(Tagged("caytrong"));
		GameObject plot = At(tileA, "DatTrongCay1");
		Assert.True(plot.GetComponent<Collider2D>().enabled);
		Assert.False(plot.GetComponent<datsettag>().check);
	}

	[Fact]
	public void ExperienceRaisesLevelsAlongTheirThresholds()
	{
		string prefs = NewPrefs(exp: 240);
		FarmHost host = Start(prefs);
		host.MakePlot(tileA);
		host.Plant(tileA, 0);
		host.Wait(10);
		host.TapAt(Crop(tileA));
		Assert.Equal(("Lv2", 2, 20f), (host.exp.leveltxt.text, PlayerPrefs.GetInt("idlevel"), PlayerPrefs.GetFloat("expcount")));
		Assert.Equal(20 / 500f, host.exp.exp.fillAmount, 4);
		Assert.Contains(Engine.scene, o => o.name == "efflv(Clone)");

		foreach (var (level, needed) in new[] { (10, 2500), (11, 3300), (21, 10500), (31, 31000) })
		{
			host = FarmHost.Build(NewPrefs(level: level, exp: needed / 2));
			Assert.Equal(0.5f, host.exp.exp.fillAmount, 4);
		}
		foreach (var (level, hall) in new[] { (4, "hall-small"), (5, "hall-town"), (11, "hall-town"), (12, "hall-city") })
		{
			host = FarmHost.Build(NewPrefs(level: level));
			Assert.Equal(hall, host.exp.halltown.GetComponent<SpriteRenderer>().sprite.name);
		}
	}

	[Fact]
	public void TheShopPanelOpensClosesAndSwitchesTabs()
	{
		FarmHost host = Start(NewPrefs());
		host.Press("Shop");
		Assert.True(host.start.panelShop.activeSelf);
		Assert.False(host.start.btshop.activeSelf || host.start.btxeng.activeSelf);
		host.TapAt(tileA);
		host.Wait(1);
		Assert.False(host.start.panelShop.activeSelf);
		Assert.True(host.start.btshop.activeSelf && host.start.btxeng.activeSelf);
		host.Press("Shop");
		host.Escape();
		host.Wait(1);
		Assert.False(host.start.panelShop.activeSelf);

		host.Press("Shop");
		string[] tabs = { "TabCay", "TabVatNuoi", "TabChuong", "TabTrangTri" };
		for (int i = 0; i < 4; i++)
		{
			host.Press(tabs[i]);
			Assert.Equal(i + 1, DialogShop.id);
			Assert.Equal(new[] { i }, Enumerable.Range(0, 4).Where(p => host.shop.listpanel[p].activeSelf));
			host.Press("ShopR");
			host.Press("ShopR");
			host.Press("ShopL");
		}
		Assert.Equal(new[] { 0.4f, 0, 0, 0.1f }, host.shop.scroll.Select(s => s.horizontalNormalizedPosition), new FloatNear());
		Assert.Equal(new Color(64 / 255f, 64 / 255f, 64 / 255f, 1), host.buttons["Item20"].button.GetComponent<Image>().color);
		Assert.False(host.Press("Item20"));
		Assert.True(host.Press("Item15"));
	}

	class FloatNear : System.Collections.Generic.IEqualityComparer<float>
	{
		public bool Equals(float a, float b) => System.Math.Abs(a - b) < 1e-4;
		public int GetHashCode(float f) => 0;
	}
}
