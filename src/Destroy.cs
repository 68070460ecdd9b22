using UnityEngine;

public class Destroy : MonoBehaviour {
	
	/// <summary>
	/// Obstacles and coins reaching this trigger are removed, so passed objects do not pile up.
	/// </summary>
	void OnTriggerEnter2D(Collider2D col)
	{ //Si algo colisiona contra algo en concreto, hace algo (destruirlo)
		if (col.gameObject.tag == "Obstaculo" || col.gameObject.tag == "Obstaculo1" || col.gameObject.tag == "Moneda")
		{ 
			Destroy(col.gameObject);
		}
	}
}
