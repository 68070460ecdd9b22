/*
 * These tests play Scene 1 as a player would. Each one starts from GameTest's fresh menu, then
 * clicks buttons, taps or holds on the 720 by 1280 screen, waits for frames, and checks shown
 * objects, texts, save fields, positions, clones and printed lines. Calling Start again mid-test
 * reloads the game from the same folder, which is how saving is verified. Ghost lets long runs
 * scroll without ending, and Crash drops a block on the balloon. The theories set LogicaRun2's
 * interval and mode by hand to check each distance band and each mode's pieces.
 */
using System.Collections.Generic;
using System.Linq;
using FishnBirds;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>What a player does in Scene 1: menu, tutorial, run, crash, pause, replay, video, music, credits, ranking.</summary>
public class RunTests : GameTest {
	/// <summary>
	/// Only the collider is switched off, so the run scrolls on while the pieces that come down
	/// pass through the balloon.
	/// </summary>
	static void Ghost () => Player.GetComponent<Collider2D> ().enabled = false;

	[Fact]
	public void MenuShowsPlayShopRankingAchievementsCoinsAndRecord () {
		foreach (string name in new[] { "PlayMenu", "BotonTienda", "Ranking", "Logros", "BotonCreditos", "BotonMusica" }) {
			// The name is passed as the failure message, so a failed run reports which button is
			// missing.
			Assert.True (Shown (name), name);
		}
		Assert.False (Shown ("BotonPausa"));
		// The save folder is new, so coins and the record both start at zero.
		Assert.Equal ("0", TextOf ("Monedas"));
		Assert.Equal ("0", TextOf ("RecordMetros"));
	}

	[Fact]
	public void PlayingFromTheMenuCountsTheGameAndSavesIt () {
		Assert.True (Scenes.Click ("PlayMenu"));
		Assert.True (Shown ("BotonPausa"));
		Assert.False (Shown ("PlayMenu"));
		// A single play counts once in the session total, once in the lifetime total and once in
		// the video counter.
		Assert.Equal ((1, 1, 1), (Save.partidas, Save.partidasTotales, Save.cuentaVideo));
		Start ();
		// The games of this session start from zero; the rest is read back from the file.
		Assert.Equal ((0, 1, 1), (Save.partidas, Save.partidasTotales, Save.cuentaVideo));
	}

	[Fact]
	public void FirstRunTutorialHoldsTheRunUntilTheSixthTap () {
		Scenes.Click ("PlayMenu");
		Scenes.Wait (0.5f);
		// Before the sixth tap the balloon has not moved, even half a second in.
		Assert.Equal (0, Player.transform.position.x);
		for (int i = 0; i < 5; i++) Scenes.Tap (360, 600);
		Assert.True (Shown ("Tutorial"));
		Assert.False (Shown ("Create"));
		Assert.Equal (0, Metres);
		Scenes.Tap (360, 600);
		Assert.False (Save.tuto);
		Assert.False (Shown ("Tutorial"));
		Scenes.Wait (1);
		// One second after the tutorial ends, the distance is between 15 and 20 metres.
		Assert.InRange (Metres, 15, 20);
	}

	[Fact]
	public void HoldingPushesTheBalloonRightReleasingLetsItFallLeftAndACrashStopsSteering () {
		Play ();
		Player.transform.position = new Vector2 (0, -2.85f);
		// x 360 is the screen centre, yet holding there for 0.3 s moves the balloon 1 to 1.5 to
		// the right.
		Scenes.Hold (360, 600, 0.3f);
		float x = Player.transform.position.x;
		Assert.InRange (x, 1, 1.5f);
		Scenes.Wait (0.5f);
		Assert.True (Player.transform.position.x < x);
		Crash ();
		Vector2 velocity = Player.GetComponent<Rigidbody2D> ().velocity;
		Scenes.Hold (360, 600, 0.3f);
		// After the crash a hold changes nothing: Gravedad is off, and the velocity stays as it
		// was.
		Assert.False (Get<Gravedad> ("Player").enabled);
		Assert.Equal (velocity, Player.GetComponent<Rigidbody2D> ().velocity);
	}

