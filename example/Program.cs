// Plays the Unity engine's part on the stand-in: builds the objects the scenes would hold,
// wires the scripts' fields, runs frames and says which input, contacts and clicks happen.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Handles to one bird level's objects, kept so the host can drive contacts and read results after
/// BuildBirdLevel has wired them.
/// </summary>
public class BirdLevel
{
	public GameObject bird, bombZone, rocketZone, cage;
	public Slider health;
	public Text lose, win;
}

/// <summary>
/// Handles to the plane scene's objects, filled by BuildPlane so Main and the tests can drive and
/// inspect them.
/// </summary>
public class PlaneScene
{
	public GameObject plane, birdo, rockEngine, coin, floor;
	public Slider health;
	public Text coins, gameOver;
	public Transform fire;
}

public static class Program
{
	/// <summary>
	/// The three arrays share an index: level n is named levels[n], its bird carries managers[n]
	/// and its cage carries winScripts[n], so BuildBirdLevel(0) is Level_1.
	/// </summary>
	public static readonly string[] levels = { "Level_1", "Level_2", "Level_3", "Level_4" };
	public static readonly Type[] managers = { typeof(game_manger), typeof(game_manger1), typeof(game_manger2), typeof(game_manger3) };
	public static readonly Type[] winScripts = { typeof(Win_script), typeof(Win_script1), typeof(Win_script2), typeof(Win_script4) };

	/// <summary>
	/// The GameObject constructor adds the object to Engine.scene with a Transform, so everything
	/// made here takes part in the next frames; parts are added in the order given, which is the
	/// order GetComponent searches.
	/// </summary>
	public static GameObject Make(string name, string tag, params Type[] parts)
	{
		GameObject go = new GameObject(name) { tag = tag };
		foreach (Type part in parts)
			go.AddComponent(part);
		return go;
	}

	// A prefab is an asset: it is not in the scene and does not run.
	public static GameObject Prefab(string name, string tag, params Type[] parts)
	{
		// Make has already put the object in the scene, so it is taken out again; Instantiate puts
		// copies of it back in.
		GameObject go = Make(name, tag, parts);
		Engine.scene.Remove(go);
		return go;
	}

	// Sets each named field on every script of the object that has it, as a scene file does.
	public static void Wire(GameObject go, params object[] pairs)
	{
		// Pairs alternate field name and value. Only public fields are found, and scripts without
		// the field are passed over. A value of the wrong type makes SetValue throw, and an odd
		// count throws on the missing value.
		for (int n = 0; n < pairs.Length; n += 2)
			foreach (Component c in go.GetComponents<Component>())
				c.GetType().GetField((string)pairs[n])?.SetValue(c, pairs[n + 1]);
	}

	/// <summary>
	/// Labels made inactive here are the ones a script shows later, such as the win and game-over
	/// texts.
	/// </summary>
	public static Text Label(string name, bool shown)
	{
		Text text = Make(name, "Untagged").AddComponent<Text>();
		text.gameObject.SetActive(shown);
		return text;
	}

	/// <summary>
	/// The slider clamps into 0..full, so health can fall to 0 but never below it.
	/// </summary>
	static Slider Bar(float full)
	{
		Slider bar = Make("Health", "Untagged").AddComponent<Slider>();
		bar.maxValue = full;
		bar.value = full;
		return bar;
	}

