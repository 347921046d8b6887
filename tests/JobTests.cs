/*
 * Drives the scripts through the example's builders and helpers, then checks positions, health,
 * texts, printed output and which objects remain in Engine.scene. Each test starts from an empty
 * scene with no input, because the constructor loads a fresh level. Printed captures what the
 * scripts and the audio class write, so messages can be compared exactly. Timings are checked by
 * running 20 ms frames and looking on both sides of the moment something should happen, such as
 * 2.9 s and 3.1 s around a 3 s reload.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Program;

// The scripts as the example joins them; one class, so the tests share the engine stand-in one at a time.
public class JobTests
{
	/// <summary>
	/// xUnit makes a new instance for each test, so this runs before every one. LoadLevel clears
	/// the scene, coroutines and pending destroys, while Time.time keeps counting, so tests measure
	/// time only relative to their start.
	/// </summary>
	public JobTests()
	{
		Input.touches = new Touch[0];
		Input.axes.Clear();
		Application.LoadLevel("test");
	}

	/// <summary>
	/// Swaps the console writer for a StringWriter while act runs, then puts the old one back and
	/// returns the captured text.
	/// </summary>
	static string Printed(Action act)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		act();
		Console.SetOut(console);
		return output.ToString();
	}

	/// <summary>
	/// Returns the first object with the tag, or null when none is left.
	/// </summary>
	static GameObject Tagged(string tag) => Engine.scene.FirstOrDefault(g => g.tag == tag);

	[Fact]
	public void MenuButtonsLoadLevel1AndQuit()
	{
		Assert.Contains("exit", Printed(() => Make("Exit", "Untagged", typeof(exit)).SendMessage("OnMouseDown")));
		Assert.True(Application.quitRequested);
		Make("Play", "Untagged", typeof(Play)).SendMessage("OnMouseDown");
		Assert.Equal("Level_1", Application.loadedLevelName);
	}

	[Fact]
	public void OnlyAMovedTouchSteersTheBird()
	{
		BirdLevel level = BuildBirdLevel(0);
		// A first run lets Start run before any input is given.
		Run(0.1f);
		Input.touches = new[] { new Touch { phase = TouchPhase.Began, deltaPosition = new Vector2(20, 10) } };
		Run(0.1f);
		// A Began touch with the same delta leaves the bird at x 0.
		Assert.Equal(0, level.bird.transform.position.x);
		Input.touches = Moved(20, 10);
		Run(0.1f);
		Assert.True(level.bird.transform.position.x > 0 && level.bird.transform.position.y > 0);
	}

	[Fact]
	public void BirdInTheZonesSpawnsABombAndARocketAtATimeThatMoveThemselvesAndExpire()
	{
		BirdLevel level = BuildBirdLevel(0);
		Action stay = () => { Contact("OnTriggerStay2D", level.bird, level.bombZone); Contact("OnTriggerStay2D", level.bird, level.rocketZone); };
		// After 0.6 s exactly one bomb and one rocket exist. The bomb sits 0.5 to 0.6 from x 0
		// while every prefab stays at 0, so only the copy moved.
		Run(0.6f, stay);
		GameObject bomb = Engine.scene.Single(g => g.tag == "Bomb"), rocket = Engine.scene.Single(g => g.tag == "Rocket");
		Assert.InRange(Math.Abs(bomb.transform.position.x), 0.5f, 0.6f);
		Assert.All(level.bombZone.GetComponent<BombPrefabs>().prefabs, prefab => Assert.Equal(0, prefab.position.x));
		// By 1.1 s that bomb is gone with none replacing it. By 2.1 s one new bomb exists and the
		// rocket is still alive, and by 6.1 s the rocket is gone too.
		Run(0.5f, stay);
		Assert.DoesNotContain(bomb, Engine.scene);
		Assert.Null(Tagged("Bomb"));
		Run(1, stay);
		Assert.Single(Engine.scene, g => g.tag == "Bomb");
		Assert.Contains(rocket, Engine.scene);
		Run(4, stay);
		Assert.DoesNotContain(rocket, Engine.scene);
	}

	[Fact]
	public void HazardsMoveTheirOwnWayAndTheChaserStopsNearTheBird()
	{
		BirdLevel level = BuildBirdLevel(0);
		// The bird is moved to x 3 so the chaser has somewhere to go; the hazards are copied
		// straight from the prefabs, without the zones.
		level.bird.transform.position = new Vector3(3, 0, 0);
		Transform[] copies = level.bombZone.GetComponent<BombPrefabs>().prefabs.Concat(level.rocketZone.GetComponent<rocket_prefabs>().rocketprefabs)
			.Select(prefab => (Transform)UnityEngine.Object.Instantiate(prefab)).ToArray();
		Run(0.5f);
		// The order is three bombs, then five rockets, so index 6 is the chaser; after 25 frames
		// each copy sits where its own mover put it.
		Assert.Equal(new[] { -0.5f, 0.5f, -0.5f, 0, 0, 0, 1, 0 }, copies.Select(c => (float)Math.Round(c.position.x, 2)));
		Assert.Equal(new[] { 0f, 0, 0, 1, -1, 4, 0, 1 }, copies.Select(c => (float)Math.Round(c.position.y, 2)));
		Run(1);
		// After 1.5 s the chaser has reached x 2, short of the bird at 3, checked to one decimal
		// place.
		Assert.Equal(2, copies[6].position.x, 1);
	}

	[Fact]
	public void BombHitsTakeHealthUntilTheLevelIsLost()
	{
		BirdLevel level = BuildBirdLevel(0);
		// Five frames in the bomb zone give one bomb to hit.
		Run(0.1f, () => Contact("OnTriggerStay2D", level.bird, level.bombZone));
		GameObject bomb = Tagged("Bomb");
		string printed = Printed(() => Contact("OnCollisionEnter2D", level.bird, bomb));
		// A hit prints the bomb's tag, plays the hit sound and takes health from 3 to 2.
		Assert.Equal(new[] { "i hit Bomb", "[audio] hit" }, printed.Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
		Assert.Equal(2, level.health.value);
		Run(0.02f);
		Assert.DoesNotContain(bomb, Engine.scene);
		Assert.Single(Engine.scene, g => g.name == "Sparks");
		Run(0.3f);
		Assert.DoesNotContain(Engine.scene, g => g.name == "Sparks");
		level.health.value = 0;
		// With health already at 0, a further hit prints nothing, even from a bomb no longer in
		// the scene.
		Assert.Empty(Printed(() => Contact("OnCollisionEnter2D", level.bird, bomb)));
		// At 2.9 s after the loss, the lose text shows but the level has not reloaded yet; 0.2 s
		// more brings Level_1 back with an empty scene.
		Run(2.9f);
		Assert.True(level.lose.gameObject.activeSelf);
		Assert.False(level.cage.activeSelf);
		Assert.Equal(200, level.bird.GetComponent<Rigidbody2D>().mass);
		Assert.Contains(level.bird, Engine.scene);
		Run(0.2f);
		Assert.Empty(Engine.scene);
		Assert.Equal("Level_1", Application.loadedLevelName);
	}

	[Fact]
	public void EachLevelReloadsItselfAndItsCageLeadsToTheNext()
	{
		// Each level reloads itself once its health is 0 and 3.1 s have passed.
		for (int n = 0; n < 4; n++)
		{
			BirdLevel level = BuildBirdLevel(n);
			level.health.value = 0;
			Run(3.1f);
			Assert.Equal(levels[n], Application.loadedLevelName);
		}
		// Each cage script shows its win text and loads the level at the same index of next;
		// Win_script2 and Win_script3 both lead to Level_4.
		Type[] cages = { typeof(Win_script), typeof(Win_script1), typeof(Win_script2), typeof(Win_script3), typeof(Win_script4) };
		string[] next = { "Level_2", "Level_3", "Level_4", "Level_4", "end" };
		for (int n = 0; n < 5; n++)
		{
			GameObject cage = Make("Cage", "Untagged", typeof(Collider2D), cages[n]);
			Text win = Label("Win", false);
			Wire(cage, "win", win, "cage", cage.transform);
			Contact("OnTriggerEnter2D", Make("Bird", "Bird", typeof(Collider2D)), cage);
			Assert.True(win.gameObject.activeSelf);
			Assert.Equal(next[n], Application.loadedLevelName);
		}
	}

	[Fact]
	public void WrongTagsAndNamesDoNothing()
	{
		BirdLevel level = BuildBirdLevel(0);
		PlaneScene scene = BuildPlane();
		// The stranger has both kinds of collider but the Untagged tag and another name, and the
		// asserts show that every handler turns it away; the hand-made rocket shows that a
		// stranger's hit does not remove a hazard.
		GameObject stranger = Make("Stranger", "Untagged", typeof(Collider2D), typeof(Collider)), rocket = Make("Rocket", "Rocket", typeof(Collider2D), typeof(Bomb_rocket_hit_dispear));
		Wire(rocket, "dispear", rocket.transform);
		Assert.Empty(Printed(() =>
		{
			Run(0.1f, () =>
			{
				Contact("OnTriggerStay2D", stranger, level.bombZone);
				Contact("OnTriggerStay2D", stranger, level.rocketZone);
				Contact("OnTriggerStay", stranger, scene.rockEngine);
			});
			Contact("OnTriggerEnter2D", stranger, level.cage);
			Contact("OnCollisionEnter2D", stranger, rocket);
			Contact("OnCollisionEnter2D", level.bird, stranger);
			Contact("OnCollisionEnter", scene.plane, stranger);
			Contact("OnTriggerEnter", scene.plane, stranger);
			Run(0.2f);
		}));
		// Only the hand-made rocket remains: no hazard or rock was spawned, and the rocket was not
		// removed.
		Assert.Equal(new[] { "Rocket" }, Engine.scene.Where(g => g.tag is "Bomb" or "Rocket" or "rock").Select(g => g.tag));
		Assert.Null(scene.coins.text);
		Assert.Equal(3, level.health.value);
		Assert.Equal(20, scene.health.value);
		Assert.Equal("test", Application.loadedLevelName);
	}

	[Fact]
	public void ThePlaneFliesByForceAxesAndMovedTouchesOnly()
	{
		PlaneScene scene = BuildPlane();
		Input.axes["Vertical"] = 0.5f;
		Input.axes["Horizontal"] = -1;
		Input.touches = new[] { new Touch { phase = TouchPhase.Stationary, deltaPosition = new Vector2(10, 10) } };
		// Over 10 frames, Vertical 0.5 lifts the plane to y 1 and Horizontal -1 moves it to z -2;
		// the Stationary touch leaves x only slightly below 0.
		Run(0.2f);
		Vector3 at = scene.plane.transform.position;
		Assert.Equal(new[] { 1f, -2f }, new[] { (float)Math.Round(at.y, 2), (float)Math.Round(at.z, 2) });
		Assert.InRange(at.x, -0.02f, -0.005f);
		Input.axes.Clear();
		Input.touches = Moved(10, 0);
		// One frame with a moved touch of 10 moves x by about 1.
		Run(0.02f);
		Assert.InRange(scene.plane.transform.position.x, 0.9f, 1);
	}

	[Fact]
	public void RockAndFloorHitsEndThePlaneAndReloadAfterThreeSeconds()
	{
		PlaneScene scene = BuildPlane();
		// Five frames near the rock engine give one rock.
		Run(0.1f, () => Contact("OnTriggerStay", scene.birdo, scene.rockEngine));
		Assert.Equal("[audio] impact" + Environment.NewLine, Printed(() => Contact("OnCollisionEnter", scene.plane, Tagged("rock"))));
		Assert.Equal(15, scene.health.value);
		Assert.True(scene.fire.gameObject.activeSelf);
		// A floor hit takes 10 (15 to 5); a second one brings health to 0, clamped from -5, and
		// shows game over.
		Contact("OnCollisionEnter", scene.plane, scene.floor);
		Assert.Equal(5, scene.health.value);
		Contact("OnCollisionEnter", scene.plane, scene.floor);
		Assert.True(scene.gameOver.gameObject.activeSelf);
		// At 2.9 s the plane has fallen below -30 and the scene still stands; 0.2 s later the
		// level reloads and the scene is empty.
		Run(2.9f);
		Assert.True(scene.plane.transform.position.y < -30);
		Assert.Contains(scene.plane, Engine.scene);
		Run(0.2f);
		Assert.Equal("mobile_android", Application.loadedLevelName);
		Assert.Empty(Engine.scene);
	}

	[Fact]
	public void ACoinCountsAndGoes()
	{
		PlaneScene scene = BuildPlane();
		// A coin prints a message, plays its sound and sets the text at once; the coin itself goes
		// between 0.06 and 0.12 s later.
		Assert.Equal("coinshit" + Environment.NewLine + "[audio] coin" + Environment.NewLine, Printed(() => Contact("OnTriggerEnter", scene.plane, scene.coin)));
		Assert.Equal("coins :1", scene.coins.text);
		Run(0.06f);
		Assert.Contains(scene.coin, Engine.scene);
		Run(0.06f);
		Assert.DoesNotContain(scene.coin, Engine.scene);
	}

	[Fact]
	public void TheRockEngineSpawnsAtItsRateAndRocksGoOnHitExitOrTime()
	{
		PlaneScene scene = BuildPlane();
		Action stay = () => Contact("OnTriggerStay", scene.birdo, scene.rockEngine);
		// One second of staying near the engine prints the message once and makes one rock, placed
		// at the engine's position.
		Assert.Equal("i feel bird" + Environment.NewLine, Printed(() => Run(1, stay)));
		GameObject rock = Tagged("rock");
		Assert.Equal(scene.rockEngine.transform.position, rock.transform.position);
		// By 2.1 s the first rock has expired, and exactly one new rock exists.
		Run(1.1f, stay);
		Assert.DoesNotContain(rock, Engine.scene);
		Assert.Single(Engine.scene, g => g.tag == "rock");
		// Leaving a rock's trigger, or hitting the rock, removes it within one frame.
		Contact("OnTriggerExit", scene.plane, Tagged("rock"));
		Run(0.02f);
		Assert.Null(Tagged("rock"));
		Run(2, stay);
		Contact("OnCollisionEnter", scene.plane, Tagged("rock"));
		Run(0.02f);
		Assert.Null(Tagged("rock"));
	}

	[Fact]
	public void ScreenLimitsSayWhenThePlaneIsOutside()
	{
		PlaneScene scene = BuildPlane();
		// At the origin nothing is printed; at y 3 and z -11 both limit messages are.
		Assert.Empty(Printed(() => Run(0.02f)));
		scene.plane.transform.position = new Vector3(0, 3, -11);
		Assert.Equal("max" + Environment.NewLine + "Y max Reached" + Environment.NewLine, Printed(() => Run(0.02f)));
	}
}
