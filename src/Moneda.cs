/*
 * Collects coins the object touches and adds their value to the saved total in SistemaGuardado.
 * The component subscribes to IncrementoMonedas and posts that notification on each pickup. On
 * contact the coin type goes into tipo, a sound plays and the coin is destroyed. The handler then
 * adds 1 or 5, doubled when petJuego is 3, and saves.
 */
using UnityEngine;
using UnityEngine.UI;

public class Moneda : MonoBehaviour {

	public int monedas; // valor de las monedas totales
	public GameObject EstadoJuego;
	public int aumento1; // cuanto aumenta la moneda normal
	public int aumento2; // cuanto aumenta la moneda chapa
	public bool tipo;
	public AudioSource fuenteAudio;
	public AudioClip monedaSound;

	void Awake(){
		fuenteAudio = GetComponent<AudioSource> ();
		aumento1 = 1;
		aumento2 = 5;
		EstadoJuego = GameObject.Find ("EstadoJuego");
	}
		// Use this for initialization
	void Start () {
		monedas = EstadoJuego.GetComponent<SistemaGuardado> ().monedasTotales;
		NotificationCenter.DefaultCenter ().AddObserver (this, "IncrementoMonedas");
	}


	// Update is called once per frame
	void Update () {
		// Overwrites the increment made in OnTriggerEnter2D each frame, so the local count only
		// mirrors the saved total.
		monedas = EstadoJuego.GetComponent<SistemaGuardado> ().monedasTotales;
	}

	void OnTriggerEnter2D (Collider2D col){
		if(col.gameObject.tag == "Moneda"){
			// tipo must be set before posting, because the handler reads it to choose the amount.
			tipo = true;
			monedas = monedas + aumento1;
			NotificationCenter.DefaultCenter ().PostNotification (this, "IncrementoMonedas");
			fuenteAudio.clip = monedaSound;
			fuenteAudio.Play ();
			Destroy (col.gameObject);
		}
		if(col.gameObject.tag == "MonedaEspecial"){
			tipo = false;
			monedas = monedas + aumento2;
			NotificationCenter.DefaultCenter ().PostNotification (this, "IncrementoMonedas");
			fuenteAudio.clip = monedaSound;
			fuenteAudio.Play ();
			Destroy (col.gameObject);
		}
	}


	void IncrementoMonedas(Notification notificacion){
		switch (tipo) {
		case false:

			// Example: a special coin with petJuego 3 adds 5 × 2 = 10 to the saved total.
			if (SistemaGuardado.sistemaGuardado.petJuego == 3) {
				SistemaGuardado.sistemaGuardado.monedasTotales = SistemaGuardado.sistemaGuardado.monedasTotales + aumento2 * 2;
			} else {
				SistemaGuardado.sistemaGuardado.monedasTotales = SistemaGuardado.sistemaGuardado.monedasTotales + aumento2;
			}
			break;

		case true:
			if (SistemaGuardado.sistemaGuardado.petJuego == 3) {
				SistemaGuardado.sistemaGuardado.monedasTotales = SistemaGuardado.sistemaGuardado.monedasTotales + aumento1 * 2;
			} else {
				SistemaGuardado.sistemaGuardado.monedasTotales = SistemaGuardado.sistemaGuardado.monedasTotales + aumento1;
			}
			break;
		}

		SistemaGuardado.sistemaGuardado.Guardar ();
	}


}
