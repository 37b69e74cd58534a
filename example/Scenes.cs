// The host's part of loading the game's scenes (Unity is not here and no scene file exists): each
// object is built in code as Unity would load it, with the fields its scene sets; a reference the
// scene leaves unset gets a blank object of its type (a script's own object loads closed).
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Scenes
{
	/// <summary>
	/// Loads an object holding T: setup sets its fields, then it wakes unless active is false.
	/// </summary>
	public static T Add<T>(string name, Action<T> setup = null, bool active = true, Transform parent = null) where T : Component, new()
	{
		var go = new GameObject(name);
		go.SetActive(false);
		if (parent)
			go.transform.SetParent(parent, false);
		T part = go.AddComponent<T>();
		if (setup != null)
			setup(part);
		Wire(part, 2);
		go.SetActive(active);
		return part;
	}

	/// <summary>
	/// A prefab asset holding T, for scripts that instantiate it.
	/// </summary>
	public static T Prefab<T>(string name) where T : Component, new()
	{
		var go = Host.Prefab(new GameObject(name));
		T part = go.AddComponent<T>();
		Wire(part, 2, true);
		return part;
	}

	public static T[] Many<T>(int count) where T : Component, new()
	{
		return Enumerable.Range(0, count).Select(i => Add<T>(typeof(T).Name + i)).ToArray();
	}

	public static Transform[] Points(int count)
	{
		return Blank(count, "Point").Select(g => g.transform).ToArray();
	}

	public static GameObject[] Blank(int count, string name = "Object")
	{
		return Enumerable.Range(0, count).Select(i => new GameObject(name + i)).ToArray();
	}

	public static T[] Assets<T>(int count) where T : Object, new()
	{
		return Enumerable.Range(0, count).Select(i => new T { name = typeof(T).Name + i }).ToArray();
	}

	/// <summary>
	/// Fills the unset references: a script's reference finds that script in the scene (a prefab
	/// asset holds none), other parts are made as children.
	/// </summary>
	static void Wire(Component part, int depth, bool asset = false)
	{
		foreach (FieldInfo field in part.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			Type type = field.FieldType;
			if (!typeof(Object).IsAssignableFrom(type) || (Object)field.GetValue(part))
				continue;
			if (type == typeof(GameObject))
				field.SetValue(part, Child(part, field.Name));
			else if (type == typeof(Transform))
				field.SetValue(part, Child(part, field.Name).transform);
			else if (typeof(MonoBehaviour).IsAssignableFrom(type))
			{
				if (!asset && depth > 0)
					field.SetValue(part, Object.FindObjectOfType(type, true) ?? Make(type, part, field.Name, depth, asset));
			}
			else if (typeof(Component).IsAssignableFrom(type))
				field.SetValue(part, Make(type, part, field.Name, depth, asset));
			else if (type.GetConstructor(Type.EmptyTypes) != null)
				field.SetValue(part, Activator.CreateInstance(type));
		}
	}

	static Component Make(Type type, Component owner, string name, int depth, bool asset)
	{
		GameObject go = Child(owner, name);
		go.SetActive(!typeof(MonoBehaviour).IsAssignableFrom(type));
		Component made = go.AddComponent(type);
		Wire(made, depth - 1, asset);
		return made;
	}

	static GameObject Child(Component owner, string name)
	{
		var go = new GameObject(name);
		go.transform.SetParent(owner.transform, false);
		return go;
	}

	/// <summary>
	/// The service objects of every scene: ads, billing, sign-in, share, sound, the buttons' handler.
	/// </summary>
	public static void Services()
	{
		Add<AdsManager>("AdsManager", a => a.productIds = Enumerable.Range(0, 13).Select(i => new ProductID { id = "product_" + i }).ToArray());
		Add<MyAdsManager>("MyAdsManager");
		Add<Purchaser>("Purchaser");
		Add<PlayGameServicesHandler>("PlayGameServices");
		Add<CaltaVoLibHandler>("CaltaVoLib");
		Add<AchievementUnlockHandler>("Achievements");
		Add<FacebookHandler>("Facebook");
		Add<BtnAct_AdsRelated>("ButtonActions");
		Add<StoreButtonHandler>("StoreButtons");
		Add<SoundManager>("Sound", s =>
		{
			s.source1Clips = Assets<AudioClip>(2);
			s.source3Clips = Assets<AudioClip>(1);
		});
	}

	/// <summary>
	/// The game scene: the levels under AllLevelsHolder, end effects, the bike, the finish and the
	/// GameController.
	/// </summary>
	public static GameController Game()
	{
		Services();
		var holder = new GameObject("AllLevelsHolder");
		Add<LevelsManager>("Levels", m => m.levels = Enumerable.Range(1, 15).Select(i => Host.Prefab(new GameObject("Level" + i))).ToArray(), false, holder.transform);
		Add<GameEffectsControler>("Effects", e => e.EndParticleEffects = Enumerable.Range(0, 3).Select(i => Host.Prefab(new GameObject("Effect" + i))).ToArray());
		Add<BikeUpgrade>("Bike");
		Add<Collider2D>("BikeCollisionBody");
		Add<LevelFinishTrigger>("Finish").transform.position = new Vector3(100, 10, 0);
		return Add<GameController>("GameController", g => g.summaryTxts = Many<Text>(3));
	}

	/// <summary>
	/// The menu scene: menu pages, level selection with its slider of tiles, the store (closed) and
	/// the garage page (closed) holding the garage.
	/// </summary>
	public static LevelSelection_BikeMaster Menu()
	{
		Services();
		Add<Menu_BikeMaster>("Menu", m => m.pages = Blank(3, "Page"));
		var slider = Add<SliderControllerNew>("Slider", s =>
		{
			s.Slider = s.gameObject;
			s.isReady = true;
			s.maxLeft = -70;
		});
		var focus = new GameObject("FocusPoint");
		var tile = Prefab<LevelSObject>("Tile");
		Add<LevelButtonsCreator_BM>("LevelButtons", c =>
		{
			c.tilePrefab = tile;
			c.focusPoint = focus.transform;
			c.sliderControlerRef = slider;
		}, parent: slider.transform);
		StorePage_BM store = Add<StorePage_BM>("Store", s =>
		{
			s.isStore = true;
			s.itemsTxt = Many<Text>(3);
			s.pagePoses = Points(2);
			s.prvNxtBtns = Points(2);
		}, false);
		StoreButtonHandler.instance.allLevelsOffers = new[] { store.storeBtn_1 };
		StoreButtonHandler.instance.allBikesOffers = new[] { store.storeBtn_2 };
		Add<BikeUpgrade_Menu>("MenuBike", b =>
		{
			b.bikes = Blank(10, "Bike");
			b.jackets = Blank(10, "Jacket");
			b.helmets = Blank(10, "Helmet");
			b.pants = Blank(10, "Pants");
		});
		var page = Add<UpgradePage_BikeMaster>("UpgradePage", p => p.camPoints = Points(5), false);
		UpgradeController_BM garage = Add<UpgradeController_BM>("Garage", g =>
		{
			g.buttons = Many<Button>(5);
			g.typeButtons = Many<Button>(10);
			g.plyButtonsSkins = Assets<Sprite>(2);
			g.specsArray = Many<Image>(3);
			g.specsSkins = Assets<Sprite>(5);
			g.array_iwatchVideoCount = new[] { 0, 3, 0, 0, 3, 0, 0, 0, 0, 0 };
			g.buttonSkins = Enumerable.Range(0, 5).Select(i => new UpgradeController_BM.TypeSkins { skins = Assets<Sprite>(10) }).ToArray();
		}, parent: page.transform);
		garage.coinshare_pop.SetActive(false);
		garage.unlockAllBikesIAPPopup.SetActive(false);
		LevelSelection_BikeMaster selection = Add<LevelSelection_BikeMaster>("LevelSelection", l =>
		{
			l.objs = Blank(2, "LevelSelectionPart");
			l.objectsType1 = Blank(2, "Offer");
		});
		selection.IAPPopup.SetActive(false);
		return selection;
	}
}
