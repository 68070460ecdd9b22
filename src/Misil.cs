/*
 * Drives a falling object that halts at height 3.3, waits out a countdown, then drops under
 * gravity. The Animator's Cae flag follows activo. While ControlCanvas reports a pause, gravity is
 * zeroed.
 */
using UnityEngine;

public class Misil : MonoBehaviour {

	public bool activo;
	public GameObject Canvas;
	public Animator anim;
	public float time = 3f;

	void Awake(){
		Canvas = GameObject.Find ("Canvas");
		anim = GetComponent<Animator> ();
	}

	// Update is called once per frame
	void Update () {
		Llegada ();
		RigidBodyControl ();
		anim.SetBool ("Cae", activo);
	}

	public void Llegada(){
		if(transform.position.y <= 3.3f && activo == false){
			gameObject.GetComponent<Rigidbody2D> ().gravityScale = 0;
			gameObject.GetComponent<Rigidbody2D> ().velocity = new Vector2 (gameObject.GetComponent<Rigidbody2D> ().velocity.x, 0);
			Cooldown ();
		}
	}
	public void Cooldown(){
		if(activo == false){
			// With the default 3, activo turns true after about three seconds of hovering; nothing
			// here sets it back to false.
			time -= 1f * Time.deltaTime;
			if (time <= 0f) {
				activo = true;
			}
		}
	}
	public void RigidBodyControl(){
		if (Canvas.GetComponent<ControlCanvas> ().pausa == false) {
			if (activo == true) {
				gameObject.GetComponent<Rigidbody2D> ().gravityScale = 1;

			}
		} else {
			gameObject.GetComponent<Rigidbody2D> ().gravityScale = 0;
		}
	}
}