	// Level n of the bird game (0 for Level_1), with that level's game manager and win script.
	public static BirdLevel BuildBirdLevel(int n)
	{
		// Three health points: each bomb hit takes one (3 to 2 in the tests), so the third hit
		// loses the level.
		BirdLevel level = new BirdLevel { health = Bar(3), lose = Label("Lose", true), win = Label("Win", false) };
		level.cage = Make("Cage", "Untagged", typeof(Collider2D), winScripts[n]);
		// The bird needs a Collider2D for Contact to hand it to triggers, and it carries the
		// level's game manager.
		level.bird = Make("Bird", "Bird", typeof(Rigidbody2D), typeof(AudioSource), typeof(Collider2D), typeof(bird_movment), managers[n]);
		// Field names are those the scripts declare. The sparks prefab stays out of the scene and
		// is only copied.
		Wire(level.bird, "bird", level.bird.GetComponent<Rigidbody2D>(), "hit", new AudioClip { name = "hit" }, "sparks", Prefab("Sparks", "Untagged").transform,
			"lose", level.lose, "health", level.health, "wintrigger", level.cage.transform);
		Wire(level.cage, "win", level.win, "cage", level.cage.transform);
		// Builds one hazard prefab. Each mover script names its transform field differently, so
		// every such name is wired and only the one the mover has takes effect; target points the
		// chaser at the bird.
		Transform Hazard(string tag, Type mover)
		{
			GameObject go = Prefab(mover.Name, tag, typeof(Collider2D), mover, typeof(Bomb_rocket_hit_dispear));
			Wire(go, "movePrefabs", go.transform, "movePrefabsTOright", go.transform, "movePrefabsRocket", go.transform,
				"preafbsmovment", go.transform, "dispear", go.transform, "target", level.bird.transform);
			return go.transform;
		}
		level.bombZone = Make("BombZone", "Untagged", typeof(Collider2D), typeof(BombPrefabs));
		// Three bomb movers. Only copies of these prefabs enter the scene and move; the prefabs
		// themselves stay put.
		Wire(level.bombZone, "prefabs", new[] { Hazard("Bomb", typeof(BombMOmvent)), Hazard("Bomb", typeof(BombMOmvent_to_right)), Hazard("Bomb", typeof(BombMOmvent_to_right1)) });
		level.rocketZone = Make("RocketZone", "Untagged", typeof(Collider2D), typeof(rocket_prefabs));
		// Five rocket slots, with rocket_movment in two of them.
		Wire(level.rocketZone, "rocketprefabs", new[] { Hazard("Rocket", typeof(rocket_movment)), Hazard("Rocket", typeof(iceball_movment)),
			Hazard("Rocket", typeof(prefabs_movment)), Hazard("Rocket", typeof(rokcet_chase)), Hazard("Rocket", typeof(rocket_movment)) });
		level.rocketZone.transform.position = new Vector3(0, -4, 0);
		return level;
	}

	public static PlaneScene BuildPlane()
	{
		PlaneScene scene = new PlaneScene { health = Bar(20), coins = Label("Coins", true), gameOver = Label("GameOver", false), fire = Make("Fire", "Untagged").transform };
		scene.fire.gameObject.SetActive(false);
		scene.plane = Make("egypt", "Player", typeof(Rigidbody), typeof(AudioSource), typeof(Collider), typeof(TEST), typeof(j), typeof(i));
		// Without this, the Rigidbody's gravity would pull the plane down, gaining 9.81 downward
		// speed each second; with it off, only forces the scripts add move it.
		scene.plane.GetComponent<Rigidbody>().useGravity = false;
		Wire(scene.plane, "plane", scene.plane.GetComponent<Rigidbody>(), "impact", new AudioClip { name = "impact" }, "startfire", scene.fire,
			"healthBarSlider", scene.health, "gameovertext", scene.gameOver, "coins", scene.coins, "coinssound", new AudioClip { name = "coin" });
		scene.birdo = Make("Birdo", "Player", typeof(Collider)); // the plane's own sensor collider
		// Rocks copied from the prefab appear at this position, as the tests check.
		scene.rockEngine = Make("RockEngine", "Untagged", typeof(Collider), typeof(rockengine));
		scene.rockEngine.transform.position = new Vector3(0, 1, 5);
		Wire(scene.rockEngine, "prefabs", Prefab("Rock", "rock", typeof(Collider), typeof(rockHit), typeof(rock_movment)).transform);
		scene.coin = Make("Coin", "Coins", typeof(Collider));
		scene.floor = Make("Floor", "Floor", typeof(Collider));
		// The screen-limit script reads the plane's position through this field; at (0, 3, -11) it
		// prints that the limits are reached.
		Wire(Make("ScreenLimit", "Untagged", typeof(screenLimit)), "egypt", scene.plane.transform);
		return scene;
	}

