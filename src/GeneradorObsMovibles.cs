/*
 * Spawns moving obstacles above the view whenever the Create marker's y is at or below the Pivote
 * marker's, then lifts Create back to y 18 so that no spawn happens again until that condition
 * holds once more. Each spawned instance is added to the listaINI list of the LogicaRun2 component
 * on the main camera. Create and Pivote are found by name in Awake, and Start places Create at y
 * 30. Update is empty, so spawning happens only when generar or generar1 is called.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class GeneradorObsMovibles : MonoBehaviour
{

    public Vector2 Derecha;
    public Vector2 Izquierda;
    public Vector2 Centro;
    public float Y;
    public int i;
    public int decision;
    public int lado;
    public Vector2 pos;
    public int pos1;
    public int pos2;
    public float Xmon;
    public float Ymon;

    public List<GameObject> listaObsMovibles;

    public GameObject Create;
    public GameObject Pivote;

    public GameObject Collider;
    public GameObject Collider1;
    public GameObject DestroyPortales;

    public GameObject camera;

    public List<GameObject> ObsMovibles;


    public int random;


    void Awake()
    {
        Create = GameObject.Find("Create");
        Pivote = GameObject.Find("Pivote");

        Collider = GameObject.Find("Collider");
        Collider1 = GameObject.Find("Collider1");

        camera = GameObject.Find("Main Camera");

        DestroyPortales = GameObject.Find("DestroyPortales");
    }
    // Use this for initialization
    void Start()
    {
        Derecha.x = 2f;
        Izquierda.x = -2f;
        Centro.x = 0f;

        i = 0;

        Create.transform.position = new Vector2(0,30);
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void generar()
    {

        if (Create.transform.position.y <= Pivote.transform.position.y)   // Si la pos del create es menor qué la del pivote.
        {
            Y = 9f;
            // Range on ints excludes the max, so decision is 0 or 1; it picks both the prefab from
            // listaObsMovibles and the side lane the obstacle may use: right for 0, left for 1.
            decision = UnityEngine.Random.Range(0, 2);
            // Elegimos el genero de el objeto [0, 1] Random del 0 al 1.
            switch (decision) // En caso de:
            {
                case 0: // En caso de que el genero sea 0...


                    // Instanciamos en el centro.
                    if (UnityEngine.Random.RandomRange(0, 2) == 0)
                    {
                        pos.x = Centro.x;
                        pos.y = Y;
                        camera.GetComponent<LogicaRun2>().listaINI.Add(Instantiate(listaObsMovibles[decision], pos, Quaternion.identity));

                        // RandomRange(0, 11) yields 0 to 10, so values 7 to 10 pass: 4 chances in
                        // 11 of an extra ObsMovibles[0] in the right lane, half a unit above the
                        // main obstacle.
                        if (UnityEngine.Random.RandomRange(0, 11) > 6)
                        {
                            camera.GetComponent<LogicaRun2>().listaINI.Add(Instantiate(ObsMovibles[0], new Vector2(Derecha.x, Y + 0.5f), Quaternion.identity));
                        }
                    }
                    // Sino instanciamos a la derecha.
                    else
                    {
                        pos.x = Derecha.x;
                        pos.y = Y;
                        camera.GetComponent<LogicaRun2>().listaINI.Add(Instantiate(listaObsMovibles[decision], pos, Quaternion.identity));

                        if (UnityEngine.Random.RandomRange(0, 11) > 6)
                        {
                            camera.GetComponent<LogicaRun2>().listaINI.Add(Instantiate(ObsMovibles[0], new Vector2(Derecha.x, Y + 0.5f), Quaternion.identity));
                        }
                    }
                    break;

                case 1: // Y si decision es igual a 1...


                    if (UnityEngine.Random.RandomRange(0, 2) == 0)
                    {
                        pos.x = Centro.x;
                        pos.y = Y;
                        camera.GetComponent<LogicaRun2>().listaINI.Add(Instantiate(listaObsMovibles[decision], pos, Quaternion.identity));

                        // Only 8 to 10 pass here, 3 chances in 11, fewer than in the matching
                        // centre case of type 0.
                        if (UnityEngine.Random.RandomRange(0, 11) >= 8)
                        {
                            camera.GetComponent<LogicaRun2>().listaINI.Add(Instantiate(ObsMovibles[0], new Vector2(Izquierda.x, Y + 0.5f), Quaternion.identity));
                        }

                    }
                    else
                    {
                        pos.x = Izquierda.x;
                        pos.y = Y;
                        camera.GetComponent<LogicaRun2>().listaINI.Add(Instantiate(listaObsMovibles[decision], pos, Quaternion.identity));

                        // Values 5 to 10 pass, 6 chances in 11; the extra obstacle shares the left
                        // lane with the main one, raised by 0.5.
                        if (UnityEngine.Random.RandomRange(0, 11) > 4)
                        {
                            camera.GetComponent<LogicaRun2>().listaINI.Add(Instantiate(ObsMovibles[0], new Vector2(Izquierda.x, Y + 0.5f), Quaternion.identity));
                        }

                    }
                    break;

            }


            Create.transform.position = new Vector2(0f, 18f);
            i++;

        }



    }

    public void generar1()
    {
        // Spawns one ObsMovibles[0] at a random x between -2.2 and 2.2 at y 18, under the same
        // Create/Pivote gate, but without changing i.
        if (Create.transform.position.y <= Pivote.transform.position.y)
        {
            camera.GetComponent<LogicaRun2>().listaINI.Add(Instantiate(ObsMovibles[0], new Vector2(UnityEngine.Random.Range(-2.2f, 2.2f), 18), Quaternion.identity));
            Create.transform.position = new Vector2(0f, 18f);
        }

    }

}