	[Fact]
	public void TrackSectionsAndBackgroundsComeDownAndPassedObstaclesAreCountedAndCleared () {
		Play ();
		Ghost ();
		Scenes.Wait (8);
		// Eight seconds in, the run is still in the first band, whose only mode is 5, as the band
		// theory shows for 50 m.
		Assert.Equal (5, Get<LogicaRun2> ("Main Camera").genero);
		Assert.NotEmpty (Clones (Scenes.Track));
		Assert.True (Get<Puntos> ("Puntos").puntos > 1);
		// A section's block comes down with it.
		GameObject block = Engine.Objects.First (o => o.tag.StartsWith ("Obstaculo"));
		float y = block.transform.position.y;
		Scenes.Wait (1 / 60f);
		// Each frame a block falls by the scroll's speed over 60; at -6.5 that is about 0.108.
		Assert.Equal (y + Get<Velocidad> ("Main Camera").speed.y / 60, block.transform.position.y, 3);
		// No obstacle is left below -8, so the ones that have passed are gone.
		Assert.All (Engine.Objects.Where (o => o.tag.StartsWith ("Obstaculo")), b => Assert.True (b.transform.position.y > -8));

		int tiles = Clones (Scenes.Tile).Count;
		GameObject.Find ("Create1").transform.position = GameObject.Find ("Pivote1").transform.position;
		Scenes.Wait (1 / 60f);
		// Moving Create1 onto Pivote1 adds exactly one Tile, and that Tile is the one put last
		// into listaINI.
		Assert.Equal (tiles + 1, Clones (Scenes.Tile).Count);
		Assert.Contains (Clones (Scenes.Tile).Last (), Get<LogicaRun2> ("Main Camera").listaINI);
	}

	[Theory]
	[InlineData (50, new[] { 5 })]
	[InlineData (550, new[] { 0, 1, 2 })]
	[InlineData (1350, new[] { 0, 2 })]
	[InlineData (1750, new[] { 4 })]
	[InlineData (2550, new[] { 3, 4 })]
	public void EachDistanceBandRollsItsOwnModesOncePerHundredMetres (int metre, int[] modes) {
		LogicaRun2 logica = Get<LogicaRun2> ("Main Camera");
		Canvas.BalizaMetros.GetComponent<metros> ().metro = metre;
		var seen = Enumerable.Range (0, 60).Select (_ => {
			// Each of the 60 rolls first resets the interval, then calls Logica directly. The call
			// must advance the interval by exactly one. For example, at 1350 m it goes from 13 to
			// 14, and only modes 0 and 2 may appear.
			logica.intervalo = metre / 100;
			logica.Logica ();
			Assert.Equal (metre / 100 + 1, logica.intervalo);
			return logica.genero;
		}).Distinct ().OrderBy (g => g);
		// The distinct modes seen, in order, must equal the band's set exactly, so a mode from
		// another band fails the test as well.
		Assert.Equal (modes, seen);
	}

	[Theory]
	[InlineData (0, "TrackSection", 30)]
	[InlineData (1, "SlideLeft", 18)]
	[InlineData (2, null, 18)]
	[InlineData (3, "SidePiece", 16)]
	[InlineData (4, "Block", 12)]
	[InlineData (5, "TrackSection", 35)]
	public void EachModeSpawnsItsPiecesWhenCreateReachesPivote (int mode, string piece, float height) {
		Play ();
		Ghost ();
		LogicaRun2 logica = Get<LogicaRun2> ("Main Camera");
		logica.intervalo = 199;
		// The mode is forced after Play, and every clone is cleared. Any piece found afterwards
		// therefore came from these two frames.
		logica.genero = mode;
		foreach (GameObject o in Engine.Objects.Where (o => o.name.EndsWith ("(Clone)"))) Object.Destroy (o);
		GameObject.Find ("Create").transform.position = new Vector2 (0, 0);
		Scenes.Wait (2 / 60f);
		// Create must end within 0.3 under the mode's height. For mode 5 that is between 34.7 and
		// 35, with a TrackSection clone above 34.7. Mode 2 is checked only by height.
		Assert.InRange (GameObject.Find ("Create").transform.position.y, height - 0.3f, height);
		if (piece != null) Assert.Contains (Engine.Objects, o => o.name == piece + "(Clone)" && o.transform.position.y > height - 0.3f);
	}

