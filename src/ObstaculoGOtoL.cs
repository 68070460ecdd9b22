/*
 * Scrolls an obstacle at the camera's speed and, once it is at or below AlturaComienzo, slides it
 * one lane left. Start flags it by exact x as right (2), centre (0) or left (-2); any other x gets
 * no flag and no sideways motion. Each unpaused frame it eases toward the lane 2 units left: 2 to
 * 0, 0 to -2, or -2 to -4.
 */
using UnityEngine;

public class ObstaculoGOtoL : MonoBehaviour {

	public Rigidbody2D rig;
	public GameObject camera;
	public GameObject Canvas;
	public int i;
	public Vector2 Derecha;
	public Vector2 Izquierda;
	public Vector2 Centro;
	public bool ObsCentral;
	public bool ObsDch;
	public bool ObsIzq;
	public float step;
	public float AlturaComienzo = 3.5f;

	void Awake(){
		camera = GameObject.Find ("Main Camera");
		Canvas = GameObject.Find ("Canvas");
	}


	// Use this for initialization
	void Start () {

		Derecha.x = 2f;
		Izquierda.x = -2f;
		Centro.x = 0;

		rig = GetComponent<Rigidbody2D> ();
		if (transform.position.x == 0) {
			ObsCentral = true;
		}
		if (transform.position.x == 2) {
			ObsDch = true;
		}
		if (transform.position.x == -2) {
			ObsIzq = true;
		}
	}

	// Update is called once per frame
	void Update () {
		if (Canvas.GetComponent<ControlCanvas> ().pausa == false) {
			rig.velocity = camera.GetComponent<Velocidad> ().speed;
			movimientolateral ();
		} else {
			rig.velocity = new Vector2 (0, 0);
		}
	}

	void movimientolateral(){
		if(transform.position.y <= AlturaComienzo){
			MoveToR ();
		}
	}

	void MoveToR(){

		if(ObsDch){
			// Lerp covers the fraction step of the remaining gap each frame. With step 0.1 from x
			// 2 it goes to 1.8, then 1.62, nearing 0 without reaching it exactly.
			transform.position = Vector2.Lerp(transform.position, new Vector2(Centro.x , transform.position.y) ,step);
		}

		if(ObsCentral){
			transform.position = Vector2.Lerp(transform.position, new Vector2(Izquierda.x, transform.position.y) ,step);
		}
		if(ObsIzq){
			transform.position = Vector2.Lerp(transform.position, new Vector2(Izquierda.x - 2, transform.position.y) ,step);

		}
	}

		
}
