using UnityEngine;

public class DestroyPortales : MonoBehaviour {
	
	/// <summary>
	/// Stay fires every physics step during overlap, so portals already inside the trigger are
	/// still removed.
	/// </summary>
	void OnTriggerStay2D(Collider2D col)
	{ //Si algo colisiona contra algo en concreto, hace algo (destruirlo)
		if (col.gameObject.tag == "Portal")
		{ 
			Destroy(col.gameObject);
		}
	}
}