	[Fact]
	public void SlidingBlocksMoveOneLaneOnceBelowTheirStartHeight () {
		Play ();
		Ghost ();
		GameObject left = Object.Instantiate (Scenes.SlideLeft, new Vector2 (2, 3.4f), Quaternion.identity);
		GameObject right = Object.Instantiate (Scenes.SlideRight, new Vector2 (0, 5), Quaternion.identity);
		Scenes.Wait (0.1f);
		Assert.True (left.transform.position.x < 2);
		// The right-moving block, placed higher at y 5, has not shifted yet, while the left-moving
		// one already has.
		Assert.Equal (0, right.transform.position.x);
		Scenes.Wait (1.4f);
		Assert.InRange (left.transform.position.x, -0.05f, 0.05f);
		// After 1.5 s each block has moved one lane of 2: one from 2 to about 0, the other from 0
		// to nearly 2.
		Assert.InRange (right.transform.position.x, 1.9f, 2);
	}

	[Fact]
	public void PuntosCountsBlocksAndHalfBlocksAndSpeedsTheScrollAtItsSteps () {
		Play ();
		Ghost ();
		Get<LogicaRun2> ("Main Camera").enabled = false;
		Puntos puntos = Get<Puntos> ("Puntos");
		foreach (GameObject piece in new[] { Scenes.Block, Scenes.HalfBlock, Scenes.HalfBlock }) {
			// The pieces are placed one frame apart below the balloon, where they count as passed.
			Object.Instantiate (piece, new Vector2 (0, -4), Quaternion.identity);
			Scenes.Wait (1 / 60f);
		}
		Assert.Equal (3, puntos.puntos);
		// Three counts leave the scroll speed at -6.85.
		Assert.Equal (-6.85f, Get<Velocidad> ("Main Camera").speed.y, 3);
	}

	[Fact]
	public void ObstaclesAndMissedCoinsBelowTheViewAndPortalsAtTheirColliderAreDestroyed () {
		GameObject block = Object.Instantiate (Scenes.Block, new Vector2 (0, -7.5f), Quaternion.identity);
		GameObject coin = Object.Instantiate (Scenes.Coin, new Vector2 (2, -7.5f), Quaternion.identity);
		GameObject portal = Object.Instantiate (Scenes.Portal, new Vector2 (0, -6.5f), Quaternion.identity);
		Scenes.Wait (2 / 60f);
		// The check uses == rather than Assert.Null because that is the equality that reports a
		// destroyed engine object as null, as in Unity.
		Assert.True (block == null);
		Assert.True (coin == null);
		Assert.True (portal == null);
	}

	[Fact]
	public void MetresRiseWithTheScrollAndTheRecordAndAverageMarkersComeDownFortyMetresAhead () {
		Save.RecordMetros = 100;
		Save.sumaMetros = 100;
		Save.partidasTotales = 2;
		Play ();
		Ghost ();
		// The average is the sum of 100 over the 2 earlier games, which gives 50.
		Assert.Equal (50, Save.media);
		Scenes.Wait (1);
		// At about 20 metres a second, the average marker at 50 is already coming down after 1 s.
		// The record marker at 100 stays at 6 until the run passes 60, within 40 m of it, which
		// happens by 3.5 s.
		Assert.InRange (Metres, 18, 21);
		Assert.Equal (Metres.ToString ("f0") + "m", TextOf ("Metros"));
		Assert.True (GameObject.Find ("Media").transform.position.y < 6);
		Assert.Equal (6, GameObject.Find ("RecordVisual").transform.position.y);
		Scenes.Wait (2.5f);
		Assert.True (GameObject.Find ("RecordVisual").transform.position.y < 6);
	}

