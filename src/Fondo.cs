/*
 * Keeps the scrolling background endless. Start places two copies each of the background tile and
 * of two parallax layers, one below and one above. Each frame, Update adds a new copy on top
 * whenever a layer's Create marker has dropped to its Pivote. Every copy is added to listaINI on
 * the main camera's LogicaRun2, and the marker is put back at the spawn height, so each crossing
 * makes exactly one copy.
 */
using System.Collections.Generic;
using UnityEngine;

public class Fondo : MonoBehaviour {

	/// <summary>
	/// listaParallax1 is read at index 1, so it needs at least two entries; the other two lists are
	/// read at index 0.
	/// </summary>
	public List<GameObject> listaFondos;
	public List<GameObject> listaParallax;
	public List<GameObject> listaParallax1;
	public GameObject Create;
	public GameObject Pivote;
	public GameObject Create2;
	public GameObject Pivote2;
	public GameObject Create3;
	public GameObject Pivote3;
	public GameObject camera;
	public int decision;

	void Awake()
	{
		camera = GameObject.Find ("Main Camera");
		Create = GameObject.Find ("Create1");
		Pivote = GameObject.Find ("Pivote1");
		Create2 = GameObject.Find ("Create2");
		Pivote2 = GameObject.Find ("Pivote2");
		Create3 = GameObject.Find ("Create3");
		Pivote3 = GameObject.Find ("Pivote3");
	}
	void Start () {
		
		// The two copies of each layer are 40.8 units apart for the background (-15.4 to 25.4), 60
		// for the first parallax layer and 59.1 for the second.
		camera.GetComponent<LogicaRun2> ().listaINI.Add(Instantiate (listaFondos[0], new Vector2 (0, -15.4f), Quaternion.identity));
		camera.GetComponent<LogicaRun2> ().listaINI.Add(Instantiate (listaFondos[0], new Vector2 (0, 25.4f), Quaternion.identity));

		camera.GetComponent<LogicaRun2> ().listaINI.Add(Instantiate (listaParallax[0], new Vector2 (0, -25.5f), Quaternion.identity));
		camera.GetComponent<LogicaRun2> ().listaINI.Add(Instantiate (listaParallax[0], new Vector2 (0, 34.5f), Quaternion.identity));

		camera.GetComponent<LogicaRun2> ().listaINI.Add(Instantiate (listaParallax1[1], new Vector2 (0, -24.5f), Quaternion.identity));
		camera.GetComponent<LogicaRun2> ().listaINI.Add(Instantiate (listaParallax1[1], new Vector2 (0, 34.6f), Quaternion.identity));
}
	
	// Update is called once per frame
	void Update () {
		if (Create.transform.position.y <= Pivote.transform.position.y) {    
				camera.GetComponent<LogicaRun2> ().listaINI.Add(Instantiate (listaFondos[0], new Vector2 (0, 25.4f), Quaternion.identity));
				Create.transform.position = new Vector2 (0, 25.4f);
		}
		if (Create2.transform.position.y <= Pivote2.transform.position.y) {     
				camera.GetComponent<LogicaRun2> ().listaINI.Add(Instantiate (listaParallax[0], new Vector2 (0, 34.5f), Quaternion.identity));
				Create2.transform.position = new Vector2 (0, 34.5f);    
		}
		if (Create3.transform.position.y <= Pivote3.transform.position.y) {    
				camera.GetComponent<LogicaRun2> ().listaINI.Add(Instantiate (listaParallax1[1], new Vector2 (0, 34.6f), Quaternion.identity));
				Create3.transform.position = new Vector2 (0, 34.6f);
		}
	}
}
