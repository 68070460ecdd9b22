/*
 * These tests cover scripts that a designer attaches. Each test builds its component on a new
 * object or on the Player, drives frames with Scenes.Wait, Hold, Gui and Tap, and then checks
 * positions, new clones, the overlay colour, the scene name or console output. The GameTest
 * constructor resets the engine and starts Scene 1 with a fresh save folder, so every test begins
 * at the menu with nothing carried over. Run and Steer are the shared setups: Run for spawners
 * that need a live run, and Steer for scripts that move the balloon themselves.
 */
using System;
using Object = UnityEngine.Object;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Scripts that a scene designer attaches, each put into Scene 1 as its code implies.</summary>
public class AttachedTests : GameTest {
	/// <summary>
	/// Each call makes its own GameObject, so two attached scripts share an object only when a test
	/// adds the second component by hand, as the Pet2 test does with its trigger collider.
	/// </summary>
	static T Attach<T> (string name) where T : Component, new() => new GameObject (name).AddComponent<T> ();

	/// <summary>
	/// The object is found by name on every use. The spawn tests move it to the origin before
	/// spawning, then read how far up the spawner has pushed it.
	/// </summary>
	static GameObject Create => GameObject.Find ("Create");

	/// <summary>A run past the tutorial with a balloon that nothing hits.</summary>
	static void Run () {
		Play ();
		// Only the collider is switched off, so the balloon still moves as in a normal run while
		// spawned pieces pass through it.
		Player.GetComponent<Collider2D> ().enabled = false;
	}

	/// <summary>The designer's steering replaces Gravedad's push and pull.</summary>
	static T Steer<T> () where T : Component, new() {
		Gravedad gravedad = Get<Gravedad> ("Player");
		// With both values at zero, the x readings taken later reflect only the added script's
		// motion.
		gravedad.velIni = gravedad.aceleracionGravedad = 0;
		// This is the start height the run tests also use; the Control test expects the balloon to
		// settle at y -2.5 once released.
		Player.transform.position = new Vector2 (0, -2.85f);
		return Player.AddComponent<T> ();
	}

	[Fact]
	public void TestsStartButtonFadesIntoItsSceneAndTheOverlayGoesAway () {
		Test test = Attach<Test> ("Test");
		test.scene = "Scene 2";
		test.myColor = new Color (0, 0, 0, 1);
		// One frame lets OnGUI run, so the button's label is recorded before the test presses it.
		Scenes.Wait (1 / 60f);
		Assert.Contains ("Start", Engine.GuiLabels);
		Scenes.Gui ("Start");
		// With the black colour, the overlay's alpha is about one half after 1 s, and the scene
		// has not changed yet.
		Scenes.Wait (1);
		Assert.InRange (Engine.Overlay.Value.a, 0.45f, 0.55f);
		Assert.Equal ("Scene 1", Engine.SceneName);
		// After 2.1 s in all, Scene 2 is loaded and nearly opaque. Within another 2.1 s the
		// overlay clears and no Fader object is left.
		Scenes.Wait (1.1f);
		Assert.Equal ("Scene 2", Engine.SceneName);
		Assert.True (Engine.Overlay.Value.a > 0.9f);
		Scenes.Wait (2.1f);
		Assert.Null (Engine.Overlay);
		Assert.False (Shown ("Fader"));
	}

	[Fact]
	public void UnityAdsButtonShowsAnAdWhenPressed () {
		Attach<UnityAdsButton> ("Ads");
		Scenes.Wait (1 / 60f);
		Assert.Contains ("Show Ad", Engine.GuiLabels);
		// Printed swaps Console.Out for the duration of the press, so the line written by the ad
		// service is caught.
		Assert.Contains ("Ad: showing a video", Printed (() => Scenes.Gui ("Show Ad")));
	}

