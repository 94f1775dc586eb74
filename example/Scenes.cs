// The game's scenes, in build order. There are no scene files: each scene's objects are made in
// code when it loads, with the scripts' fields wired as the scene would wire them.
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	public static void Register()
	{
		// Order gives the build index: MainMenu 0, Board 1, SceneSelection 2, Loading 3, M1 4 and
		// M2 5, the indexes Engine.Load and the tests use; both maps build the same Hunt scene.
		Engine.AddScene("MainMenu", MainMenu);
		Engine.AddScene("Board", Board);
		Engine.AddScene("SceneSelection", SceneSelection);
		Engine.AddScene("Loading", Loading);
		Engine.AddScene("M1", Hunt);
		Engine.AddScene("M2", Hunt);
	}

	/// <summary>
	/// Objects made inactive, or under an inactive parent, are skipped by Engine.Find and get no
	/// Start or Update until they are activated.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, string tag = "Untagged", bool active = true)
	{
		var made = new GameObject(name) { tag = tag };
		made.transform.parent = parent?.transform;
		made.SetActive(active);
		return made;
	}

	/// <summary>
	/// Starts the fill at 0, where a new Image is full at 1.
	/// </summary>
	static Image Gauge(GameObject button)
	{
		var image = button.AddComponent<Image>();
		image.fillAmount = 0;
		return image;
	}

	static void MainMenu()
	{
		var menu = Make("Menu").AddComponent<guimenu>();
		menu.Mainmenu = Make("Mainmenu");
		menu.quitMenu = Make("QuitMenu");
		menu.rateUs = Make("RateUs");
		menu.play = Make("Play").AddComponent<Button>();
		menu.more = Make("More").AddComponent<Button>();
		menu.rate = Make("Rate").AddComponent<Button>();
		menu.exit = Make("Exit").AddComponent<Button>();
		var volume = Make("Volume");
		// The sprite is null unless a file named on lies in the Resources folder.
		volume.AddComponent<Image>().sprite = Resources.Load<Sprite>("on");
		menu.volumeBtn = volume.AddComponent<Button>();
	}

	static void Board() => Make("Board").AddComponent<board>().Input = Make("Name").AddComponent<InputField>();

	static void SceneSelection()
	{
		var maps = Make("Maps").AddComponent<SceneSelection>();
		maps.scoretxt = Make("Score").AddComponent<Text>();
		// The video offer starts hidden; the other panels of this scene start active.
		maps.watchVideoPanel = Make("WatchVideo", active: false);
		maps.Lock = Make("Lock");
		maps.price = Make("Price");
	}

	static void Loading() => Make("Loading").AddComponent<ProgressHandler>().StraightProgress = Gauge(Make("ProgressBar"));

	// The prey, by their index in gameplay.Enemy.
	static readonly string[] prey = { "Horse", "Hare", "Zebra", "Gazelle", "Fox", "Deer", "Boar", "Bison", "Lion",
		"Crocodile", "Buffalo", "Giraffe", "Rhino", "Duck", "Elephant", "Gorila", "Sheep" };

	/// <summary>
	/// Builds one map: the gameplay script and its UI, the player tiger with its family, the prey,
	/// the level-1 hunters, and the eat, drink, den and boundary helpers.
	/// </summary>
	static void Hunt()
	{
		var game = Make("Gameplay").AddComponent<gameplay>();
		game.Success = Make("Success");
		game.info = Make("Info");
		game.info1 = Make("Info1");
		game.Alphainfo = Make("AlphaInfo");
		game.pause = Make("Pause");
		game.attackbtn = Make("AttackButton");
		game.AllCanvases = Make("AllCanvases");
		game.totalScoreScene = Make("TotalScore", game.AllCanvases).AddComponent<Text>();
		game.lvlimg = Gauge(Make("LevelBar", game.AllCanvases));
		game.lvltxt = Make("LevelText", game.AllCanvases).AddComponent<Text>();
		game.cfpp = Make("Controls");
		game.infoCanvas = Make("InfoCanvas");
		game.Map = Make("Map");
		game.BackBtn = Make("BackButton");
		game.SceneCam = Make("SceneCam", tag: "MainCamera");
		game.SceneCam.AddComponent<AudioSource>();
		game.InfoCam = Make("InfoCam");
		game.tigerPos = Make("TigerPos").transform;

		// Tagged Player so that StatusC, at zero health, marks the player dead instead of hiding
		// the object.
		var tiger = Make("Tiger", tag: "Player");
		tiger.AddComponent<Collider>();
		tiger.AddComponent<StatusC>();
		tiger.AddComponent<HealthBarC>();
		tiger.AddComponent<bl_IconItem>();
		var player = tiger.AddComponent<PlayerAnimationC>();
		// A child of the tiger, so its position follows the tiger's; eatgameplay below sits on
		// this model, not on the tiger.
		var model = Make("TigerModel", tiger);
		model.AddComponent<Animation>();
		tiger.AddComponent<AttackTriggerC>().mainModel = model.transform;
		game.Penguin = new[] { tiger.transform };

		// Mate and child start hidden 30 units behind the spawn, 2 apart.
		var mate = Make("TigerMate", tag: "Ally", active: false);
		mate.transform.position = new Vector3(0, 0, -30);
		var child = Make("TigerChild", active: false);
		child.transform.position = new Vector3(2, 0, -30);
		foreach (var family in new[] { mate, child }) {
			family.AddComponent<Animation>();
			family.AddComponent<AIfriendC>();
		}
		mate.AddComponent<findMate>().Player = tiger;
		game.PenguinMate = mate;
		game.PenguinChild = child;

		game.Enemy = new GameObject[prey.Length];
		game.deadAnimal = new GameObject[prey.Length];
		for (int i = 0; i < prey.Length; i++) {
			// Prey stand in a row 10 apart at z 40: Horse, index 0, at x -80, Lion, index 8, at x
			// 0, Sheep, index 16, at x 80.
			var at = new Vector3(10 * i - 80, 0, 40);
			game.Enemy[i] = Make(prey[i], active: false);
			game.Enemy[i].transform.position = at;
			game.Enemy[i].AddComponent<StatusC>();
			// The carcass shares the live animal's name and spot, so a lookup by name finds
			// whichever of the two is active.
			game.deadAnimal[i] = Make(prey[i], tag: "ragdol", active: false);
			game.deadAnimal[i].transform.position = at;
			game.deadAnimal[i].AddComponent<Rigidbody>();
		}
		// The hunters of level 1: one with the kit's AI, one with the game's own copy.
		var attackSound = Resources.Load<AudioClip>("AttackSound");
		// Indexes 8 and 9 are Lion and Crocodile.
		foreach (var hunter in new[] { game.Enemy[8], game.Enemy[9] }) {
			hunter.tag = "attack";
			hunter.AddComponent<AudioSource>();
			var sounds = hunter.AddComponent<idleinocent>();
			sounds.enemy = hunter;
			sounds.attackSound1 = attackSound;
		}
		game.Enemy[8].AddComponent<AIsetC>();
		game.Enemy[8].AddComponent<PatrollingAiC>();
		game.Enemy[9].AddComponent<ownAI>();
		game.Enemy[9].AddComponent<ownPatrollingAi>();
		// Not in Enemy, and active from the start.
		var jackal = Make("Jackal");
		jackal.transform.position = new Vector3(-40, 0, 0);
		jackal.AddComponent<AudioSource>();
		jackal.AddComponent<animalSound>().attackSound = attackSound;

		var eater = model.AddComponent<eatgameplay>();
		eater.eatbtn = Make("EatButton");
		// The eat and pick buttons each get a gauge that starts empty.
		eater.eatbtn.AddComponent<eat>().im = Gauge(eater.eatbtn);
		eater.eatbtn.AddComponent<AudioSource>();
		eater.pickbtn = Make("PickButton");
		eater.pickbtn.AddComponent<Pick>().im = Gauge(eater.pickbtn);
		var waterButton = Make("WaterButton");
		waterButton.AddComponent<water>();
		Make("Water").AddComponent<drinkWater>().Waterbtn = waterButton;

		Make("DenEntrance").AddComponent<enterINDen>();
		var den = Make("Den").AddComponent<InDen>();
		// Mate first and child second in both arrays, so one index names one animal's Animation
		// and AIfriendC.
		den.anim = new[] { mate.GetComponent<Animation>(), child.GetComponent<Animation>() };
		den.mateChild = new[] { mate.GetComponent<AIfriendC>(), child.GetComponent<AIfriendC>() };
		den.player = player;
		den.pati = Make("DenPanel");
		// The same Controls object the gameplay script holds as cfpp.
		den.cfpp1 = game.cfpp;

		Make("Boundary").AddComponent<collide>().info = Make("BoundaryWarning", active: false);
		Make("Energy").AddComponent<energy>();
		// 45 is the only field set on Rotate.
		Make("Windmill").AddComponent<Rotate>().angleYPerSecond = 45;
	}
}
