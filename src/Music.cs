/*
 * Keeps a single Music object across scene loads; any later duplicate destroys its own GameObject
 * in Start.
 */
using UnityEngine;

public class Music : MonoBehaviour {

	public static Music music;
	public bool musica;

	void Start(){
	
		if(music == null){
			music = this;
			DontDestroyOnLoad (this.gameObject);
		}else if (music != this){
			Destroy (this.gameObject);
		}

	}

	void Update () {
	 

	}

}
