/*
 * Keeps this object at a fixed offset of 0.78 left and 0.38 below the Player, and pulls coins it
 * touches toward the player.
 */
using UnityEngine;

public class Pet2 : MonoBehaviour {

	public GameObject Player;
	public float speed;
	public float step;

	void Awake(){
		Player = GameObject.Find ("Player");
	}
	// Use this for initialization
	void Start () {
		
	}
	// Update is called once per frame
	void Update () {
		
		step = speed * Time.deltaTime;
		transform.position = new Vector2 (Player.transform.position.x - 0.78f, Player.transform.position.y - 0.38f);
	 
	}

	void OnTriggerEnter2D (Collider2D col){
		if(col.gameObject.tag == "Moneda" || col.gameObject.tag == "MonedaEspecial"){
			print ("gggg");
			// The enter trigger fires once per contact, so each coin moves just once, by at most
			// step (speed × deltaTime of the last frame).
			col.gameObject.transform.position = Vector2.MoveTowards(col.gameObject.transform.position, Player.transform.position ,step);
		}
	}
}
