/*
 * Moves an obstacle each frame at the camera's Velocidad.speed so it scrolls with the track, and
 * stops it while ControlCanvas reports a pause.
 */
using UnityEngine;

public class Obstaculo : MonoBehaviour {

	public Rigidbody2D rig;
	public GameObject camera;
	public int i;
	public GameObject Canvas;

	void Awake(){
		Canvas = GameObject.Find ("Canvas");
		camera = GameObject.Find ("Main Camera");
	}

	// Use this for initialization
	void Start () {
		rig = GetComponent<Rigidbody2D> ();
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Canvas.GetComponent<ControlCanvas> ().pausa == false) {
			rig.velocity = camera.GetComponent<Velocidad> ().speed;
		} else {
			rig.velocity = new Vector2 (0, 0);
		}
	}
	

}
