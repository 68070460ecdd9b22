/*
 * Drives a Rigidbody2D along x from mouse input. Holding the button above a height limit sets a
 * velocity toward the side of world x = 0 that the pointer is on. After release, the body is
 * pushed back toward x = 0 at a speed that grows with the time since the last press. A band of
 * ±0.1 around zero counts as centred, and there the velocity is zeroed while nothing is held.
 */
using UnityEngine;

public class ControlAcelerador : MonoBehaviour
{


    public float velocidad;
    public float aceleracionGravedad;
    public float FuerzaGravedad;
    public float time;
    public float time1;
    public Rigidbody2D speed;
    public bool pulsado;
    public float velIni;
    public bool centrado;

    void Awake()
    {
        speed = GetComponent<Rigidbody2D>();
    }
    void Start()
    {
        aceleracionGravedad = -10.8f;
        FuerzaGravedad = aceleracionGravedad;

    }


    void Update()
    {
        print(speed.velocity.x);
        controles();

    }
    public void controles()
    {
        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).x > 0)
        {
            if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2.95f)
            {
                if (Input.GetMouseButton(0))
                {
                    pulsado = true;

                    time1 = Time.fixedTime;
                    time=Time.fixedTime;
                    // aceleracionGravedad is negative, so with velIni = 3 and a 0.02 s frame the
                    // held speed is 3 - 10.8 * 0.02 = 2.784 to the right.
                    speed.velocity = new Vector2(velIni + aceleracionGravedad * Time.deltaTime, 0);




                }
                if (Input.GetMouseButtonUp(0))
                {
                    Debug.Log("funcionarriba");
                    pulsado = false;
                    time1 = Time.fixedTime;
                }
            }
        }
        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).x < 0)
        {
            if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2.95f)
            {
                if (Input.GetMouseButton(0))
                {
                    pulsado = true;
                    time1 = Time.fixedTime;
                   time = Time.fixedTime;
                    speed.velocity = new Vector2(-(velIni + aceleracionGravedad * Time.deltaTime), 0);

                }

                if (Input.GetMouseButtonUp(0))
                {
                    Debug.Log("funcionabajo");
                    pulsado = false;
                    time1 = Time.fixedTime;
                }


            }
        }
        // centrado still holds the previous frame's value here, because it is recomputed only
        // further down.
        if (!pulsado)
        {
            if (transform.position.x < -0.1f && !centrado)
            {
                 // time1 - time is the number of seconds since the last press, because time1 is
                 // refreshed on every unpressed frame. With velIni = 3, 0.5 s elapsed and a 0.02 s
                 // frame, the speed is 3 + 10.8 * 0.5 * 0.02 = 3.108 to the right. Before any
                 // press, time is 0, so the elapsed time counts from the start.
                 speed.velocity = new Vector2(velIni + -aceleracionGravedad*(time1-time)*Time.deltaTime, 0);
            }
        }
        if (!pulsado)
        {
            if (transform.position.x > 0.1f && !centrado)
            {
                // This mirrors the case above: both terms are negative, so the body moves left
                // toward zero, faster the longer it has been since release.
                speed.velocity = new Vector2(-velIni + aceleracionGravedad * (time1 - time) * Time.deltaTime, 0);
            }

        }
       
        if (transform.position.x < 0.1f)
        {
            if (transform.position.x > -0.1f)
            {
                centrado = true;
            }
            else
            {
                centrado = false;
            }
        }
        else
        {
            centrado = false;
        }

        // The body stops once it is inside the band, unless the button is still held.
        if (centrado && !pulsado)
        {
            speed.velocity = new Vector2(0, 0);
        }

        // Keeps time1 current while released, so the elapsed time used above keeps growing.
        if (!pulsado)
        {
            time1 = Time.fixedTime;
        }
    }
}
