/*
 * Drives the object's horizontal speed from mouse input and wraps it between the screen edges.
 */
using UnityEngine;

public class Gravedad : MonoBehaviour
{
    public float velocidad;
    public float aceleracionGravedad;
    public float aceleracion;
    public float time;
    public float time1;
    public Rigidbody2D speed;
    public bool pulsado;
    public float velIni;

    public GameObject Pet2;


    // Use this for initialization
    void Awake()
    {
        speed = GetComponent<Rigidbody2D>();
        Pet2 = GameObject.Find("Pet2");
    }
    void Start()
    {






    }

    // Update is called once per frame
    void Update()
    {

        // Releasing restarts the clock, so speed is aceleracionGravedad times the seconds since
        // release; with -5 it reaches -10 after two seconds.
        if (Input.GetMouseButtonUp(0))
        {
            time = Time.timeSinceLevelLoad;
            pulsado = false;
        }
        if (pulsado == false)
        {
            time1 = Time.timeSinceLevelLoad;
            speed.velocity = new Vector2(0, 0);
            speed.velocity = new Vector2(aceleracionGravedad * (time1 - time), 0);
        }


        if (Input.GetMouseButtonDown(0))
        {
            time = Time.timeSinceLevelLoad;
            pulsado = true;
            print("pulsado");
        }
        // While held, speed starts at velIni and changes by aceleracionGravedad per second; for
        // example, 8 and -5 give 3 after one second.
        if (pulsado == true)
        {
            time1 = Time.timeSinceLevelLoad;
            speed.velocity = new Vector2(velIni + aceleracionGravedad * (time1 - time), 0);
        }



        // The landing points lie inside the ±2.4 bounds, so the wrap does not trigger again on the
        // next frame.
        if (transform.position.x >= 2.4f)
        {
            transform.position = new Vector2(-2.2f, transform.position.y);
        }
        if (transform.position.x <= -2.4f)
        {
            transform.position = new Vector2(2.2f, transform.position.y);

        }


    }









}
