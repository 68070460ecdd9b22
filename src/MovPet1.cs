using UnityEngine;

public class MovPet1 : MonoBehaviour {

	public GameObject Player;

	void Awake(){
		Player = GameObject.Find ("Player");
	}
	
	// Update is called once per frame
	void Update () {
		// Placed each frame 0.78 left of and 0.38 below the player, with no smoothing.
		transform.position = new Vector2 (Player.transform.position.x - 0.78f, Player.transform.position.y - 0.38f);
	}
}
