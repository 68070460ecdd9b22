/*
 * Drives the pet shop scene through simulated button clicks and checks prices, browsing, buying,
 * equipping, rewarded videos, the return to the menu and the save file. Each test sets static Save
 * fields, opens the shop with Shop, clicks buttons by object name, then reads back Save values and
 * shown texts. Calling Start again checks that the values come back from the save file.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>What a player does in Scene 2, the pet shop, and the save file.</summary>
public class ShopTests : GameTest {
	/// <summary>
	/// Clicking the shop button must succeed, so any test that opens the shop fails here if the
	/// button is missing.
	/// </summary>
	static void Shop () => Assert.True (Scenes.Click ("BotonTienda"));

	/// <summary>
	/// Fails on zero or on duplicates, which catches objects carried across scenes, such as the
	/// music, being created twice.
	/// </summary>
	static void One (string name) => Assert.Single (Engine.Objects, o => o.name == name);

	[Fact]
	public void TheShopOpensWithTheCoinsAndKeepsTheMusic () {
		Save.monedasTotales = 40;
		Shop ();
		Assert.Equal ("Scene 2", Engine.SceneName);
		Assert.Equal ("40", TextOf ("Monedas"));
		Assert.False (Shown ("VideoPartidas"));
		One ("Musica");
	}

	[Fact]
	public void BrowsingWrapsAroundThePetsWithTheirPrices () {
		Shop ();
		Assert.True (Shown ("Pet2"));
		Assert.Equal ("500", TextOf ("Precio"));
		// From Pet2 at 500, Derecha shows 750. A second Derecha wraps to Pet1 at 250, and
		// Izquierda from Pet1 wraps back to Pet3, which is shown locked.
		Scenes.Click ("Derecha");
		Assert.Equal ("750", TextOf ("Precio"));
		Scenes.Click ("Derecha");
		Assert.True (Shown ("Pet1"));
		Assert.Equal ("250", TextOf ("Precio"));
		Scenes.Click ("Izquierda");
		Assert.True (Shown ("Pet3"));
		Assert.True (Shown ("Bloqueado"));
	}

	[Theory]
	[InlineData (1, "Pet1")]
	[InlineData (3, "Pet3")]
	public void TheShopOpensOnTheEquippedPet (int pet, string shown) {
		Save.petJuego = pet;
		Shop ();
		Assert.True (Shown (shown));
		Assert.True (Shown ("Pet" + pet + "Equip"));
	}

	[Fact]
	public void ThreeHundredCoinsBuyTheTwoHundredFiftyCoinPetAndLeaveFifty () {
		Save.monedasTotales = 300;
		Shop ();
		// Moves from the default Pet2 to Pet1, priced 250, so 300 - 250 leaves 50.
		Scenes.Click ("Izquierda");
		Assert.True (Scenes.Click ("Pagar"));
		Assert.Equal ((1, 50), (Save.pet1, Save.monedasTotales));
		Assert.True (Shown ("Equipar"));
		Assert.False (Shown ("Pagar"));
		// Starts the game again; the purchase and the remaining coins must still be in Save.
		Start ();
		Assert.Equal ((1, 50), (Save.pet1, Save.monedasTotales));
	}

	[Fact]
	public void TooFewCoinsBuyNothing () {
		// One coin below Pet2's price of 500, so the click succeeds but the purchase is refused.
		Save.monedasTotales = 499;
		Shop ();
		Assert.True (Scenes.Click ("Pagar"));
		Assert.Equal ((0, 499), (Save.pet2, Save.monedasTotales));
		Assert.True (Shown ("Pagar"));
	}

	[Fact]
	public void AnOwnedPetIsEquippedAndUnequipped () {
		Save.pet2 = 1;
		Shop ();
		Assert.True (Scenes.Click ("Equipar"));
		Assert.Equal (2, Save.petJuego);
		Assert.True (Shown ("Pet2Equip"));
		Assert.True (Scenes.Click ("NoEquipar"));
		Assert.Equal (0, Save.petJuego);
		Assert.False (Shown ("Pet2Equip"));
		Assert.True (Shown ("Equipar"));
	}

	[Fact]
	public void TheShopVideoGivesCoinsThenShowsTheGamesLeft () {
		Shop ();
		Assert.Contains ("Ad: showing a video", Printed (() => Scenes.Click ("BotonVideo")));
		// The first video pays 100 coins and counts 1 in cuentaVideo. The second click opens the
		// games-left panel instead.
		Assert.Equal ((100, 1), (Save.monedasTotales, Save.cuentaVideo));
		Assert.True (Scenes.Click ("BotonVideo"));
		Assert.True (Shown ("VideoPartidas"));
		Assert.Equal ("You need play 5 times more!", TextOf ("Partidas"));
		Assert.True (Scenes.Click ("BotonCerrar"));
		Assert.False (Shown ("VideoPartidas"));
	}

	[Theory]
	[InlineData (ShowResult.Skipped, 100)]
	[InlineData (ShowResult.Failed, 0)]
	public void ASkippedShopVideoStillPaysAndAFailedOneDoesNot (ShowResult result, int coins) {
		Shop ();
		// Advertisement.result is static, so the finally block puts Finished back even if the
		// click throws.
		Advertisement.result = result;
		try {
			Scenes.Click ("BotonVideo");
		} finally {
			Advertisement.result = ShowResult.Finished;
		}
		Assert.Equal (coins, Save.monedasTotales);
	}

	[Fact]
	public void TheShopVideoComesBackOnTheSixthGame () {
		Save.cuentaVideo = 5;
		Shop ();
		Scenes.Click ("BotonVideo");
		Assert.Equal ("You need play 1 times more!", TextOf ("Partidas"));
		// The menu, a game, a pause and the return make up the one game the text asked for, so the
		// next video click shows an ad.
		Scenes.Click ("BotonMenu");
		Scenes.Click ("PlayMenu");
		Scenes.Click ("BotonPausa");
		Scenes.Click ("Menu");
		Shop ();
		Assert.Contains ("Ad: showing a video", Printed (() => Scenes.Click ("BotonVideo")));
	}

	[Fact]
	public void BackFromTheShopToTheGameKeepsOneSaveAndTheCoins () {
		Save.monedasTotales = 40;
		Save.RecordMetros = 90;
		Shop ();
		Assert.True (Scenes.Click ("BotonMenu"));
		Assert.Equal ("Scene 1", Engine.SceneName);
		Assert.True (Shown ("PlayMenu"));
		Assert.Equal (("40", "90"), (TextOf ("Monedas"), TextOf ("RecordMetros")));
		One ("EstadoJuego");
		One ("Musica");
	}

	[Fact]
	public void WithoutASaveFileTheGameStartsFromTheDefaults () {
		// Relies on each test starting with no save file.
		Assert.False (File.Exists (Save.rutaArchivo));
		Assert.Equal ((true, true, 0, 0f), (Save.tuto, Save.VideoTienda, Save.monedasTotales, Save.RecordMetros));
	}

	[Fact]
	public void ASaveFileOfAnotherTypeIsRefusedAndTheMenuStillComesUp () {
		using (FileStream file = File.Create (Save.rutaArchivo)) {
			// Writes a List<int> where the game's own save type belongs. Start must log the
			// SerializationException and still show the menu.
			new BinaryFormatter ().Serialize (file, new List<int> { 1 });
		}
		Assert.StartsWith ("Play Games: local player signed in\nSerializationException: ", Printed (Start));
		Assert.True (Shown ("PlayMenu"));
	}
}
