/*
 * Runs the pet shop screen, where the player browses three pets, buys one with coins, equips or
 * unequips it, or watches a rewarded video for coins. Awake looks up the UI objects by name, and
 * Start hides the popups and opens on the saved pet. Update then redraws the whole panel every
 * frame from the browsed index pet and the shared SistemaGuardado.sistemaGuardado state. The
 * button handlers only change that state (pet, petJuego, ownership flags, coins, cuentaVideo), and
 * the next Update shows the result. Purchases and video results are saved through Guardar, but
 * equipping and unequipping are not saved here.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using GameAnalyticsSDK;

public class ControlTienda : MonoBehaviour
{

    /// <summary>
    /// Ad placement passed to Advertisement.Show in video().
    /// </summary>
    public string zoneId;
    /// <summary>
    /// Shows the price of the browsed pet; pet1, pet2 and pet3 write precio1, precio2 or precio3
    /// into it.
    /// </summary>
    public Text precios;
    public GameObject  Pet1;
	public GameObject Pet2;
	public GameObject Pet3;
	public GameObject Pet1Equip;
	public GameObject Pet2Equip;
	public GameObject Pet3Equip;
	public GameObject PetNone;
	public GameObject Pagar;
	public GameObject Precio;
	public GameObject FondoPrecio;
    public GameObject RecordMetros;
	public GameObject Bloqueado;
	public Image imagen1;
	public Image imagen2;
	public Image imagen3;
	public GameObject Descripcion1;
	public GameObject Descripcion2;
	public GameObject Descripcion3;
	public GameObject Titulo1;
	public GameObject Titulo2;
	public GameObject Titulo3;
	/// <summary>
	/// Index of the pet being browsed: 1 to 3 after Start, and 0 for the empty panel. derecha and
	/// izquierda cycle it, and Update reads it every frame to choose what to draw.
	/// </summary>
	public int pet;
	public GameObject EstadoJuego;
	public GameObject Equipar;
	public GameObject NoEquipar;
	/// <summary>
	/// Used only in the log message for a finished video; the coins actually added are a fixed 100.
	/// </summary>
	public int rewardQty = 250;
	/// <summary>
	/// Coin prices of pets 1 to 3, set in the Inspector; pagar compares them with monedasTotales
	/// and deducts them.
	/// </summary>
	public int precio1;
	public int precio2;
	public int precio3;
	public GameObject BotonVideo;
	public GameObject VideoPartidas;
	public GameObject Partidas;
	public GameObject BotonCerrar;
	public GameObject FondoPets;
	/// <summary>
	/// Text in the video popup that tells how many more games are needed; Update fills it from
	/// cuentaVideo.
	/// </summary>
	public Text partidas;
    // Use this for initialization
    void Awake()
	{
		
		// GameObject.Find returns only active objects, so every object named here must be active
		// when the scene loads; Start hides the popups afterwards, which is why these lookups come
		// first.
		Pet1 = GameObject.Find ("Pet1");
		Pet2 = GameObject.Find ("Pet2");
		Pet3 = GameObject.Find ("Pet3");
		Pet1Equip = GameObject.Find ("Pet1Equip");
		Pet2Equip = GameObject.Find ("Pet2Equip");
		Pet3Equip = GameObject.Find ("Pet3Equip");
		PetNone = GameObject.Find ("PetNone");
		Pagar = GameObject.Find ("Pagar");
		Bloqueado = GameObject.Find ("Bloqueado");
		RecordMetros = GameObject.Find ("RecordMetros");
		Descripcion1 = GameObject.Find ("Descripcion1");
		Descripcion2 = GameObject.Find ("Descripcion2");
		Descripcion3 = GameObject.Find ("Descripcion3");
		Titulo1 = GameObject.Find ("Titulo1");
		Titulo2 = GameObject.Find ("Titulo2");
		Titulo3 = GameObject.Find ("Titulo3");
		FondoPrecio = GameObject.Find ("FondoPrecio");
		Precio = GameObject.Find ("Precio");
		EstadoJuego = GameObject.Find ("EstadoJuego");
		Equipar = GameObject.Find ("Equipar");
		NoEquipar = GameObject.Find ("NoEquipar");
		// These need Pet1, Pet2 and Pet3 to have been found above, or GetComponent throws.
		imagen1 = Pet1.GetComponent<Image> ();
		imagen2 = Pet2.GetComponent<Image> ();
		imagen3 = Pet3.GetComponent<Image> ();
		BotonVideo = GameObject.Find ("BotonVideo");
		VideoPartidas = GameObject.Find ("VideoPartidas");
		BotonCerrar = GameObject.Find ("BotonCerrar");
		Partidas = GameObject.Find ("Partidas");
		FondoPets = GameObject.Find ("FondoPets");
	}
    void Start()
    {
		// Hides the video popup and the record panel until video() opens the popup.
		VideoPartidas.SetActive (false);
		Partidas.SetActive (false);
		BotonCerrar.SetActive (false);
		RecordMetros.SetActive (false);
		// Browsing starts on the equipped pet, or on pet 2 when none is equipped, so pet does not
		// start at 0.
		pet = SistemaGuardado.sistemaGuardado.petJuego;
		if (SistemaGuardado.sistemaGuardado.petJuego == 0) {
			pet = 2;
		}
		// Draws the first frame before Update runs; the switch reads the saved value, so with
		// nothing equipped it shows the empty panel even though pet is 2.
		switch (SistemaGuardado.sistemaGuardado.petJuego) {
		case 0:
			petnone ();
			break;
		case 1:
			pet1 ();
			break;
		case 2:
			pet2 ();
			break;
		case 3:
			pet2 ();
			break;
		}
	}
	void Update() {
		// cuentaVideo 1 to 5 maps to 5 down to 1 games remaining; any other value leaves the text
		// as it was.
		switch (SistemaGuardado.sistemaGuardado.cuentaVideo) {
		case 1:
			partidas.text = "You need play 5 times more!";
			break;

		case 2:
			partidas.text = "You need play 4 times more!";
			break;
		
		case 3:
			partidas.text = "You need play 3 times more!";
			break;
		
		case 4:
			partidas.text = "You need play 2 times more!";
			break;
		
		case 5:
			partidas.text = "You need play 1 times more!";
			break;
		}
		// One equipped marker shows for petJuego 1 to 3 and none for 0; any other value leaves the
		// markers unchanged.
		if (SistemaGuardado.sistemaGuardado.petJuego == 0) {
			Pet1Equip.SetActive (false);
			Pet2Equip.SetActive (false);
			Pet3Equip.SetActive (false);
		}
		if (SistemaGuardado.sistemaGuardado.petJuego == 1) {
			Pet1Equip.SetActive (true);
			Pet2Equip.SetActive (false);
			Pet3Equip.SetActive (false);
		}
		if (SistemaGuardado.sistemaGuardado.petJuego == 2) {
			Pet1Equip.SetActive (false);
			Pet2Equip.SetActive (true);
			Pet3Equip.SetActive (false);
		}
		if (SistemaGuardado.sistemaGuardado.petJuego == 3) {
			Pet1Equip.SetActive (false);
			Pet2Equip.SetActive (false);
			Pet3Equip.SetActive (true);
		}

		// An owned pet (flag 1) shows Equipar, or NoEquipar if it is already the equipped one, and
		// hides the price; any other flag shows Pagar and the price. Pets 2 and 3 repeat this
		// pattern, and calling pet1() every frame also rewrites the price text and the locked
		// overlay.
		if (pet == 1) {
			pet1 ();
			if (SistemaGuardado.sistemaGuardado.pet1 == 1) {
				if (SistemaGuardado.sistemaGuardado.petJuego == 1) {
					NoEquipar.SetActive (true);
					Equipar.SetActive (false);
				} else {
					Equipar.SetActive (true);
					NoEquipar.SetActive (false);
				}
				Pagar.SetActive(false);
				FondoPrecio.SetActive (false);
				Precio.SetActive (false);
			}else if (SistemaGuardado.sistemaGuardado.pet1 != 1) {
				Pagar.SetActive(true);
				Equipar.SetActive (false);
				NoEquipar.SetActive (false);
				FondoPrecio.SetActive (true);
				Precio.SetActive (true);
			}
		}
		if (pet == 2) {
			pet2();
			if (SistemaGuardado.sistemaGuardado.pet2 == 1) {
				if (SistemaGuardado.sistemaGuardado.petJuego == 2) {
					NoEquipar.SetActive (true);
					Equipar.SetActive (false);
				} else {
					Equipar.SetActive (true);
					NoEquipar.SetActive (false);
				}
				Pagar.SetActive(false);
				FondoPrecio.SetActive (false);
				Precio.SetActive (false);
			}else if (SistemaGuardado.sistemaGuardado.pet2 != 1) {
				Pagar.SetActive(true);
				Equipar.SetActive (false);
				NoEquipar.SetActive (false);
				FondoPrecio.SetActive (true);
				Precio.SetActive (true);
			}
		}
		if (pet == 3) {
			pet3();
			if (SistemaGuardado.sistemaGuardado.pet3 == 1) {
				if (SistemaGuardado.sistemaGuardado.petJuego == 3) {
					NoEquipar.SetActive (true);
					Equipar.SetActive (false);
				} else {
					Equipar.SetActive (true);
					NoEquipar.SetActive (false);
				}
				Pagar.SetActive(false);
				FondoPrecio.SetActive (false);
				Precio.SetActive (false);
			}else if (SistemaGuardado.sistemaGuardado.pet3 != 1) {
				Pagar.SetActive(true);
				Equipar.SetActive (false);
				NoEquipar.SetActive (false);
				FondoPrecio.SetActive (true);
				Precio.SetActive (true);
			}
		}
		// With no pet browsed, only NoEquipar stays available.
		if (pet == 0) {
			petnone ();
			Pagar.SetActive(false);
			Equipar.SetActive(false);
			NoEquipar.SetActive(true);
		}
	}
	/// <summary>
	/// Unequips by setting petJuego to 0, and Update then hides every equipped marker; browsing
	/// stays on the current pet.
	/// </summary>
	public void noEquip()
	{
		SistemaGuardado.sistemaGuardado.petJuego = 0;

	}
	/// <summary>
	/// Leaves the shop by loading the scene named Scene 1.
	/// </summary>
	public void IrMenu()
	{ 
        Application.LoadLevel("Scene 1");

	}
	/// <summary>
	/// Shows only pet 1's art, title and description, along with its price. Bloqueado changes only
	/// for flags 0 and 1; any other value leaves it as the previously drawn pet left it. pet2 and
	/// pet3 do the same for their own pets.
	/// </summary>
	public void pet1()
	{
		Pet1.SetActive (true);
		Pet2.SetActive (false);
		Pet3.SetActive (false);
		PetNone.SetActive (false);
		Descripcion1.SetActive (true);
		Descripcion2.SetActive (false);
		Descripcion3.SetActive (false);
		Titulo1.SetActive (true);
		Titulo2.SetActive (false);
		Titulo3.SetActive (false);
		FondoPets.SetActive (true);
		precios.text = precio1.ToString ();
		if (SistemaGuardado.sistemaGuardado.pet1 == 0)
		{
			Bloqueado.SetActive (true);
		}
		if (SistemaGuardado.sistemaGuardado.pet1 == 1)
		{
			Bloqueado.SetActive (false);
		}

	}
	public void pet2()
	{
		Pet1.SetActive (false);
		Pet2.SetActive (true);
		Pet3.SetActive (false);
		PetNone.SetActive (false);
		Descripcion1.SetActive (false);
		Descripcion2.SetActive (true);
		Descripcion3.SetActive (false);
		Titulo1.SetActive (false);
		Titulo2.SetActive (true);
		Titulo3.SetActive (false);
		FondoPets.SetActive (true);
		precios.text = precio2.ToString ();
		if (SistemaGuardado.sistemaGuardado.pet2 == 0)
		{
			Bloqueado.SetActive (true);
		}
		if (SistemaGuardado.sistemaGuardado.pet2 == 1)
		{
			Bloqueado.SetActive (false);
		}
	}
	public void pet3()
	{
		Pet1.SetActive (false);
		Pet2.SetActive (false);
		Pet3.SetActive (true);
		PetNone.SetActive (false);
		Descripcion1.SetActive (false);
		Descripcion2.SetActive (false);
		Descripcion3.SetActive (true);
		Titulo1.SetActive (false);
		Titulo2.SetActive (false);
		Titulo3.SetActive (true);
		FondoPets.SetActive (true);
		precios.text = precio3.ToString ();
		if (SistemaGuardado.sistemaGuardado.pet3 == 0)
		{
			Bloqueado.SetActive (true);
		}
		if (SistemaGuardado.sistemaGuardado.pet3 == 1)
		{
			Bloqueado.SetActive (false);
		}
	}
	/// <summary>
	/// Hides every pet, title, description, the price and the locked overlay, showing only PetNone.
	/// </summary>
	public void petnone()
	{
		Pet1.SetActive (false);
		Pet2.SetActive (false);
		Pet3.SetActive (false);
		PetNone.SetActive (true);
		Descripcion1.SetActive (false);
		Descripcion2.SetActive (false);
		Descripcion3.SetActive (false);
		Titulo1.SetActive (false);
		Titulo2.SetActive (false);
		Titulo3.SetActive (false);
		FondoPets.SetActive (false);
		Bloqueado.SetActive (false);
		FondoPrecio.SetActive (false);
		Precio.SetActive (false);
	}
	/// <summary>
	/// Moves to the next pet and wraps 3 to 1; for example, 2 becomes 3 and 3 becomes 1.
	/// </summary>
	public void derecha()
	{
		pet = pet + 1;
		if (pet >= 4) {
			pet = 1;
		}
	}
	/// <summary>
	/// Moves to the previous pet and wraps 1 to 3; a pet of 0 also lands on 3.
	/// </summary>
	public void izquierda()
	{
		pet = pet - 1;
		if (pet <= 0) {
			pet = 3;
		}
	}
	/// <summary>
	/// Equips the browsed pet by copying pet into petJuego; this is not saved here.
	/// </summary>
	public void equip()
	{
		SistemaGuardado.sistemaGuardado.petJuego = pet;
	}
	/// <summary>
	/// Buys the browsed pet only if it is not owned yet and the coins cover its price; at most one
	/// branch can match because each one checks pet. For example, with 300 coins, precio1 250 and
	/// pet 1, pet1 becomes 1 and coins drop to 50; with 200 coins nothing happens and no message is
	/// shown. Ownership is saved before the coins are deducted, and the deduction is saved as well.
	/// </summary>
	public void pagar()
	{
		if (SistemaGuardado.sistemaGuardado.pet1 != 1 && SistemaGuardado.sistemaGuardado.monedasTotales >= precio1 && pet == 1) {
			// Sends the coin spend and the total games played at the time of purchase to
			// GameAnalytics.
			GameAnalytics.NewResourceEvent (GAResourceFlowType.Sink, "Monedas", precio1, "Compra", "CompraPetVida");
			GameAnalytics.NewDesignEvent ("Compra:Pet1:PartidasTotales", SistemaGuardado.sistemaGuardado.partidasTotales);
			SistemaGuardado.sistemaGuardado.pet1 = 1;
			SistemaGuardado.sistemaGuardado.Guardar ();
			SistemaGuardado.sistemaGuardado.monedasTotales = SistemaGuardado.sistemaGuardado.monedasTotales - precio1;
			SistemaGuardado.sistemaGuardado.Guardar ();
		}
		// For pets 2 and 3 the coin check reads monedasTotales from the SistemaGuardado component
		// on EstadoJuego, while the deduction uses the shared instance.
		if (SistemaGuardado.sistemaGuardado.pet2 != 1 && EstadoJuego.GetComponent<SistemaGuardado> ().monedasTotales >= precio2 && pet == 2) {
			GameAnalytics.NewResourceEvent (GAResourceFlowType.Sink, "Monedas", precio2, "Compra", "CompraPetIman");
			GameAnalytics.NewDesignEvent ("Compra:Pet2:PartidasTotales", SistemaGuardado.sistemaGuardado.partidasTotales);
			SistemaGuardado.sistemaGuardado.pet2 = 1;
			SistemaGuardado.sistemaGuardado.Guardar ();
			SistemaGuardado.sistemaGuardado.monedasTotales = SistemaGuardado.sistemaGuardado.monedasTotales - precio2;
			SistemaGuardado.sistemaGuardado.Guardar ();
		}
		if (SistemaGuardado.sistemaGuardado.pet3 != 1 && EstadoJuego.GetComponent<SistemaGuardado> ().monedasTotales >= precio3 && pet == 3) {
			GameAnalytics.NewResourceEvent (GAResourceFlowType.Sink, "Monedas", precio3, "Compra", "CompraPetMultiplicador");
			GameAnalytics.NewDesignEvent ("Compra:Pet3:PartidasTotales", SistemaGuardado.sistemaGuardado.partidasTotales);
			SistemaGuardado.sistemaGuardado.pet3 = 1;
			SistemaGuardado.sistemaGuardado.Guardar ();
			SistemaGuardado.sistemaGuardado.monedasTotales = SistemaGuardado.sistemaGuardado.monedasTotales - precio3;
			SistemaGuardado.sistemaGuardado.Guardar ();
		}

	}
	/// <summary>
	/// Offers the video only when cuentaVideo is a multiple of 6, such as 6 after a failed video;
	/// for 1 to 5 it opens the popup that tells how many more games are needed.
	/// </summary>
	public void video()
	{
		if (SistemaGuardado.sistemaGuardado.cuentaVideo%6 == 0) {
			// VideoTienda is set and saved before the ad is shown, and it is cleared as soon as
			// Show returns.
			SistemaGuardado.sistemaGuardado.VideoTienda = true;
			SistemaGuardado.sistemaGuardado.Guardar ();
			ShowOptions options = new ShowOptions {
				resultCallback = HandleShowResult
			};
			Advertisement.Show (zoneId, options);
			GameAnalytics.NewDesignEvent ("Video:TiendaVideo");
			SistemaGuardado.sistemaGuardado.VideoTienda = false;
			// Resetting to 1 means five more games are needed before the next video, matching the
			// "5 times more" text; a failed video sets it back to 6.
			SistemaGuardado.sistemaGuardado.cuentaVideo = 1;
			SistemaGuardado.sistemaGuardado.Guardar ();
		} else {
			VideoPartidas.SetActive (true);
			Partidas.SetActive (true);
			BotonCerrar.SetActive (true);
		}
	}
	/// <summary>
	/// Closes the popup that video() opens.
	/// </summary>
	public void cierro()
	{
		VideoPartidas.SetActive (false);
		Partidas.SetActive (false);
		BotonCerrar.SetActive (false);
	}
	/// <summary>
	/// Finished and Skipped each add 100 coins and save, while Failed adds nothing and offers the
	/// video again.
	/// </summary>
	private void HandleShowResult(ShowResult result)
	{
		switch (result)
		{
		case ShowResult.Finished:
			Debug.Log ("Video completed. User rewarded " + rewardQty + " credits.");
			SistemaGuardado.sistemaGuardado.monedasTotales = SistemaGuardado.sistemaGuardado.monedasTotales + 100;
			SistemaGuardado.sistemaGuardado.Guardar ();
			break;
		case ShowResult.Skipped:
			Debug.LogWarning ("Video was skipped.");
			SistemaGuardado.sistemaGuardado.monedasTotales = SistemaGuardado.sistemaGuardado.monedasTotales + 100;
			SistemaGuardado.sistemaGuardado.Guardar ();
			break;
		case ShowResult.Failed:
			Debug.LogError ("Video failed to show.");
			// 6 passes the multiple-of-6 check in video(), so the next press tries the ad again.
			SistemaGuardado.sistemaGuardado.cuentaVideo = 6;
			SistemaGuardado.sistemaGuardado.Guardar ();
			break;
		}
	}
}
