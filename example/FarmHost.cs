// The host: what Unity does for the game. It creates the scene and the prefabs in code, as the
// scripts' fields and tags expect them, runs frames of 1/30 s and feeds touches, keys and buttons.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public partial class FarmHost
{
	/// <summary>
	/// A second button with the same name replaces the first, so Press reaches only the one made
	/// last.
	/// </summary>
	public readonly Dictionary<string, (GameObject button, Action click)> buttons = new Dictionary<string, (GameObject, Action)>();
	public StartUIControls start;
	public GameCenter center;
	public DialogShop shop;
	public Exp exp;
	Transform prefabs;

	/// <summary>
	/// A new start of the game with the PlayerPrefs of that file: a fresh scene, fresh static
	/// fields, and the first frame run.
	/// </summary>
	public static FarmHost Build(string prefsFile)
	{
		// This must come before any parsing or formatting: Run's float.TryParse and the number
		// formats in Show rely on a dot as the decimal mark.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// The scene is emptied before the prefs load and before Create, because Reset drops every
		// object made earlier.
		Engine.Reset();
		PlayerPrefs.Load(prefsFile);
		// Static fields of the game's assembly are cleared, except constants and readonly ones, so
		// a second Build starts like a new process.
		foreach (FieldInfo field in typeof(GameCenter).Assembly.GetTypes().SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)))
		{
			if (!field.IsLiteral && !field.IsInitOnly)
			{
				field.SetValue(null, null);
			}
		}
		var host = new FarmHost();
		host.Create();
		// This first frame sends Start to every behaviour that Create made.
		Engine.Step();
		return host;
	}

	static GameObject Make(string name, Transform parent, params Type[] types)
	{
		var gameObject = new GameObject(name, types);
		gameObject.transform.SetParent(parent);
		return gameObject;
	}

	static GameObject Ui(string name, Transform parent, params Type[] types)
	{
		// The RectTransform makes the GameObject constructor build a UI object.
		return Make(name, parent, types.Append(typeof(RectTransform)).ToArray());
	}

	GameObject Button(string name, Transform parent, Action click, params Type[] types)
	{
		// Press checks the enabled flag of this Button component.
		GameObject button = Ui(name, parent, types.Concat(new[] { typeof(Button), typeof(Image) }).ToArray());
		buttons[name] = (button, click);
		return button;
	}

	static Sprite[] Sprites(params string[] names)
	{
		return names.Select(n => new Sprite(n)).ToArray();
	}

	void Create()
	{
		var camera = new GameObject("Main Camera", typeof(Camera));
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0, 0, -10);
		var hall = new GameObject("Hall", typeof(SpriteRenderer));
		hall.GetComponent<SpriteRenderer>().sprite = new Sprite("hall-small");
		hall.transform.position = new Vector3(0, 4, 0);
		Transform audio = new GameObject("Audio").transform;
		AudioSource[] sources = "VSG VSH VSB VSC VSX VM".Split(' ').Select(n => Make(n, audio, typeof(AudioSource)).GetComponent<AudioSource>()).ToArray();
		prefabs = new GameObject("Prefabs").transform;
		// Objects under this inactive parent never get Start or Update and never collide.
		// Instantiate gives a copy no parent, so copies are active.
		prefabs.gameObject.SetActive(false);

		Transform canvas = Ui("Canvas", null, typeof(StartUIControls)).transform;
		start = canvas.GetComponent<StartUIControls>();
		Transform menu = Ui("PanelMenu", canvas).transform;
		start.Play = Button("Play", menu, () => start.onClickPlay(), typeof(Animator));
		// The Play animator starts off; Show reports whether it is on or off.
		start.Play.GetComponent<Animator>().enabled = false;
		Button("Setting", menu, () => start.onClickSetting());
		start.soundIMG = Button("Sound", menu, () => start.onClickSound()).GetComponent<Image>();
		start.musicIMG = Button("Music", menu, () => start.onClickMusic()).GetComponent<Image>();
		Button("Exit", menu, () => start.onClickExit(true));
		start.panelSetting = Ui("panelSetting", menu, typeof(Animator));
		start.panelExit = Ui("panelExit", canvas);
		// The exit panel stays hidden until Exit is pressed.
		start.panelExit.SetActive(false);
		Button("ExitYes", start.panelExit.transform, () => start.onClickYes());
		Button("ExitNo", start.panelExit.transform, () => start.onClickExit(false));
		(start.onS, start.offS, start.onM, start.offM) = (new Sprite("sound-on"), new Sprite("sound-off"), new Sprite("music-on"), new Sprite("music-off"));
		(start.VSG, start.VSH, start.VSB, start.VSC, start.VSX, start.VM) = (sources[0], sources[1], sources[2], sources[3], sources[4], sources[5]);
		start.camera1 = camera;
		start.main = camera.GetComponent<Camera>();

		center = new GameObject("GameCenter", typeof(GameCenter)).GetComponent<GameCenter>();
		center.start = start;
		(center.sGa, center.sHeo, center.sBo, center.sCuu, center.sXeng) = (sources[0], sources[1], sources[2], sources[3], sources[4]);
		start.btshop = center.btshop = Button("Shop", canvas, () => start.onClickShop());
		start.btxeng = center.btxeng = Button("Shovel", canvas, () => center.onClickXeng());

		center.ExpUI = Ui("ExpUI", canvas, typeof(Exp));
		exp = center.ExpUI.GetComponent<Exp>();
		exp.exp = Ui("ExpBar", center.ExpUI.transform, typeof(Image)).GetComponent<Image>();
		exp.exp.fillAmount = 0;
		exp.leveltxt = Ui("Level", center.ExpUI.transform, typeof(Text)).GetComponent<Text>();
		exp.goldtxt = Ui("Gold", center.ExpUI.transform, typeof(Text)).GetComponent<Text>();
		exp.traneff = Ui("LevelEffect", center.ExpUI.transform);
		exp.halltown = hall;
		exp.hall = Sprites("hall-town", "hall-city");
		exp.efflv = Make("efflv", prefabs, typeof(Image), typeof(destroyXeng), typeof(hallUpSprite));
		exp.efflv.GetComponent<Image>().fillAmount = 0;

		start.panelShop = Ui("panelShop", canvas, typeof(Animator), typeof(DialogShop));
		shop = start.panelShop.GetComponent<DialogShop>();
		(shop.start, shop.center, shop.btshop, shop.btxeng) = (start, center, start.btshop, start.btxeng);
		Transform tabs = Ui("Tabs", start.panelShop.transform).transform;
		// There are four tab buttons, then the frame image as a fifth entry.
		shop.listshop = new[] { Button("TabCay", tabs, shop.onClickCay), Button("TabVatNuoi", tabs, shop.onClickVatNuoi), Button("TabChuong", tabs, shop.onClickChuong), Button("TabTrangTri", tabs, shop.onClickTrangTri), Ui("TabFrame", tabs, typeof(Image)) };
		shop.listpanel = new[] { "PanelCay", "PanelVatNuoi", "PanelChuong", "PanelTrangTri" }.Select(n => Ui(n, start.panelShop.transform, typeof(ScrollRect))).ToArray();
		shop.scroll = shop.listpanel.Select(p => p.GetComponent<ScrollRect>()).ToArray();
		// Only the first panel, PanelCay, is shown at the start.
		for (int i = 1; i < 4; i++)
		{
			shop.listpanel[i].SetActive(false);
		}
		Button("ShopL", start.panelShop.transform, shop.onClickL);
		Button("ShopR", start.panelShop.transform, shop.onClickR);
		shop.Cay = Ui("Cay", canvas, typeof(Image)).GetComponent<Image>();
		shop.Cay.enabled = false;
		shop.btback = Button("Back", canvas, shop.onClickback);
		shop.btback.SetActive(false);
		shop.sprCay = new Sprite[35];
		center.chuongbo = new GameObject[35];
		for (int i = 0; i < 35; i++)
		{
			// Copies keep each closure on its own item. The price is 10 + 5i: item 0 costs 10 and
			// item 34 costs 180.
			int item = i, price = 10 + 5 * i;
			center.chuongbo[i] = ShopItem(i);
			shop.sprCay[i] = center.chuongbo[i].GetComponent<SpriteRenderer>().sprite;
			// Items 0-6 go to panel 0, 7-10 to panel 1, 11-14 to panel 2 and 15-34 to panel 3,
			// matching the kinds in ShopItem.
			GameObject button = Button("Item" + i, shop.listpanel[i < 7 ? 0 : i < 11 ? 1 : i < 15 ? 2 : 3].transform, () => { shop.onClickItem(price); shop.onClickidItem(item); }, typeof(setLvShop));
			// Items below 20 need level 1. After that the level is (i - 10) / 5: items 20-24 need
			// 2, 25-29 need 3 and 30-34 need 4.
			button.GetComponent<setLvShop>().lvl = i < 20 ? 1 : (i - 10) / 5;
			button.GetComponent<setLvShop>().img = button.GetComponent<Image>();
		}

		// The growth time of each crop. Its length also sets how many seed buttons there are.
		int[] seconds = { 10, 30, 60 };
		center.caytrong = seconds.Select((s, i) => Crop(i, s)).ToArray();
		center.dialogShop = Ui("DialogSeed", canvas, typeof(Animator), typeof(ScrollRect), typeof(scrollview));
		center.dialogShop.SetActive(false);
		scrollview seeds = center.dialogShop.GetComponent<scrollview>();
		seeds.scroll = center.dialogShop.GetComponent<ScrollRect>();
		for (int i = 0; i < seconds.Length; i++)
		{
			int crop = i;
			Button("Seed" + i, center.dialogShop.transform, () => center.onClickItem(crop));
		}
		Button("SeedL", center.dialogShop.transform, seeds.onClickL);
		Button("SeedR", center.dialogShop.transform, seeds.onClickR);

		center.dat = Prefab("dat", "dat", 0.6f, 0.35f, typeof(objSettagDat), typeof(SetLayer));
		center.dattrong = Prefab("dattrong", "DatTrongCay", 0.6f, 0.35f, typeof(datsettag), typeof(tagtran), typeof(SetLayer));
		center.load = Make("load", prefabs, typeof(SpriteRenderer), typeof(loadTrongCay));
		loadTrongCay loader = center.load.GetComponent<loadTrongCay>();
		loader.imgload = Make("imgload", center.load.transform, typeof(Image)).GetComponent<Image>();
		loader.imgload.fillAmount = 0;
		// The loader shares this crop array with GameCenter.
		loader.hatmam = center.caytrong;
		center.textpas = Make("textpas", prefabs, typeof(SpriteRenderer), typeof(textgoldexp));
		center.textpas.GetComponent<textgoldexp>().txtExp = Make("Exp", center.textpas.transform, typeof(Text)).GetComponent<Text>();
		center.textpas.GetComponent<textgoldexp>().textGold = Make("Gold", center.textpas.transform, typeof(Text)).GetComponent<Text>();
		center.xeng = Make("xeng", prefabs, typeof(SpriteRenderer), typeof(destroyXeng));
		center.effxeng = Make("effxeng", prefabs, typeof(SpriteRenderer), typeof(destroyXeng));
		center.effthu = Make("effthu", prefabs, typeof(SpriteRenderer), typeof(destroyXeng));
		foreach (GameObject effect in new[] { center.load, center.textpas, center.xeng, center.effxeng, center.effthu })
		{
			// Each effect's sprite is named after its prefab, for example "xeng".
			effect.GetComponent<SpriteRenderer>().sprite = new Sprite(effect.name);
		}
	}

	GameObject Prefab(string name, string tag, float width, float height, params Type[] types)
	{
		// After the Transform, the components are the SpriteRenderer, then the Collider2D, then
		// the given types.
		GameObject prefab = Make(name, prefabs, types.Prepend(typeof(Collider2D)).Prepend(typeof(SpriteRenderer)).ToArray());
		prefab.tag = tag;
		prefab.GetComponent<SpriteRenderer>().sprite = new Sprite(name);
		prefab.GetComponent<Collider2D>().size = new Vector2(width, height);
		return prefab;
	}

	/// <summary>
	/// Something that grows: a countdown with its text and progress bar, and what it pays.
	/// </summary>
	GameObject Timed(string name, string tag, float size, int seconds, int expGained, int gold, params Type[] types)
	{
		// The box height is 0.6 of its width: a crop of 0.3 gets 0.3 by 0.18.
		GameObject prefab = Prefab(name, tag, size, size * 0.6f, types.Concat(new[] { typeof(timeloadobj), typeof(SetExpGold), typeof(SetLayer) }).ToArray());
		timeloadobj timer = prefab.GetComponent<timeloadobj>();
		timer.timePT = seconds;
		timer.txtTime = Make("Time", prefab.transform, typeof(Text)).GetComponent<Text>();
		timer.load = Make("load", prefab.transform, typeof(Image));
		timer.load.SetActive(false);
		(prefab.GetComponent<SetExpGold>().exp, prefab.GetComponent<SetExpGold>().gold) = (expGained, gold);
		return prefab;
	}

	GameObject Crop(int index, int seconds)
	{
		string name = "Crop" + index;
		GameObject crop = Timed(name, "caytrong", 0.3f, seconds, 30, 20, typeof(caytrong), typeof(setSpriter));
		setSpriter growth = crop.GetComponent<setSpriter>();
		growth.id = 1;
		growth.spr = Sprites(name + "-sprout", name + "-young", name + "-ripe", name + "-seed");
		// The thresholds are at a quarter, a half and three quarters of the time: a 60 s crop
		// changes at 15, 30 and 45 s.
		growth.Moc = new[] { seconds / 4f, seconds / 2f, seconds * 3 / 4f };
		return crop;
	}

	/// <summary>
	/// chuongbo: trees 0-6, animals 7-10, pens 11-14 and decorations 15-34.
	/// </summary>
	GameObject ShopItem(int i)
	{
		string[] kinds = { "ga", "heo", "bo", "cuu" };
		if (i < 7)
		{
			GameObject tree = Timed("Tree" + i, "chuong", 0.6f, 30, 20, 15, typeof(tagtran), typeof(setSpriter));
			// Trees start with setSpriter off and change at 10 and 20 s.
			setSpriter growth = tree.GetComponent<setSpriter>();
			(growth.id, growth.enabled, growth.Moc) = (2, false, new[] { 10f, 20f });
			growth.spr = Sprites("Tree" + i + "-young", "Tree" + i + "-fruit");
			return tree;
		}
		if (i < 11)
		{
			// Items 7-10 map to ga, heo, bo and cuu. An animal's tagChuong is "chuong" plus its
			// kind, while a pen's is the kind alone.
			GameObject animal = Timed("Animal-" + kinds[i - 7], kinds[i - 7], 0.3f, 40, 40, 60, typeof(intPet), typeof(petAnimatorControls));
			animal.GetComponent<intPet>().tagChuong = "chuong" + kinds[i - 7];
			animal.GetComponent<petAnimatorControls>().child = Make("Body", animal.transform, typeof(Animator));
			return animal;
		}
		if (i < 15)
		{
			GameObject pen = Timed("Pen-" + kinds[i - 11], "chuong", 2.6f, 60, 0, 0, typeof(tagtran), typeof(setintChuong));
			// This replaces the 2.6 by 1.56 box that Timed gave the pen.
			pen.GetComponent<Collider2D>().size = new Vector2(2.6f, 1.6f);
			pen.GetComponent<setintChuong>().tagChuong = kinds[i - 11];
			Make("Fence", pen.transform, typeof(SpriteRenderer), typeof(hangraocolor)).GetComponent<hangraocolor>().objParen = pen;
			return pen;
		}
		return Timed("Decoration" + i, "chuong", 0.6f, 60, 0, 0, typeof(tagtran));
	}
}
