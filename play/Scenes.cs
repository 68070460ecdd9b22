// What the editor's scene files hold on a phone: the objects of Scene 1 and Scene 2 with their
// inspector values, blank placeholder prefabs, the buttons' wiring; and the driver's input and screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes {
	/// <summary>Blank placeholder prefabs, each reused for every entry of a list.</summary>
	public static readonly GameObject Block, HalfBlock, Coin, Side, SlideLeft, SlideRight, Missile, Portal, Tile, Track;
	/// <summary>
	/// Six track sections, one block and one half block for each lane x of -2, 0 and 2, in that
	/// order.
	/// </summary>
	static readonly List<GameObject> sections = new List<GameObject> ();
	/// <summary>
	/// The UI objects of the current build in creation order; Screen lists the shown ones and Click
	/// searches them by name.
	/// </summary>
	static readonly List<GameObject> ui = new List<GameObject> ();
	/// <summary>
	/// Maps a UI object to the method its click runs; an object with no entry cannot be clicked.
	/// </summary>
	static readonly Dictionary<GameObject, Action> buttons = new Dictionary<GameObject, Action> ();

	/// <summary>
	/// Engine.Prefab keeps prefabs out of the scene's object list, so scene loads leave them alone
	/// and the frame loop never updates them.
	/// </summary>
	static Scenes () {
		Block = Scrolling (Piece ("Block", "Obstaculo", 1.6f, 0.5f, false));
		HalfBlock = Scrolling (Piece ("HalfBlock", "Obstaculo1", 0.8f, 0.5f, false));
		Coin = Scrolling (Piece ("Coin", "Moneda", 0.5f, 0.5f, true));
		Side = Scrolling (Piece ("SidePiece", "Obstaculo", 6, 0.5f, false));
		SlideLeft = Piece ("SlideLeft", "Obstaculo", 1.6f, 0.5f, false);
		SlideLeft.AddComponent<ObstaculoGOtoL> ().step = 0.05f;
		SlideRight = Piece ("SlideRight", "Obstaculo", 1.6f, 0.5f, false);
		SlideRight.AddComponent<ObstaculoGOtoR> ().step = 0.05f;
		Missile = Piece ("Missile", "Obstaculo", 0.5f, 1, false);
		// Unlike the other pieces, the missile falls: its downward speed grows by 9.81 / 60, about
		// 0.16, each frame.
		Missile.GetComponent<Rigidbody2D> ().gravityScale = 1;
		Missile.AddComponent<Animator> ();
		Missile.AddComponent<Misil> ();
		Portal = Engine.Prefab ("Portal", "Portal");
		Portal.transform.position = new Vector2 (0, 15);
		Portal.AddComponent<Collider2D> ().isTrigger = true;
		Tile = Engine.Prefab ("Background", "Untagged");
		foreach (float lane in new[] { -2f, 0f, 2f }) {
			sections.Add (Section ("Block", "Obstaculo", 1.6f, lane));
			sections.Add (Section ("HalfBlock", "Obstaculo1", 0.8f, lane));
		}
		Track = sections [0];
	}

	/// <summary>A track section: a block or half block in one lane and a coin in the next, as its child objects.</summary>
	static GameObject Section (string block, string tag, float width, float lane) {
		// Only the section root has a body and Obstaculo; its block and coin are child objects, so
		// moving or cloning the root carries them at their offsets.
		GameObject section = Scrolling (Engine.Prefab ("TrackSection", "Untagged"));
		section.AddComponent<Rigidbody2D> ().gravityScale = 0;
		Collider2D c = Engine.Prefab (block, tag, section).AddComponent<Collider2D> ();
		c.size = new Vector2 (width, 0.5f);
		c.transform.position = new Vector2 (lane, 0);
		// The coin goes one lane right, wrapping from 2 to -2 (-2 gives 0, 0 gives 2, 2 gives -2),
		// and 6 units below the block.
		Trigger (Engine.Prefab ("Coin", "Moneda", section), 0.5f, 0.5f).transform.position = new Vector2 (lane == 2 ? -2 : lane + 2, -6);
		return section;
	}

	/// <summary>Registers the scenes, loads Scene 1 and runs its first frame.</summary>
	public static void Start () {
		// Registering comes first, because the engine looks the scene name up in what Register
		// stored; the Step then sends Start and the first Update to the woken scripts.
		Engine.Register ("Scene 1", Scene1);
		Engine.Register ("Scene 2", Scene2);
		SceneManager.LoadScene ("Scene 1");
		Engine.Step ();
	}

	/// <summary>
	/// ui and buttons are static, so they are cleared or they would keep the last scene's objects;
	/// during the build nothing is woken, and Awake follows once the scene exists.
	/// </summary>
	static void Scene1 () {
		ui.Clear ();
		buttons.Clear ();
		new GameObject ("EstadoJuego").AddComponent<SistemaGuardado> ();
		GameObject musica = new GameObject ("Musica");
		musica.AddComponent<AudioSource> ();
		musica.AddComponent<Music> ();

		GameObject canvas = new GameObject ("Canvas");
		ControlCanvas c = canvas.AddComponent<ControlCanvas> ();
		c.zoneId = "rewardedVideo";
		TextMonedas textos = canvas.AddComponent<TextMonedas> ();
		canvas.AddComponent<Lineas> ();
		textos.Moneda = Label ("Monedas");
		textos.RecordMetros = Label ("RecordMetros");
		Text metrosText = Label ("Metros"), metrosGameOver = Label ("MetrosGameOver");
		// Each of these binds a ControlCanvas method to its object, so "click BotonPausa" runs
		// c.pausar.
		Ui ("PlayMenu", c.playMenu);
		Ui ("BotonPausa", c.pausar);
		Ui ("PlayPausa", c.despausar);
		Ui ("Replay", c.restart);
		Ui ("Menu", c.IrMenu);
		Ui ("PlayPet", c.activoPet1);
		Ui ("BotonVideo", c.video);
		Ui ("BotonMusica", c.Music);
		Ui ("BotonMusicaOff", c.MusicOff);
		Ui ("BotonTienda", c.IrTienda);
		Ui ("BotonCreditos", c.irCreditos);
		Ui ("MenuCreditos", c.menu);
		Ui ("BotonTw", c.twitter);
		Ui ("Ranking", c.Ranking);
		Ui ("Logros", c.Logro);
		foreach (string name in "GameOver PetFantasma FondoMetros FondoMonedas FondoMetrosRecord FondoOpaco TextoVideo FondoMenu Tutorial Tutorial1 Nombre Creditos".Split (' ')) {
			Ui (name);
		}

		GameObject cam = Place ("Main Camera", 0, 0);
		cam.tag = "MainCamera";
		cam.AddComponent<Camera> ();
		cam.AddComponent<Velocidad> ().speed = new Vector2 (0, -6.5f);
		LogicaRun2 logica = cam.AddComponent<LogicaRun2> ();
		// The sections are spread across the lists so that the lanes vary.
		logica.listaTrack = Enumerable.Range (0, 23).Select (i => sections [i % sections.Count]).ToList ();
		logica.listaTrack1 = Enumerable.Range (0, 11).Select (i => sections [i % sections.Count]).ToList ();
		logica.listaTrack2 = Many (Block, 4);
		Fondo fondo = cam.AddComponent<Fondo> ();
		fondo.listaFondos = Many (Tile, 1);
		fondo.listaParallax = Many (Tile, 1);
		fondo.listaParallax1 = Many (Tile, 2);
		GeneradorObsMovibles movibles = cam.AddComponent<GeneradorObsMovibles> ();
		movibles.listaObsMovibles = new List<GameObject> { SlideLeft, SlideRight };
		movibles.ObsMovibles = Many (SlideLeft, 1);
		Portales portales = cam.AddComponent<Portales> ();
		// Disabled, the script still gets Awake from the engine but no Start, Update or OnGUI
		// until something enables it.
		portales.enabled = false;
		portales.listaTrack = Many (Track, 8);
		portales.listaPortales = Many (Portal, 2);
		modoFlappy flappy = cam.AddComponent<modoFlappy> ();
		flappy.enabled = false;
		flappy.listaLateral = Many (Side, 2);

		GameObject player = Place ("Player", 0, -2.85f);
		Body (player);
		Trigger (player, 0.6f, 0.6f);
		// Once the BaroonHit state has played for 0.5 s, 30 frames of 1/60 s, the animator sends
		// muerte to the player's scripts.
		player.AddComponent<Animator> ().ends ["BaroonHit"] = (0.5f, "muerte");
		player.AddComponent<AudioSource> ();
		Gravedad gravedad = player.AddComponent<Gravedad> ();
		gravedad.velIni = 5;
		gravedad.aceleracionGravedad = -5;
		player.AddComponent<GameOver> ();
		player.AddComponent<Pet1> ();
		player.AddComponent<Moneda> ();

		Scrolling (Body (Place ("Create", 0, 12)).gameObject);
		Place ("Pivote", 0, 4);
		// The three background layers: top, bottom and speed of each.
		float[,] layers = { { 25.4f, -15.4f, -2f }, { 34.5f, -25.5f, -1f }, { 34.6f, -24.5f, -0.5f } };
		for (int i = 0; i < 3; i++) {
			Body (Place ("Create" + (i + 1), 0, layers [i, 0])).gameObject.AddComponent<VelocidadPar> ().speed = layers [i, 2];
			Place ("Pivote" + (i + 1), 0, layers [i, 1]);
		}
		metros baliza = Body (Place ("BalizaMetros", 0, 0)).gameObject.AddComponent<metros> ();
		baliza.metroText = metrosText;
		baliza.metrosGameOver = metrosGameOver;
		// The markers reach the player as the metres reach their value: 8.85 units in 40 m.
		Body (Place ("RecordVisual", -0.4f, 6)).gameObject.AddComponent<VelParx> ().speed = -4.3f;
		Body (Place ("Media", -0.38f, 6)).gameObject.AddComponent<VelParx> ().speed = -4.3f;
		Place ("Agua", 0, -4.78f);
		Place ("Portal1", -1.5f, 15);
		Place ("Portal2", 1.5f, 15);
		// These side boxes carry no script, so only the scripts of whatever they touch hear the
		// trigger messages.
		Trigger (Place ("Collider", -3.2f, -6.5f), 0.5f, 1);
		Trigger (Place ("Collider1", 3.2f, -6.5f), 0.5f, 1);
		Trigger (Place ("DestroyPortales", 0, -6.5f), 8, 1).gameObject.AddComponent<DestroyPortales> ();
		Trigger (Place ("Puntos", 0, -4), 6, 0.2f).gameObject.AddComponent<Puntos> ();
		// Limite at y -7.5 and the boxes at y -6.5 lie outside Screen's view box, so they never
		// show as in view.
		Trigger (Place ("Limite", 0, -7.5f), 8, 1).gameObject.AddComponent<Destroy> ();
		Place ("Obstaculo1", 0, 7);
		Place ("Moneda1", 0, 10);
		Place ("Obstaculo2", 0, 13);
	}

	static void Scene2 () {
		ui.Clear ();
		buttons.Clear ();
		new GameObject ("EstadoJuego").AddComponent<SistemaGuardado> ();
		GameObject canvas = new GameObject ("Canvas");
		ControlTienda t = canvas.AddComponent<ControlTienda> ();
		t.zoneId = "rewardedVideo";
		t.precio1 = 250;
		t.precio2 = 500;
		t.precio3 = 750;
		TextMonedas textos = canvas.AddComponent<TextMonedas> ();
		textos.Moneda = Label ("Monedas");
		textos.RecordMetros = Label ("RecordMetros");
		t.precios = Label ("Precio");
		t.partidas = Label ("Partidas");
		foreach (string name in "Pet1 Pet2 Pet3".Split (' ')) {
			Ui (name).AddComponent<Image> ();
		}
		Ui ("Izquierda", t.izquierda);
		Ui ("Derecha", t.derecha);
		Ui ("Pagar", t.pagar);
		Ui ("Equipar", t.equip);
		Ui ("NoEquipar", t.noEquip);
		Ui ("BotonVideo", t.video);
		Ui ("BotonCerrar", t.cierro);
		Ui ("BotonMenu", t.IrMenu);
		foreach (string name in "Pet1Equip Pet2Equip Pet3Equip PetNone Bloqueado Descripcion1 Descripcion2 Descripcion3 Titulo1 Titulo2 Titulo3 FondoPrecio FondoPets VideoPartidas".Split (' ')) {
			Ui (name);
		}
	}

	/// <summary>
	/// A prefab with a zero-gravity body and a box of width by height; among the pieces only the
	/// coin's box is a trigger.
	/// </summary>
	static GameObject Piece (string name, string tag, float width, float height, bool trigger) {
		GameObject g = Engine.Prefab (name, tag);
		g.AddComponent<Rigidbody2D> ().gravityScale = 0;
		Collider2D c = g.AddComponent<Collider2D> ();
		c.size = new Vector2 (width, height);
		c.isTrigger = trigger;
		return g;
	}

	static GameObject Scrolling (GameObject g) {
		g.AddComponent<Obstaculo> ();
		return g;
	}

	/// <summary>
	/// Unlike a prefab, this object is in the scene, so GameObject.Find and the frame loop reach
	/// it.
	/// </summary>
	static GameObject Place (string name, float x, float y) {
		GameObject g = new GameObject (name);
		g.transform.position = new Vector2 (x, y);
		return g;
	}

	static Rigidbody2D Body (GameObject g) {
		Rigidbody2D r = g.AddComponent<Rigidbody2D> ();
		r.gravityScale = 0;
		return r;
	}

	static Collider2D Trigger (GameObject g, float width, float height) {
		Collider2D c = g.AddComponent<Collider2D> ();
		c.size = new Vector2 (width, height);
		c.isTrigger = true;
		return c;
	}

	/// <summary>
	/// The list holds the same prefab count times; nothing is copied.
	/// </summary>
	static List<GameObject> Many (GameObject prefab, int count) => Enumerable.Repeat (prefab, count).ToList ();

	static GameObject Ui (string name, Action click = null) {
		GameObject g = new GameObject (name);
		ui.Add (g);
		if (click != null) buttons [g] = click;
		return g;
	}

	static Text Label (string name) => Ui (name).AddComponent<Text> ();

	/// <summary>Presses at screen pixel x, y (origin bottom left) for one frame, then releases.</summary>
	public static void Tap (float x, float y) => Hold (x, y, Engine.FrameTime);

	/// <summary>
	/// The first waited frame sees the press; after the wait the pointer is released and one more
	/// frame runs so scripts see the release: 1 s gives 60 pressed frames and one released.
	/// </summary>
	public static void Hold (float x, float y, float seconds) {
		Engine.Press (x, y);
		Wait (seconds);
		Engine.Release ();
		Engine.Step ();
	}

	public static void Wait (float seconds) {
		// The frame count is seconds × 60 rounded, at least one: 0.1 s gives 6 frames, 0 or a
		// negative time gives 1.
		for (int i = 0; i < Math.Max (1, (int)Math.Round (seconds / Engine.FrameTime)); i++) Engine.Step ();
	}

	/// <summary>The UI button of that name, if it is shown, calls what the scene wires to it; a frame follows.</summary>
	public static bool Click (string name) {
		// Only a shown object of that name with a handler counts; otherwise false comes back and
		// Program says no such button is shown.
		GameObject g = ui.FirstOrDefault (b => b.name == name && b != null && b.activeSelf && buttons.ContainsKey (b));
		if (g is null) return false;
		// As Unity's event system does, an exception in the handler goes to the console.
		try {
			buttons [g] ();
		} catch (Exception e) {
			Debug.LogException (e);
		}
		Engine.Step ();
		return true;
	}

	/// <summary>
	/// The press counts only if a script draws a GUI button of that label in the next frame; the
	/// engine drops unused presses at that frame's end.
	/// </summary>
	public static void Gui (string label) {
		Engine.PressGui (label);
		Engine.Step ();
	}

	/// <summary>The scene, the shown UI with its texts, the player, the colliders in view, the fade and the GUI buttons.</summary>
	public static string Screen () {
		StringBuilder s = new StringBuilder ("== " + Engine.SceneName + " ==\nUI:");
		foreach (GameObject g in ui.Where (g => g != null && g.activeSelf)) {
			Text text = g.GetComponent<Text> ();
			s.Append (" [" + g.name + (text == null ? "" : " \"" + text.text + "\"") + "]");
		}
		s.AppendLine ();
		GameObject player = GameObject.Find ("Player");
		if (player != null) s.AppendLine ("Player: " + (Vector2)player.transform.position);
		// The view is a fixed box, |x| ≤ 3 and |y| ≤ 5, around the world origin rather than the
		// camera; only scene objects with an enabled collider count.
		IEnumerable<string> seen = Engine.Objects.Where (o => o != player && o.GetComponent<Collider2D> () != null && o.GetComponent<Collider2D> ().enabled
			&& Math.Abs (o.transform.position.x) <= 3 && Math.Abs (o.transform.position.y) <= 5)
			.Select (o => o.name + " " + o.tag + " " + (Vector2)o.transform.position);
		s.AppendLine ("In view: " + string.Join ("; ", seen));
		// The fade is the alpha of the last full-screen texture drawn, with two decimals, as 0.50.
		if (Engine.Overlay != null) s.AppendLine ("Fade: " + Engine.Overlay.Value.a.ToString ("F2", CultureInfo.InvariantCulture));
		if (Engine.GuiLabels.Count > 0) s.AppendLine ("GUI buttons: " + string.Join (", ", Engine.GuiLabels));
		return s.ToString ();
	}
}
