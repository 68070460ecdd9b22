/*
 * Fills a new track section when it starts: two obstacles, then one coin. For each obstacle it
 * picks prefab 0 or 1 from listaObstaculos and a lane at x = -2, 0 or 2, placed at the height of
 * the scene object Obstaculo1 for the first and Obstaculo2 for the second. The coin is always
 * listaMonedas[0] at x = -1.5, at Moneda1's height. The heights come from objects found by name
 * with GameObject.Find, in world space.
 */
using System.Collections.Generic;
using UnityEngine;

public class Track1 : MonoBehaviour {
    public GameObject Obstaculo1;
    public GameObject Obstaculo2;
    public GameObject Moneda1;
    public int decision;
    public int lado;
    public List<GameObject> listaObstaculos;
    public List<GameObject> listaMonedas;

    void Awake()
    {
        Obstaculo1 = GameObject.Find("Obstaculo1");
        Obstaculo2 = GameObject.Find("Obstaculo2");
        Moneda1 = GameObject.Find("Moneda1");
    }
    void Start()
    {
        // Integer RandomRange leaves out the maximum: decision is 0 or 1, and lado is 0, 1 or 2,
        // so each switch always places an obstacle. For example, lado 2 with decision 1 puts
        // listaObstaculos[1] at x = 2.
        decision = Random.RandomRange(0, 2);
        lado= Random.RandomRange(0, 3);
        switch (lado)
        {
            case 0:
                Instantiate(listaObstaculos[decision], new Vector2(-2, Obstaculo1.transform.position.y), Quaternion.identity);
                break;
            case 1:
                Instantiate(listaObstaculos[decision], new Vector2(0, Obstaculo1.transform.position.y), Quaternion.identity);
                break;
            case 2:
                Instantiate(listaObstaculos[decision], new Vector2(2, Obstaculo1.transform.position.y), Quaternion.identity);
                break;
        }
        // Both values are picked again, so the second obstacle's prefab and lane don't depend on
        // the first.
        decision = Random.RandomRange(0, 2);
        lado = Random.RandomRange(0, 3);
        switch (lado)
        {
            case 0:
                Instantiate(listaObstaculos[decision], new Vector2(-2, Obstaculo2.transform.position.y), Quaternion.identity);
                break;
            case 1:
                Instantiate(listaObstaculos[decision], new Vector2(0, Obstaculo2.transform.position.y), Quaternion.identity);
                break;
            case 2:
                Instantiate(listaObstaculos[decision], new Vector2(2, Obstaculo2.transform.position.y), Quaternion.identity);
                break;

        }
        Instantiate(listaMonedas[0], new Vector2(-1.5f, Moneda1.transform.position.y), Quaternion.identity);
	}
}
