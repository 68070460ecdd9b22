using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAdsButton : MonoBehaviour
{
    /// <summary>
    /// Draws a 150 by 50 button that reads "Show Ad" when Advertisement.IsReady is true and
    /// "Waiting..." when it isn't; a click calls Show either way.
    /// </summary>
    private void OnGUI()
    {
        var rect = new Rect(10, 10, 150, 50);
        var text = Advertisement.IsReady() ? "Show Ad" : "Waiting...";
        if (GUI.Button(rect, text))
        {
            Advertisement.Show();
        }
    }
}
