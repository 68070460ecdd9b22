/*
 * Tracks the run's distance as this object's y position and deals with the end of a run. Update
 * moves the object at three times Create's vertical speed with the sign flipped, unless the game
 * is paused, and shows the distance on two labels. When the PersonajeHaMuerto notification
 * arrives, the distance updates the record and the running total in SistemaGuardado, both saved,
 * and is reported to the Google Play leaderboard and distance achievements.
 */
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using FishnBirds;





public class metros : MonoBehaviour
{
    public float metro;
    public Text metroText;
    public Text metrosGameOver;
    public GameObject Create;
    public Rigidbody2D rig;
    public GameObject Canvas;

    void Awake()
    {
        Create = GameObject.Find("Create");
        Canvas = GameObject.Find("Canvas");
        rig = GetComponent<Rigidbody2D>();


    }
    // Use this for initialization

    void Start()
    {
        metro = transform.position.y;
        // Registers with NotificationCenter under the name PersonajeHaMuerto, which matches the
        // handler below.
        NotificationCenter.DefaultCenter().AddObserver(this, "PersonajeHaMuerto");

    }

    void PersonajeHaMuerto(Notification notificacion)
    {
        // Only a strictly greater distance sets a new record, and it is saved at once.
        if (metro > SistemaGuardado.sistemaGuardado.RecordMetros)
        {
            SistemaGuardado.sistemaGuardado.RecordMetros = metro;

            SistemaGuardado.sistemaGuardado.Guardar();
        }
        // Every run adds to sumaMetros and saves again, so a record run writes the file twice.
        SistemaGuardado.sistemaGuardado.sumaMetros = SistemaGuardado.sistemaGuardado.sumaMetros + metro;

        SistemaGuardado.sistemaGuardado.Guardar();

        // The cast drops the fraction: 3500.7 is sent as 3500.
        Social.ReportScore((long)metro, GPGSIds.leaderboard_ranking, (bool success) =>
        {
        });
        // Each threshold is strictly greater than: 3500.7 unlocks the 1000 m and hardcore
        // achievements but not the 6000 one.
        if (metro > 1000)
        {

            Social.ReportProgress(GPGSIds.achievement_1000_metres, 100.0f, (bool success) =>
            {
            });
        }
        if (metro > 3000)
        {

            Social.ReportProgress(GPGSIds.achievement_hardcore_gamer, 100.0f, (bool success) =>
            {
            });
        }
        if (metro > 6000)
        {

            Social.ReportProgress(GPGSIds.achievement_really_hardcore_gamer, 100.0f, (bool success) =>
            {
            });
        }
        // Checks the saved coin total, not anything from this run.
        if (SistemaGuardado.sistemaGuardado.monedasTotales > 1500)
        {

            Social.ReportProgress(GPGSIds.achievement_cash_and_more_cash, 100.0f, (bool success) =>
            {
            });
        }
    }
    void Update()
    {

        metro = transform.position.y;
        metroText.text = metro.ToString("f0") + "m";
        metrosGameOver.text = "Total Surfing: " + metro.ToString("f0");
        if (!Canvas.GetComponent<ControlCanvas>().pausa)
        {
            // If Create falls at -2 units per second, this object rises at 6, so the distance
            // grows three times faster than Create moves.
            rig.velocity = new Vector2(0, -1 * Create.GetComponent<Rigidbody2D>().velocity.y * 3);
        }
        else
        {
            rig.velocity = new Vector2(0, 0);
        }


    }
}
