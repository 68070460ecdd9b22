/*
 * Moves this body straight along y at speed every frame, and stops it while ControlCanvas on the
 * object named Canvas has pausa set; horizontal velocity is always zero.
 */
using UnityEngine;

public class VelocidadPar : MonoBehaviour
{

    public Rigidbody2D rig;
    public float speed;
    public GameObject Canvas;

    void Awake()
    {
        rig = GetComponent<Rigidbody2D>();

        Canvas = GameObject.Find("Canvas");
    }
    void Update()
    {


        if (!Canvas.GetComponent<ControlCanvas>().pausa)
        {
            rig.velocity = new Vector2(0, speed);

        }
        else
        {
            rig.velocity = new Vector2(0, 0);

        }
    }
}
