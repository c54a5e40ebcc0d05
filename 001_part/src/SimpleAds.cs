/*
 * Initializes Unity Ads when the object starts, then shows an ad whenever ShowUnity is called.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class SimpleAds : MonoBehaviour
{
    string gameId = "YOUR_GAME_ID";

    void Start()
    {
        // Passing false as the second argument disables test mode.
        Advertisement.Initialize(gameId, false);
    }

    public void ShowUnity()
    {
        Advertisement.Show();
    }
}
