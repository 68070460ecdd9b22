/*
 * Caches the Image on this object in Awake; Update does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class Opacidad : MonoBehaviour {

	public Image imagen;

	void Awake(){
		imagen = GetComponent<Image> ();
	}

	void Update () {
	
	}
	

}
