/*
 * Moves this object along a horizontal line between three fixed points. While the pointer or first
 * touch is held above a height limit, it steps toward a right or left point depending on which
 * side of world x = 0 the pointer is on. Otherwise it steps back toward a centre point. The
 * pulsado flag carries the held state from frame to frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Control : MonoBehaviour
{

    public Vector2 Derecha;
    public Vector2 Izquierda;
    public Vector2 Centro;

    public float speed1;
    public float speed2;
    public float step;
    public bool pulsado;
    public GameObject Puntos;
    public Text Vel;
    // Use this for initialization
    void Awake()
    {
        Puntos = GameObject.Find("Puntos");
    }
    void Start()
    {
        // The three targets share y = -2.5 and sit at x = 2, 0 and -2.
        Derecha.x = 2;
        Derecha.y = -2.5f;
        Izquierda.x = -2;
        Izquierda.y = -2.5f;
        Centro.x = 0;
        Centro.y = -2.5f;
    }

    // Update is called once per frame
    void Update()
    {
        Vel.text = speed1.ToString();
        // With speed1 = 5 and a 0.02 s frame, step is 0.1 world units per frame, and MoveTowards
        // never overshoots its target.
        step = speed1 * Time.deltaTime;


        // These checks run before the press checks below, so on the first frame of a press pulsado
        // is still false and the object steps toward Centro before it steps toward the side
        // target. A pointer exactly at x = 0 matches neither half.
        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).x > 0)
        {
            if (!pulsado)
            {
                transform.position = Vector2.MoveTowards(transform.position, Centro, step);
            }
        }
        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).x < 0)
        {
            if (!pulsado)
            {
                transform.position = Vector2.MoveTowards(transform.position, Centro, step);
            }

        }

        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).x > 0)
        {
            // Presses at or below world y = -2.95 are ignored and leave pulsado unchanged.
            if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2.95f)
            {
                if (Input.GetMouseButton(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved))
                {
                    pulsado = true;
                    transform.position = Vector2.MoveTowards(transform.position, Derecha, step);

                }
                if (Input.GetMouseButtonUp(0) || Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)
                {
                    pulsado = false;
                    transform.position = Vector2.MoveTowards(transform.position, Centro, step);
                }
            }

        }
        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).x < 0)
        {
            if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2.95f)
            {
                if (Input.GetMouseButton(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved))
                {
                    pulsado = true;
                    transform.position = Vector2.MoveTowards(transform.position, Izquierda, step);

                }

                // On this half the touch release case checks the Canceled phase, while the right
                // half checks Ended.
                if (Input.GetMouseButtonUp(0) || Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Canceled)
                {
                    pulsado = false;
                    transform.position = Vector2.MoveTowards(transform.position, Centro, step);
                }
            }
        }
    }



}