	[Fact]
	public void ControlMovesToThePressedSidesLaneAndBackToTheCentre () {
		Control control = Steer<Control> ();
		control.speed1 = 5;
		// Pointing Vel at the Metros text lets the test read the speed that Control writes there,
		// which is "5" for speed1 5.
		control.Vel = Canvas.Metros.GetComponent<Text> ();
		// The screen is 720 wide, so x 600 lies right of the centre at 360. Half a second of
		// holding brings x to between 1.8 and the lane at 2.
		Scenes.Hold (600, 900, 0.5f);
		Assert.InRange (Player.transform.position.x, 1.8f, 2);
		Scenes.Wait (0.5f);
		// Half a second after release, the balloon is back exactly at the centre, and its height
		// has moved from -2.85 to -2.5.
		Assert.Equal (new Vector2 (0, -2.5f), (Vector2)Player.transform.position);
		Scenes.Hold (100, 900, 0.5f);
		Assert.InRange (Player.transform.position.x, -2, -1.8f);
		Assert.Equal ("5", control.Vel.text);
	}

	[Fact]
	public void ControlAceleradorPushesToThePressedSideAndBringsTheBalloonBack () {
		// The hold lasts only 0.3 s, so with velIni 5 the balloon gets between 1 and 1.6 to the
		// right. After release it must come back within 0.1 of the centre with its x velocity
		// exactly zero.
		Steer<ControlAcelerador> ().velIni = 5;
		Scenes.Hold (600, 900, 0.3f);
		Assert.InRange (Player.transform.position.x, 1, 1.6f);
		Scenes.Wait (1);
		Assert.InRange (Player.transform.position.x, -0.1f, 0.1f);
		Assert.Equal (0, Player.GetComponent<Rigidbody2D> ().velocity.x);
		Scenes.Hold (100, 900, 0.3f);
		Assert.True (Player.transform.position.x < -1);
	}

	[Fact]
	public void LogicaRunPicksAModeAtEachIntervalAndGeneradorSpawnsInItsLanes () {
		Run ();
		// LogicaRun2 sits on the camera too; disabling it leaves the LogicaRun under test as the
		// only logic adding pieces.
		Get<LogicaRun2> ("Main Camera").enabled = false;
		GameObject g = new GameObject ("Generador");
		Generador generador = g.AddComponent<Generador> ();
		// Each list repeats a single prefab, so whatever index a spawner picks, Clones can find
		// the new piece by that prefab's name.
		generador.listaObstaculos = Enumerable.Repeat (Scenes.Block, 3).ToList ();
		generador.listaMonedas = Enumerable.Repeat (Scenes.Coin, 4).ToList ();
		generador.listaMisiles = new List<GameObject> { Scenes.Missile };
		generador.listaObsMovibles = Enumerable.Repeat (Scenes.SlideLeft, 4).ToList ();
		generador.listaCaminos = Enumerable.Repeat (Scenes.Track, 5).ToList ();
		LogicaRun logica = g.AddComponent<LogicaRun> ();
		Scenes.Wait (1 / 60f);
		Assert.Equal (1, logica.intervalo);
		// At the next threshold, not before, a mode is rolled.
		Puntos puntos = Get<Puntos> ("Puntos");
		// Minus one is not a mode, so any roll shows up as a change from it.
		logica.genero = -1;
		// One point short of the checkpoint, a frame must leave both the interval and the mode
		// unchanged.
		puntos.puntos = logica.intervalos [1] - 1;
		Scenes.Wait (1 / 60f);
		Assert.Equal ((1, -1), (logica.intervalo, logica.genero));
		puntos.puntos = logica.intervalos [1];
		Scenes.Wait (1 / 60f);
		Assert.Equal (2, logica.intervalo);
		Assert.NotEqual (-1, logica.genero);
		// Every checkpoint lies past the one before, and past the last one the mode stays.
		logica.intervalo = 49;
		// Two frames from interval 49 with the points at checkpoint 49 must reach 50. This shows
		// each checkpoint advances the interval by exactly one.
		puntos.puntos = logica.intervalos [49];
		Scenes.Wait (2 / 60f);
		Assert.Equal (50, logica.intervalo);
		// Points at checkpoint 59 must carry the interval from 50 to 60 within twelve frames, with
		// no exception text printed on the way.
		puntos.puntos = logica.intervalos [59];
		Assert.DoesNotContain ("Exception", Printed (() => Scenes.Wait (12 / 60f)));
		Assert.Equal (60, logica.intervalo);

		// Each entry gives a spawn method, the prefab whose clones it must add, and the lowest
		// height expected for the piece when Create starts at the origin. For example,
		// generarCaminos must add one Track between y 18 and 20.
		var spawns = new (Action make, GameObject piece, float y)[] {
			(generador.generar, Scenes.Block, 12), (generador.generar1, Scenes.Block, 9), (generador.generarMisiles, Scenes.Block, 9),
			(generador.generarCaminos, Scenes.Track, 18), (generador.generarMovibles, Scenes.SlideLeft, 9) };
		foreach (var (make, piece, y) in spawns) {
			// The snapshot taken before the call, with Except, leaves only the clone made by this
			// call; Assert.Single then requires exactly one.
			List<GameObject> before = Clones (piece);
			Create.transform.position = new Vector2 (0, 0);
			make ();
			GameObject made = Assert.Single (Clones (piece).Except (before));
			Assert.InRange (made.transform.position.y, y, y + 2);
			Assert.Contains (made.transform.position.x, new[] { -2f, 0f, 2f, 1.59f, 1f, -2.8f });
			// Every spawn must also push Create well above where it started, to above 4.
			Assert.True (Create.transform.position.y > 4);
		}
	}

