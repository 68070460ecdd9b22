using UnityEngine;
using System.Collections.Generic;
using System;

public class GeneradorMonedas : MonoBehaviour
{

    public List<GameObject> listaMonedas;

    public int decision;
    public int pos1;
    public int pos2;
    public float Y;
    public float X;
    public int i;

    public GameObject Create;
    public GameObject Pivote;


    void Awake()
    {
        Create = GameObject.Find("Create1");
        Pivote = GameObject.Find("Pivote1");
    }

    // Update is called once per frame
    void Update()
    {
            generarMonedas();


    }


    void generarMonedas()
    {

        if (Create.transform.position.y <= Pivote.transform.position.y)    // Si la posición del creador de monedas supera la del pivote.
        {

            Y = 11f;
            decision = UnityEngine.Random.Range(0, 3);
            switch (decision) // Selecciona el genero de monedas que genera.
            {
                case 2: // Y si es igual a 2, no genera.
                    break;

                case 0: // Sino Pilla las monedas uno a uno de abajo.
                    pos1 = UnityEngine.Random.Range(0, 2);

                    if (pos1 == 0)
                    {
                        X = 1.3f;
                        Instantiate(listaMonedas[decision], new Vector2(X, Y), Quaternion.identity);
                    }
                    else if (pos1 == 1)
                    {
                        X = -1.3f;
                        Instantiate(listaMonedas[decision], new Vector2(X, Y), Quaternion.identity);
                    }


                    break;

                case 1: // Y si es igual a 1 genera 5 monedas del tipo 1
                    pos2 = UnityEngine.Random.Range(0, 3);

                    if (pos2 == 0)
                    {
                        X = 0f;
                        Instantiate(listaMonedas[decision], new Vector2(X, Y), Quaternion.identity);

                    }
                    else if (pos2 == 1)
                    {
                        X = 2.6f;
                        Instantiate(listaMonedas[decision], new Vector2(X, Y), Quaternion.identity);

                    }
                    else if (pos2 == 2)
                    {
                        X = -2.6f;
                        Instantiate(listaMonedas[decision], new Vector2(X, Y), Quaternion.identity);

                    }

                    break;



            }

            Create.transform.position = new Vector2(0, 6);
            i++;
        }

    }
}