	// A contact reaches both objects, each told of the other.
	public static void Contact(string message, GameObject a, GameObject b)
	{
		a.SendMessage(message, Other(message, b));
		b.SendMessage(message, Other(message, a));
	}

	/// <summary>
	/// OnCollision messages carry a Collision or Collision2D of the other object, and trigger
	/// messages carry its Collider or Collider2D. An object without the matching collider passes
	/// null, for example OnTriggerStay2D from an object that has only a 3D Collider.
	/// </summary>
	static object Other(string message, GameObject go) => message.StartsWith("OnCollision")
		? (message.EndsWith("2D") ? new Collision2D(go) : new Collision(go))
		: message.EndsWith("2D") ? go.GetComponent<Collider2D>() : go.GetComponent<Collider>();

	// Frames of 20 ms for the given time, the contacts of each frame said before it.
	public static void Run(float seconds, Action eachFrame = null)
	{
		// The frame count is seconds / 0.02, rounded: 0.5 gives 25 frames and 0.02 gives one.
		// eachFrame runs before each frame, so contacts arrive before that frame's Start,
		// FixedUpdate and Update.
		for (int n = 0; n < Math.Round(seconds / 0.02f); n++)
		{
			eachFrame?.Invoke();
			Engine.Frame(0.02f);
		}
	}

