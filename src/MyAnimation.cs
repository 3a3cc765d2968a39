/*
 * Sequences the quiz UI by firing Animator triggers on the start, main, fireproof and question
 * panels, with coroutines for the timed steps between them. Entering the question panel waits five
 * seconds, starts the music (and a 15-second timer in mode 3), shows the money tree and starts a
 * five-second Timer that then swaps the tree for the logo. A request for the tree or the audience
 * overlay sets breakBool while a Timer runs, so that Timer ends without showing the logo.
 * SetDefaultDots points dotsDef and visionManyTreeDef at the objects for GameScript.mode, and Dot
 * and the tree vision work through those references.
 */
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine;
using System.Collections;
using System;

public class MyAnimation : MonoBehaviour {

	public GameObject startPanel,
					  mainPanel,
					  fireproofPanel,
                      background,
                      questionPanel,
					  question, answers,
					  resultsPanel, resultsButton,
					  backgroundGame,
					  visionPanel,
					  visionManyTreeDef,
					  visionManyTreeOriginal,
					  visionManyTreeClassic,
					  visionManyTreeTimer,
					  visionLogo,
					  visionAudience,
					  tapTree, tapOut,
					  button_a, button_b,
				      button_c, button_d,
				      text_a, text_b,
				      text_c, text_d;

    /// <summary>
    /// Dot loops over indices 0 to 14, so whichever array dotsDef refers to needs at least 15
    /// entries.
    /// </summary>
    public GameObject[] dotsDef = new GameObject[15],
                        dotsOriginal = new GameObject[15],
                        dotsClassic = new GameObject[15],
                        dotsTimer = new GameObject[15];

    /// <summary>
    /// breakBool asks a running Timer to stop early; inTree records whether tapPanel last opened
    /// the tree view, which the logo step reads.
    /// </summary>
    private bool breakBool, inTree;
    public bool successfull, audience;

    /// <summary>
    /// Number of Timer coroutines currently running; Vision sets breakBool only when this is above
    /// zero.
    /// </summary>
    private int timer;

    // Use this for initialization
    void Start () {
        tapTree.SetActive(false);
        tapOut.SetActive(false);
    }
	
	/// <summary>
	/// The two checks are separate ifs, but no string starts with both "out" and "in", so at most
	/// one trigger fires.
	/// </summary>
	public void StartPanel(string range) {
        if (range.StartsWith("out") == true)
        { // анимация ухода панели
            startPanel.GetComponent<Animator>().SetTrigger("out");

            // Deactivation is deferred so the out trigger plays while the panel is still active.
            StartCoroutine(StartPanelWait());
        }
        if (range.StartsWith("in") == true)
        { // анимация входа панели
            startPanel.GetComponent<Animator>().SetTrigger("in");
        }
    }

    IEnumerator StartPanelWait() {
        yield return new WaitForSeconds(2f);
        fireproofPanel.GetComponent<fireproof>().PlayButtonOn();
        fireproofPanel.GetComponent<fireproof>().BackButtonOn();
        startPanel.SetActive(false);
        fireproofPanel.SetActive(false);
    }

    /// <summary>
    /// Modes other than 1, 2 or 3 leave both references as they are; the assignment shares the
    /// mode's array rather than copying it.
    /// </summary>
    public void SetDefaultDots () {
        if (GameScript.mode == 1) {
            dotsDef = dotsOriginal;
            visionManyTreeDef = visionManyTreeOriginal;
        }
        else if (GameScript.mode == 2) {
            dotsDef = dotsClassic;
            visionManyTreeDef = visionManyTreeClassic;
        }
        else if (GameScript.mode == 3) {
            dotsDef = dotsTimer;
            visionManyTreeDef = visionManyTreeTimer;
        }
    }

    public void MainPanel (string range) {
        if (range.StartsWith("out") == true) { // анимация ухода панели
			mainPanel.GetComponent<Animator> ().SetTrigger ("out");
		}
    }

    public void FireproofPanel(string range)
    {
        if (range.StartsWith("in") == true)
        { // анимация входа
            fireproofPanel.GetComponent<Animator>().SetTrigger ("in");
            background.GetComponent<Animator> ().SetTrigger ("getFireproof");
		}
    }