	[Fact]
	public void TrackOnePutsAnObstacleInALaneOfEachRowAndACoinAtItsMarkers () {
		Track1 track = Attach<Track1> ("Track");
		track.listaObstaculos = new List<GameObject> { Scenes.Block, Scenes.HalfBlock };
		track.listaMonedas = new List<GameObject> { Scenes.Coin };
		Scenes.Wait (1 / 60f);
		// Blocks and half-blocks are gathered together and sorted by height, so the check does not
		// depend on which prefab each row picked.
		List<Vector3> rows = Clones (Scenes.Block).Concat (Clones (Scenes.HalfBlock)).Select (o => o.transform.position).OrderBy (p => p.y).ToList ();
		Assert.Equal (new[] { 7f, 13f }, rows.Select (p => p.y));
		Assert.All (rows, p => Assert.Contains (p.x, new[] { -2f, 0f, 2f }));
		// Exactly one coin is expected, at the fixed point (-1.5, 10).
		Assert.Equal (new Vector2 (-1.5f, 10), (Vector2)Assert.Single (Clones (Scenes.Coin)).transform.position);
	}

	[Fact]
	public void GeneradorMonedasSpawnsCoinsWhenCreate1ReachesPivote1 () {
		Run ();
		// Fondo is disabled so that the only moves of Create1 in these frames are the loop's own.
		Get<Fondo> ("Main Camera").enabled = false;
		Attach<GeneradorMonedas> ("GeneradorMonedas").listaMonedas = Enumerable.Repeat (Scenes.Coin, 2).ToList ();
		GameObject create = GameObject.Find ("Create1");
		// The loop puts Create1 back on Pivote1 before each frame, for at most 40 frames, and
		// stops once some coin stands above 10.5. Each frame, Create1 must end near y 6.
		for (int i = 0; i < 40 && Clones (Scenes.Coin).All (c => c.transform.position.y < 10.5f); i++) {
			create.transform.position = GameObject.Find ("Pivote1").transform.position;
			Scenes.Wait (1 / 60f);
			Assert.Equal (6, create.transform.position.y, 1);
		}
		GameObject coin = Clones (Scenes.Coin).Last ();
		// The coin lanes are spaced 1.3 apart, unlike the 2-unit obstacle lanes.
		Assert.Contains (coin.transform.position.x, new[] { 1.3f, -1.3f, 0f, 2.6f, -2.6f });
	}

	[Fact]
	public void AMissileFallsToHoverAtItsHeightForItsTimeThenDrops () {
		Run ();
		Get<LogicaRun2> ("Main Camera").enabled = false;
		Attach<GeneradorMisiles> ("GeneradorMisiles").listaMisiles = new List<GameObject> { Scenes.Missile };
		Create.transform.position = new Vector2 (0, 0);
		Scenes.Wait (1 / 60f);
		GameObject missile = Assert.Single (Clones (Scenes.Missile));
		// The timeline is as follows. After one frame the missile is at y 9 and Create is near 13.
		// After 1.5 s more it hovers between 3 and 3.3. It keeps that height for 2 s, and after
		// one more second it is active and lower.
		Assert.Equal (9, missile.transform.position.y, 1);
		Assert.InRange (Create.transform.position.y, 12.8f, 13);
		Scenes.Wait (1.5f);
		float hover = missile.transform.position.y;
		Assert.InRange (hover, 3, 3.3f);
		Scenes.Wait (2);
		Assert.Equal (hover, missile.transform.position.y);
		Scenes.Wait (1);
		Assert.True (missile.GetComponent<Misil> ().activo);
		Assert.True (missile.transform.position.y < hover);
	}