	/// <summary>
	/// A touch in any other phase, such as Began or Stationary, does not steer, as the tests show.
	/// </summary>
	public static Touch[] Moved(float x, float y) => new[] { new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(x, y) } };

	/// <summary>
	/// Counts every object in the scene with the tag, whether active or not.
	/// </summary>
	static int Count(string tag) => Engine.scene.Count(g => g.tag == tag);

	static string Hazards() => $"bombs {Count("Bomb")}, rockets {Count("Rocket")}: " + string.Join(", ", Engine.scene.Where(g => g.tag == "Bomb" || g.tag == "Rocket")
		.Select(g => $"{g.name} at ({g.transform.position.x:0.00}, {g.transform.position.y:0.00})"));

	static void Say(string what) => Console.WriteLine("-- " + what);

	static void Main()
	{
		Application.LoadLevel("menu");
		GameObject play = Make("Play", "Untagged", typeof(Play)), exitButton = Make("Exit", "Untagged", typeof(exit));
		// One frame lets any Start of the menu scripts run before the clicks.
		Run(0.02f);
		exitButton.SendMessage("OnMouseDown");
		Say("quit asked: " + Application.quitRequested);
		play.SendMessage("OnMouseDown");
		bool lost = false;
		while (Application.loadedLevelName != "end")
		{
			// The loaded level's name picks the index; a name not in levels gives -1, and the
			// array lookup throws.
			BirdLevel level = BuildBirdLevel(Array.IndexOf(levels, Application.loadedLevelName));
			Input.touches = Moved(20, 10);
			Run(0.5f);
			Say($"bird steered to ({level.bird.transform.position.x:0.00}, {level.bird.transform.position.y:0.00})");
			// The opposite push for the same time cancels the velocity the first push built up, so
			// the bird comes to a stop.
			Input.touches = Moved(-20, -10);
			Run(0.5f);
			Input.touches = new Touch[0];
			Say($"bird steered back to a stop at ({level.bird.transform.position.x:0.00}, {level.bird.transform.position.y:0.00})");
			// Staying in both zones on each frame is what lets them spawn hazards.
			Action inZones = () => { Contact("OnTriggerStay2D", level.bird, level.bombZone); Contact("OnTriggerStay2D", level.bird, level.rocketZone); };
			Run(0.5f, inZones);
			Say("after 0.5 s in the zones: " + Hazards());
			Run(0.4f, inZones);
			Say("after 0.9 s: " + Hazards());
			Run(0.2f, inZones);
			Say("after 1.1 s: " + Hazards());
			// Bombs hit the bird one at a time, waiting whenever none is in the scene, with one
			// frame after each hit so the bomb's removal runs. On the first level this goes on
			// until health is 0; once lost is set, each level takes one hit.
			do
			{
				while (Count("Bomb") == 0)
					Run(0.02f, inZones);
				Contact("OnCollisionEnter2D", level.bird, Engine.scene.First(g => g.tag == "Bomb"));
				Run(0.02f);
				Say($"health {level.health.value}, bombs {Count("Bomb")}, sparks {Engine.scene.Count(g => g.name == "Sparks")}");
			} while (!lost && level.health.value > 0);
			// Only the first level is lost. The level reloads itself about 3 s after health
			// reaches 0: at 2.9 s the end is shown but still pending, and 0.2 s more clears the
			// scene. continue then builds the level again.
			if (!lost)
			{
				lost = true;
				Run(2.9f);
				Say($"lose text shown {level.lose.gameObject.activeSelf}, win trigger on {level.cage.activeSelf}, bird mass {level.bird.GetComponent<Rigidbody2D>().mass}, scene still has the bird {Engine.scene.Contains(level.bird)}");
				Run(0.2f);
				continue;
			}
			// Entering the cage's trigger shows the win text and loads the next level; after
			// Level_4 that is end, which stops the loop.
			Contact("OnTriggerEnter2D", level.bird, level.cage);
			Say($"win text shown {level.win.gameObject.activeSelf}, level now {Application.loadedLevelName}");
		}

		Application.LoadLevel("mobile_android");
		PlaneScene scene = BuildPlane();
		// Both axes push the plane for 0.5 s; clearing them afterwards leaves no axis input.
		Input.axes["Vertical"] = 0.4f;
		Input.axes["Horizontal"] = 1;
		Run(0.5f);
		Input.axes.Clear();
		Input.touches = Moved(10, 0);
		Run(0.1f);
		Input.touches = new Touch[0];
		Vector3 at = scene.plane.transform.position;
		Say($"plane flown to ({at.x:0.00}, {at.y:0.00}, {at.z:0.00})");
		Input.axes["Vertical"] = 1;
		Run(0.1f);
		Input.axes["Vertical"] = -1;
		Run(0.1f);
		Input.axes.Clear();
		// The sensor staying in the rock engine's trigger lets the engine spawn rocks.
		Action nearRocks = () => Contact("OnTriggerStay", scene.birdo, scene.rockEngine);
		Run(0.1f, nearRocks);
		GameObject Rock() => Engine.scene.FirstOrDefault(g => g.tag == "rock");
		// A rock hit takes 5 health (20 to 15) and shows the fire; one frame later the rock is
		// gone.
		Contact("OnCollisionEnter", scene.plane, Rock());
		Run(0.02f);
		Say($"rock hit: health {scene.health.value}, fire shown {scene.fire.gameObject.activeSelf}, rocks {Count("rock")}");
		// 2.1 s lets the old rock expire and a new one appear before the next contact.
		Run(2.1f, nearRocks);
		// Flying out of a rock's trigger removes the rock on the next frame.
		Contact("OnTriggerExit", scene.plane, Rock());
		Run(0.02f);
		Say($"flew out of a rock: rocks {Count("rock")}");
		Contact("OnTriggerEnter", scene.plane, scene.coin);
		Run(0.1f);
		Say($"coins text '{scene.coins.text}', coin in scene {Engine.scene.Contains(scene.coin)}");
		// A floor hit takes 10, leaving 5.
		Contact("OnCollisionEnter", scene.plane, scene.floor);
		Say($"floor hit: health {scene.health.value}");
		Run(2.1f, nearRocks);
		// This rock hit takes the last 5. With health at 0, game over shows and the plane falls,
		// and about 3 s later the scene reloads.
		Contact("OnCollisionEnter", scene.plane, Rock());
		Run(1);
		Say($"health {scene.health.value}, game over shown {scene.gameOver.gameObject.activeSelf}, plane falling to y {scene.plane.transform.position.y:0.00}");
		Run(2);
	}
}
