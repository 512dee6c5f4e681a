/*
 * On timeout, hides the meat image, reports the marker's verdict as the result, then hides the
 * marker.
 */
using UnityEngine;
using UnityEngine.UI;

public class MeatGame : MinigameManager
{
    public float passingThreshold = 0.99f;
    public Image progress;
    public Image meat;
    public Marker marker;

    public override void ShowResult()
    {
        meat.gameObject.SetActive(false);
        Result(marker.Result());
        marker.gameObject.SetActive(false);
    }
}