	[Fact]
	public void PetTwoFollowsTheBalloonAndPullsACoinOneStep () {
		Pet2 pet = Attach<Pet2> ("Pet2");
		pet.speed = 30;
		// This 3 by 3 trigger acts as the pet's catch area.
		Collider2D magnet = pet.gameObject.AddComponent<Collider2D> ();
		magnet.size = new Vector2 (3, 3);
		magnet.isTrigger = true;
		Scenes.Wait (1 / 60f);
		Vector3 p = Player.transform.position;
		// After one frame the pet sits at the balloon's position less 0.78 in x and 0.38 in y.
		Assert.Equal (new Vector2 (p.x - 0.78f, p.y - 0.38f), (Vector2)pet.transform.position);
		// The coin starts directly above the pet, about 1.27 from the balloon (the root of 0.78² +
		// 1²). It lies 1.38 above the pet, inside the trigger's half-height of 1.5.
		GameObject coin = Object.Instantiate (Scenes.Coin, new Vector2 (pet.transform.position.x, p.y + 1), Quaternion.identity);
		Scenes.Wait (1 / 60f);
		Vector2 gap = (Vector2)Player.transform.position - (Vector2)coin.transform.position;
		// A single frame must bring the coin to within 0.5 to 1 of the balloon.
		Assert.InRange (gap.magnitude, 0.5f, 1);
	}

	[Fact]
	public void MovPetOneFollowsTheBalloon () {
		Transform pet = Attach<MovPet1> ("Pet1").transform;
		Scenes.Wait (1 / 60f);
		Vector3 p = Player.transform.position;
		Assert.Equal (new Vector2 (p.x - 0.78f, p.y - 0.38f), (Vector2)pet.position);
	}

	[Fact]
	public void ModificadoresChangeThePlayersAndTheScrollsSpeedByATenth () {
		Control control = Player.AddComponent<Control> ();
		control.speed1 = 5;
		Modificadores modificadores = Attach<Modificadores> ("Modificadores");
		Velocidad velocidad = Get<Velocidad> ("Main Camera");
		modificadores.masVeocidaPlayer ();
		modificadores.masVeocidad ();
		// Each call changes the value by a tenth. Adding then removing one leaves speed1 at 5 and
		// the scroll at -6.5, checked to three places.
		Assert.Equal (5.1f, control.speed1, 3);
		Assert.Equal (-6.6f, velocidad.speed.y, 3);
		modificadores.menosVeocidaPlayer ();
		modificadores.menosVeocidad ();
		Assert.Equal (5, control.speed1, 3);
		Assert.Equal (-6.5f, velocidad.speed.y, 3);
	}

	[Fact]
	public void PortalesPlacesItsPortalsAndATrackWhenCreateReachesPivote () {
		Run ();
		Get<LogicaRun2> ("Main Camera").enabled = false;
		// Portales is switched on by hand, and LogicaRun2 is switched off, so only the portal
		// logic places pieces.
		Get<Portales> ("Main Camera").enabled = true;
		Scenes.Wait (1 / 60f);
		Assert.Equal (2, Clones (Scenes.Portal).Count);
		Assert.False (Get<Collider2D> ("DestroyPortales").enabled);
		Create.transform.position = new Vector2 (0, 0);
		Scenes.Wait (1 / 60f);
		// With Create at the origin, exactly one Track must land above 19.5, and Create must end
		// just under 20.
		Assert.Single (Clones (Scenes.Track), t => t.transform.position.y > 19.5f);
		Assert.InRange (Create.transform.position.y, 19.8f, 20);
	}
}
