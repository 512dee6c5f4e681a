/*
 * Shared minigame flow: Start shows the instructions, hides them after pauseBeforeStartGame and
 * enables the timebar; a subclass's ShowResult calls Result, which reveals the pass or fail image
 * and loads nextScene after pauseBeforeLoadNextScene.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MinigameManager : MonoBehaviour
{
    public float pauseBeforeStartGame = 1, pauseBeforeLoadNextScene = 5;
    public string nextScene = "SampleScene";
    public Image pass, fail, instructionPanel;
    public TextMeshProUGUI instructions;
    public Timebar timebar;
    protected bool endGame, startGame;

    protected void Start()
    {
        StartCoroutine(StartGame());
        pass.enabled = false;
        fail.enabled = false;
    }

    /// <summary>
    /// Timebar calls this when time expires; the base version does nothing, so no result or scene
    /// change happens unless a subclass overrides it.
    /// </summary>
    public virtual void ShowResult()
    {
    }

    protected void Result(bool win)
    {
        endGame = true;
        instructionPanel.enabled = true;
        if (win)
        {
            pass.enabled = true;
            // Each result image's first child is activated too, so both images need at least one
            // child.
            pass.transform.GetChild(0).gameObject.SetActive(true);
        }
        else
        {
            fail.enabled = true;
            fail.transform.GetChild(0).gameObject.SetActive(true);
        }
        StartCoroutine(LoadNextScene());
    }

    protected IEnumerator StartGame()
    {
        instructionPanel.enabled = true;
        instructions.enabled = true;
        yield return new WaitForSeconds(pauseBeforeStartGame);
        startGame = true;
        timebar.enabled = true;
        instructionPanel.enabled = false;
        instructions.enabled = false;
    }

    protected IEnumerator LoadNextScene()
    {
        yield return new WaitForSeconds(pauseBeforeLoadNextScene);
        SceneManager.LoadScene(nextScene);
    }
}
