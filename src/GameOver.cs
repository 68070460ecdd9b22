/*
 * Handles the player's crash: touching an Obstaculo or Obstaculo1 trigger plays the crash sound
 * and the hit animation, sets muerto and pauses the canvas. muerte() then calls ConPet1 when pet 1
 * is equipped and not yet used, and otherwise ends the game through Gameover.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class GameOver : MonoBehaviour {

	public GameObject Canvas;
	public Animator anim;
	public bool muerto;
	public GameObject Player;
	public bool utilizado;
	public bool visto;
	public AudioSource fuenteAudio;
	public AudioClip bum;
	void Awake()
	{
		anim = GetComponent <Animator>();
		Canvas = GameObject.Find ("Canvas");
		Player = GameObject.Find ("Player");
		fuenteAudio = GetComponent <AudioSource> ();
	}
	/// <summary>
	/// Gravedad, the player's steering, stays disabled for as long as muerto is true, so input stops
	/// after a crash.
	/// </summary>
	void Update()
	{
		if (muerto) {
			GetComponent <Gravedad> ().enabled = false;
		}else
			GetComponent <Gravedad> ().enabled = true;
    }
    void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.tag == "Obstaculo" || col.gameObject.tag == "Obstaculo1")
		{ 
			fuenteAudio.clip = bum;
			fuenteAudio.Play ();
			muerto = true;
			anim.SetBool ("Hit", true);
			anim.Play ("BaroonHit", -1, 0.0f);
			Canvas.GetComponent<ControlCanvas> ().pausa = true;
        }
    }
    public void muerte()
    {
        NotificationCenter.DefaultCenter().PostNotification(this, "PersonajeHaMuerto");
        // utilizado lets pet 1 save the player only once for this object, so a second death goes
        // to Gameover; the notification is posted in both cases.
        if (SistemaGuardado.sistemaGuardado.petJuego == 1 && !utilizado) {
			utilizado = true;
			Canvas.GetComponent<ControlCanvas> ().ConPet1 ();
		}

		else {
            
            Canvas.GetComponent<ControlCanvas> ().Gameover ();
        }
        	
    }
}
