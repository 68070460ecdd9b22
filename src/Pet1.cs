/*
 * Turns this object's collider off for two seconds whenever ControlCanvas raises pet1. The first
 * frame that also sees tiempo records the start time and clears tiempo. Once two seconds have
 * passed, the collider returns and pet1 is cleared.
 */
using UnityEngine;

public class Pet1 : MonoBehaviour {

	public float time;
	public Collider2D col;
	public GameObject Canvas;

	void Awake(){
		col = GetComponent<Collider2D> ();
		Canvas = GameObject.Find ("Canvas");
	}

	// Update is called once per frame
	void Update () {

		if (Canvas.GetComponent<ControlCanvas> ().pet1 == true) {
			desactivoCol ();
		}
	}

	public void desactivoCol(){
		col.enabled = false;
		if(Canvas.GetComponent<ControlCanvas>().tiempo == true){
			time = Time.timeSinceLevelLoad;
			Canvas.GetComponent<ControlCanvas> ().tiempo = false;
		}
		if(time + 2 <= Time.timeSinceLevelLoad){
			print ("entro");
			col.enabled = true;
			Canvas.GetComponent<ControlCanvas> ().pet1 = false;
		}
	}
}
