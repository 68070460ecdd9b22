/*
 * Public actions that each shift a speed by 0.1. Two adjust the player's Control.speed1 and two
 * adjust the camera's Velocidad.speed.y.
 */
using UnityEngine;

public class Modificadores : MonoBehaviour {

	public GameObject camera;
	public GameObject player;


	void Awake(){

		camera = GameObject.Find ("Main Camera");
		player = GameObject.Find ("Player");

	}
	public void masVeocidaPlayer(){
		player.GetComponent<Control> ().speed1 = player.GetComponent<Control> ().speed1 + 0.1f;
	}
	public void menosVeocidaPlayer(){
		player.GetComponent<Control> ().speed1 = player.GetComponent<Control> ().speed1 - 0.1f;
	}
	public void masVeocidad(){
		// masVeocidad subtracts and menosVeocidad adds, so a more negative speed.y counts as
		// faster here.
		camera.GetComponent<Velocidad> ().speed.y = camera.GetComponent<Velocidad> ().speed.y - 0.1f;
	}
	public void menosVeocidad(){
		camera.GetComponent<Velocidad> ().speed.y = camera.GetComponent<Velocidad> ().speed.y + 0.1f;
	}



}