	[Fact]
	public void ACaughtCoinCountsShowsAndIsSaved () {
		Play ();
		Object.Instantiate (Scenes.Coin, Player.transform.position, Quaternion.identity);
		Scenes.Wait (2 / 60f);
		Assert.Equal (1, Save.monedasTotales);
		Assert.Equal ("1", TextOf ("Monedas"));
		Assert.Empty (Clones (Scenes.Coin));
		Start ();
		// The reload reads the count back from the file.
		Assert.Equal (1, Save.monedasTotales);
	}

	[Fact]
	public void PetThreeDoublesOrdinaryAndSpecialCoins () {
		Save.petJuego = 3;
		Play ();
		Object.Instantiate (Scenes.Coin, Player.transform.position, Quaternion.identity);
		Scenes.Wait (2 / 60f);
		Assert.Equal (2, Save.monedasTotales);
		Object.Instantiate (Scenes.Coin, Player.transform.position, Quaternion.identity).tag = "MonedaEspecial";
		Scenes.Wait (2 / 60f);
		// The total is 12: 2 for the ordinary coin and 10 for the special one.
		Assert.Equal (12, Save.monedasTotales);
	}

	[Fact]
	public void ACrashShowsGameOverSavesTheRecordAndPrintsTheRunsAnalytics () {
		Play ();
		Scenes.Wait (1);
		// Printed catches everything written during the crash, including the analytics lines
		// checked below.
		string log = Printed (Crash);
		float metres = Metres;
		Assert.True (Shown ("GameOver"));
		Assert.Equal ("Total Surfing: " + metres.ToString ("f0"), TextOf ("MetrosGameOver"));
		Assert.True (Shown ("BotonVideo"));
		Assert.Contains ("Analytics: Distancia:MetrosPartida " + metres, log);
		Assert.Contains ("Analytics: Source 0 Monedas Economia:MonedasTotales", log);
		Start ();
		// The record and the sum both started at zero, so after one run each equals that run's
		// metres.
		Assert.Equal (metres, Save.RecordMetros);
		Assert.Equal (metres, Save.sumaMetros);
	}

	[Fact]
	public void PetOneGivesOneSecondChanceARun () {
		Save.petJuego = 1;
		Play ();
		Crash ();
		Assert.True (Shown ("PlayPet"));
		Assert.True (Scenes.Click ("PlayPet"));
		Assert.False (Canvas.pausa);
		// The second chance starts with the collider off, and it is back on after 2.1 s.
		Assert.False (Player.GetComponent<Collider2D> ().enabled);
		Scenes.Wait (2.1f);
		Assert.True (Player.GetComponent<Collider2D> ().enabled);
		Crash ();
		// The second crash offers no pet button, only Replay and the video.
		Assert.False (Shown ("PlayPet"));
		Assert.True (Shown ("Replay"));
		Assert.True (Shown ("BotonVideo"));
	}

	[Fact]
	public void PauseStopsTheRunAndResumeGoesOn () {
		Play ();
		Scenes.Wait (0.5f);
		Assert.True (Scenes.Click ("BotonPausa"));
		Assert.True (Shown ("PlayPausa"));
		float metres = Metres, create = GameObject.Find ("Create").transform.position.y;
		Scenes.Wait (0.5f);
		// The distance and Create's height are compared as a pair, so the run has to freeze in
		// both.
		Assert.Equal ((metres, create), (Metres, GameObject.Find ("Create").transform.position.y));
		Assert.True (Scenes.Click ("PlayPausa"));
		Scenes.Wait (0.5f);
		Assert.True (Metres > metres);
		Assert.True (Shown ("BotonPausa"));
	}

	[Fact]
	public void ReplayStartsANewRunFromZero () {
		Play ();
		Scenes.Wait (1);
		Crash ();
		Assert.True (Scenes.Click ("Replay"));
		Assert.False (Canvas.pausa);
		Assert.True (Shown ("BotonPausa"));
		Assert.InRange (Metres, 0, 1);
		Assert.Equal (2, Save.partidasTotales);
		// The new run starts with six entries in listaINI.
		Assert.Equal (6, Get<LogicaRun2> ("Main Camera").listaINI.Count);
		Assert.False (Get<GameOver> ("Player").muerto);
	}

