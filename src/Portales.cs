/*
 * Spawns track sections as the level scrolls. Awake finds scene objects by name, Start turns off
 * three of their colliders and creates the first two portal prefabs, and Update calls generar
 * every frame. A track is spawned at y = 20 once Create has dropped to Pivote's height, and Create
 * is moved back to y = 20, so the next spawn waits until it drops again.
 */
using System.Collections.Generic;
using UnityEngine;

public class Portales : MonoBehaviour
{
	public GameObject Collider;
	public GameObject Collider1;
	public GameObject DestroyPortales;
	public GameObject Create;
	public GameObject Pivote;
	public GameObject Puntos;
	public int decision;
	public List<GameObject> listaTrack;
	public List<GameObject> listaPortales;

	void Awake()
	{
		Collider = GameObject.Find("Collider");
		Collider1 = GameObject.Find("Collider1");
		DestroyPortales = GameObject.Find("DestroyPortales");
		Create = GameObject.Find("Create");
		Pivote = GameObject.Find("Pivote");
		Puntos = GameObject.Find("Puntos");
	}
	void Start()
	{
		DestroyPortales.GetComponent<Collider2D>().enabled = false;
		Collider.GetComponent<Collider2D>().enabled = false;
		Collider1.GetComponent<Collider2D>().enabled = false;

		Instantiate(listaPortales[0]);
		Instantiate(listaPortales[1]);
	}

	// Update is called once per frame
	void Update()
	{
		generar();
	}



	public void generar()
	{
		if (Create.transform.position.y <= Pivote.transform.position.y)
		{

			// Integer RandomRange leaves out the maximum, so decision runs from 0 to 7 and covers
			// listaTrack[0] through [7].
			decision = Random.RandomRange(0, 8);
			// When the score equals the current LogicaRun2 interval entry, the track at index 7 is
			// used instead of the random pick.
			if (gameObject.GetComponent<LogicaRun2>().intervalos[gameObject.GetComponent<LogicaRun2>().intervalo] == Puntos.GetComponent<Puntos>().puntos)
			{

			
				Instantiate(listaTrack[7], new Vector2(0, 20), Quaternion.identity);
			}
			else
				Instantiate(listaTrack[decision], new Vector2(0, 20), Quaternion.identity);
			Create.transform.position = new Vector2(0, 20);
		}
	}
}
