using System;
using Object = UnityEngine.Object;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is one static world.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Starts the game as the start program does, with a save folder of the test's own.</summary>
public abstract class GameTest {
	protected readonly string folder = Directory.CreateTempSubdirectory ().FullName;

	protected GameTest () => Start ();

	protected void Start () {
		Engine.Reset ();
		Application.persistentDataPath = folder;
		Scenes.Start ();
	}

	protected static SistemaGuardado Save => SistemaGuardado.sistemaGuardado;
	protected static ControlCanvas Canvas => GameObject.Find ("Canvas").GetComponent<ControlCanvas> ();
	protected static GameObject Player => GameObject.Find ("Player");
	protected static T Get<T> (string name) => GameObject.Find (name).GetComponent<T> ();
	protected static bool Shown (string name) => GameObject.Find (name) != null;
	protected static string TextOf (string name) => Get<Text> (name).text;
	protected static float Metres => Canvas.BalizaMetros.GetComponent<metros> ().metro;
	protected static List<GameObject> Clones (GameObject prefab) => Engine.Objects.Where (o => o.name == prefab.name + "(Clone)").ToList ();

	/// <summary>Plays from the menu and taps through the first-run tutorial.</summary>
	protected static void Play () {
		Assert.True (Scenes.Click ("PlayMenu"));
		for (int i = 0; i < 6; i++) Scenes.Tap (360, 600);
	}

	/// <summary>Drops a block onto the balloon and lets the crash animation end.</summary>
	protected static void Crash () {
		Object.Instantiate (Scenes.Block, Player.transform.position, Quaternion.identity);
		Scenes.Wait (0.6f);
	}

	protected static string Printed (Action action) {
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		try {
			action ();
		} finally {
			Console.SetOut (console);
		}
		return output.ToString ();
	}
}