	[Theory]
	[InlineData ("Replay")]
	[InlineData ("Menu")]
	public void ReplayAndMenuClearTheLastRunsTrack (string button) {
		Play ();
		Scenes.Wait (5);
		// The pieces come from the first 5 s of the run, and the list must include at least one
		// obstacle.
		List<GameObject> pieces = Engine.Objects.Where (o => o.name == "TrackSection(Clone)" || o.tag == "Moneda" || o.tag.StartsWith ("Obstaculo")).ToList ();
		Assert.Contains (pieces, o => o.tag.StartsWith ("Obstaculo"));
		Crash ();
		Assert.True (Scenes.Click (button));
		// Each piece is checked with the engine's == null, which catches destroyed objects.
		Assert.All (pieces, o => Assert.True (o == null));
	}

	[Fact]
	public void MenuFromGameOverShowsTheMenuAgain () {
		Play ();
		Crash ();
		Assert.True (Scenes.Click ("Menu"));
		Assert.True (Shown ("PlayMenu"));
		Assert.False (Shown ("GameOver"));
		// The menu puts the balloon back at height -0.85.
		Assert.Equal (-0.85f, Player.transform.position.y);
	}

	[Theory]
	[InlineData (ShowResult.Finished, true)]
	[InlineData (ShowResult.Skipped, true)]
	[InlineData (ShowResult.Failed, false)]
	public void AFinishedOrSkippedVideoContinuesTheRunOnce (ShowResult result, bool goesOn) {
		Play ();
		Crash ();
		Advertisement.result = result;
		try {
			Assert.True (Scenes.Click ("BotonVideo"));
		} finally {
			// The result is a static setting, so it is restored even if the click fails, and later
			// tests see Finished.
			Advertisement.result = ShowResult.Finished;
		}
		Assert.Equal (goesOn, !Canvas.pausa);
		Assert.Equal (!goesOn, Shown ("GameOver"));
		if (goesOn) {
			Scenes.Wait (2.1f);
			Crash ();
			Assert.True (Shown ("GameOver"));
			// After the second crash the video button is gone, so the video continues a run only
			// once.
			Assert.False (Shown ("BotonVideo"));
		}
	}

	[Fact]
	public void MusicTurnsOffAndOn () {
		Assert.True (Scenes.Click ("BotonMusica"));
		Assert.False (Get<AudioSource> ("Musica").enabled);
		Assert.False (Player.GetComponent<AudioSource> ().enabled);
		Assert.True (Shown ("BotonMusicaOff"));
		Assert.True (Scenes.Click ("BotonMusicaOff"));
		Assert.True (Get<AudioSource> ("Musica").enabled);
		Assert.True (Shown ("BotonMusica"));
	}

	[Fact]
	public void CreditsShowTheTwitterLinkAndGoBack () {
		Assert.True (Scenes.Click ("BotonCreditos"));
		Assert.True (Shown ("Creditos"));
		Assert.False (Shown ("PlayMenu"));
		// The link shows up only as the line that OpenURL prints, caught by Printed.
		Assert.Contains ("Opening https://twitter.com/", Printed (() => Scenes.Click ("BotonTw")));
		Assert.True (Scenes.Click ("MenuCreditos"));
		Assert.True (Shown ("PlayMenu"));
	}

	[Fact]
	public void RankingShowsTheLastRunsMetresAndAchievementsTheFirstPet () {
		Play ();
		Scenes.Wait (1);
		Crash ();
		// The board is reported with the run's metres cast to long, as ReportScore takes them.
		long metres = (long)Metres;
		Save.petJuego = 2;
		Scenes.Click ("Menu");
		Assert.Contains ("Leaderboard " + GPGSIds.leaderboard_ranking + ": best " + metres, Printed (() => Scenes.Click ("Ranking")));
		Assert.Contains ("Achievements: " + GPGSIds.achievement_first_pet, Printed (() => Scenes.Click ("Logros")));
	}
}