    public void QuestionPanel(string range)
    {
        if (range.StartsWith("in") == true)
        {
            StartCoroutine(QuestionPanelIE("in"));
        }
		else if (range.StartsWith("switchOut") == true) {
			questionPanel.GetComponent<Animator>().SetTrigger ("s_out");
		}
		else if (range.StartsWith("switchIn") == true) {
			questionPanel.GetComponent<Animator>().SetTrigger ("s_in");
		}
    }

    IEnumerator QuestionPanelIE(string range) {
        if (range.StartsWith("in") == true)
        { // анимация входа
            // Vision("moneyTree") runs before the new Timer starts, so it can only break a Timer
            // that was already running.
            yield return new WaitForSeconds(5f);
            backButtonSystem.status = "game";
            questionPanel.SetActive (true);
            SoundManager.PlayMusic("easy_1");
            gameObject.GetComponent<GameScript>().PlayMusicQuestions ();
            if (GameScript.mode == 3) {
                gameObject.GetComponent<Timer>().StartTimer(15);
            }
            tapTree.SetActive(true);
            Vision("moneyTree");
            StartCoroutine(Timer());
        }
    }

    public void questExit () {
        StartCoroutine (questionExit());
    }

    IEnumerator questionExit () {
        text_a.SetActive(false);
        text_b.SetActive(false);
        text_c.SetActive(false);
        text_d.SetActive(false);

        // Button i gets sprite i+12, so buttons 0 to 3 show sprites 12 to 15 while their texts are
        // hidden; imgButtonsSelect needs at least 16 entries.
        for (int i=0; i<4; i++) {
            gameObject.GetComponent <GameScript>().waitButtons[i].image.overrideSprite = gameObject.GetComponent<GameScript>().imgButtonsSelect[i+12];
        }

        questionPanel.SetActive (true);

        // On question 8 the switch tip appears after an extra second, making the reveal take five
        // seconds instead of four.
        if (gameObject.GetComponent<GameScript>().numberQuestion == 8) {
            yield return new WaitForSeconds (1f);
            gameObject.GetComponent<GameScript>().switchTip.SetActive (true);
			SoundManager.PlaySound ("switch_in");
        }

        yield return new WaitForSeconds (1f);
        text_a.SetActive(true);
        gameObject.GetComponent <GameScript>().waitButtons[0].image.overrideSprite = gameObject.GetComponent<GameScript>().imgButtonsSelect[8];
        yield return new WaitForSeconds (1f);
        text_b.SetActive(true);
        gameObject.GetComponent <GameScript>().waitButtons[1].image.overrideSprite = gameObject.GetComponent<GameScript>().imgButtonsSelect[9];
        yield return new WaitForSeconds (1f);
        text_c.SetActive(true);
        gameObject.GetComponent <GameScript>().waitButtons[2].image.overrideSprite = gameObject.GetComponent<GameScript>().imgButtonsSelect[10];
        yield return new WaitForSeconds (1f);
        text_d.SetActive(true);
        gameObject.GetComponent <GameScript>().waitButtons[3].image.overrideSprite = gameObject.GetComponent<GameScript>().imgButtonsSelect[11];
        // Buttons are switched on only after the last answer has been revealed.
        gameObject.GetComponent <GameScript>().ButtonOnOff(1);
    }

    public void Dot (string range) {
        // Only "allOff" is handled; any other string does nothing.
        if (range.StartsWith ("allOff")) {
            for (int i=0; i<15; i++) {
                dotsDef [i].SetActive (false);
            }
        }
    }

    public void tapPanel (string range) {
        if (range.StartsWith ("in") == true) {
            tapTree.SetActive (false);
            backgroundGame.GetComponent<Animator> ().SetTrigger ("inTree");
            questionPanel.GetComponent<Animator> ().SetTrigger ("t_in");
            if (audience == false) {
                Vision("moneyTree");
            }
            // tapTree is hidden now and tapOut is shown 0.5 seconds later by tapTime, so for that
            // half second neither tap target is active.
            StartCoroutine(tapTime(true));
            inTree = true;
        }
        if (range.StartsWith ("out") == true) {
            tapOut.SetActive (false);
            backgroundGame.GetComponent<Animator> ().SetTrigger ("outTree");
            questionPanel.GetComponent<Animator> ().SetTrigger ("t_out");
            if (audience == false) {
                // Leaving the tree starts a Timer, which swaps in the logo after five seconds
                // unless interrupted.
                Vision("startTimer");
            }
            StartCoroutine(tapTime(false));
            inTree = false;
        }
    }

