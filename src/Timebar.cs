/*
 * Counts timeLimit seconds down, draining the image fill from 1 to 0, then calls the manager's
 * ShowResult once and disables itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timebar : MonoBehaviour
{
    public MinigameManager man;
    public float timeLimit = 10;

    Image img;
    float timer;

    void Awake(){
        img = GetComponent<Image>();
        timer = timeLimit;
    }
    void Update()
    {
        timer -= Time.deltaTime;
        img.fillAmount = Mathf.Lerp(0, 1, timer / timeLimit);
        if (timer <= 0){
            man.ShowResult();
            enabled = false;
        }
    }
}