    public void Vision(string range) {
        if (range.StartsWith("on"))
        {
            visionPanel.SetActive(true);
        }
        else if (range.StartsWith("moneyTree"))
        {
            // Example: with a Timer started at 0 s and the tree requested again at 2.5 s,
            // breakBool is set, so that Timer stops after its third step at 3 s and skips the
            // logo.
            if (timer > 0)
            {
                breakBool = true;
            }
            StartCoroutine(VisionIE("tree"));
        }
        else if (range.StartsWith("startTimer"))
        {
            StartCoroutine(Timer());
        }
        else if (range.StartsWith("logo"))
        {
            StartCoroutine(VisionIE("logo"));
        }
        else if (range.StartsWith("audience"))
        {
            if (timer > 0) {
                breakBool = true;
            }
            StartCoroutine(VisionIE("audience"));
        }
    }
	
	/// <summary>
	/// Each branch fires "on", waits 0.5 seconds, changes the overlay, then fires "off", so the
	/// swap happens mid-transition.
	/// </summary>
	IEnumerator VisionIE(string range) {
        if (range.StartsWith("tree"))
        {
            // Skipped when the tree is already shown, so repeated requests don't replay the
            // transition.
            if (!visionManyTreeDef.activeSelf)
            {
                visionPanel.GetComponent<Animator>().SetTrigger("on");
                yield return new WaitForSeconds(0.5f);
                visionManyTreeDef.SetActive(true);
                visionPanel.GetComponent<Animator>().SetTrigger("off");
            }
        }

        else if (range.StartsWith("logo"))
        {
            // While the audience overlay is up this does nothing; otherwise it hides the tree and,
            // when inTree or successfull is set, requests the tree again, which replays the
            // transition because the tree is now inactive.
            if (!audience)
            {
                visionPanel.GetComponent<Animator>().SetTrigger("on");
                yield return new WaitForSeconds(0.5f);
                visionManyTreeDef.SetActive(false);
                visionPanel.GetComponent<Animator>().SetTrigger("off");
                if (inTree == true || successfull == true)
                {
                    Vision("moneyTree");
                }
            }
        }

        else if (range.StartsWith("audience"))
        {
            // audience is set before the wait, so tapPanel and the logo step already treat the
            // overlay as open during the transition.
            if (!visionAudience.activeSelf)
            {
                audience = true;
                visionPanel.GetComponent<Animator>().SetTrigger("on");
                yield return new WaitForSeconds(0.5f);
                visionAudience.SetActive(true);
                visionPanel.GetComponent<Animator>().SetTrigger("off");
            }
            else
            {
                visionPanel.GetComponent<Animator>().SetTrigger("on");
                yield return new WaitForSeconds(0.5f);
                visionAudience.SetActive(false);
                visionPanel.GetComponent<Animator>().SetTrigger("off");
                gameObject.GetComponent<GameScript>().AudienceDefault();
                audience = false;
            }
        }
    }

    /// <summary>
    /// Runs up to five one-second steps and checks breakBool after each, so an interruption takes
    /// effect at the next whole second.
    /// </summary>
    IEnumerator Timer ()
    {
        timer++;
        int step = 0;
        while (step < 5)
        {
            yield return new WaitForSeconds(1f);
            step++;
            if (breakBool == true)
            {
                break;
            }
        }

        // The flag is shared by all running Timers: the first one to end while it is set clears
        // it, and any others still running go on to the logo.
        if (breakBool == false)
        {
            StartCoroutine(VisionIE("logo"));
        }
        else
        {
            breakBool = false;
        }
        timer--;
    }
    /// <summary>
    /// true reveals tapOut and false reveals tapTree, each after half a second.
    /// </summary>
    IEnumerator tapTime (bool tap) {
        yield return new WaitForSeconds(0.5f);
        if (tap == true) {
            tapOut.SetActive(true);
        }
        else {
            tapTree.SetActive(true);
        }
    }
}
