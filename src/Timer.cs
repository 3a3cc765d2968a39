/*
 * Runs a countdown: StartTimer sets the duration, and Update subtracts frame time while work is
 * true, shows whole seconds and fills three images in proportion. When time reaches zero it calls
 * GameScript.TimerOver on the same GameObject. PauseTimer and StopTimer only change the flag, and
 * SetActive swaps the logo and timer visuals and tells MyAnimation which object to use.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour
{
    public Text timerText;
    public Image timerLineVis;
    public Image timerLineR;
    public Image timerLineL;

    public GameObject visionLogo;
    public GameObject visionTimer;
    public GameObject timerLine;

    private float lineValue;

    private float lineValueVis;

    private float time;
    private float timeDef;
    private float currTime;

    private bool work;


    void Update()
    {
        if (work)
        {
            currTime -= Time.deltaTime;
            time = (int)currTime;

            timerText.text = time.ToString();
            // Equals currTime / timeDef, for example 7.5 of 15 gives 0.5. The visible line uses
            // the truncated seconds instead (7 of 15 is about 0.467), so it steps once per second
            // while the side lines shrink smoothly.
            lineValue = currTime * 100 / timeDef / 100;

            lineValueVis = time * 100 / timeDef / 100;

            timerLineVis.fillAmount = lineValueVis;
            timerLineR.fillAmount = lineValue;
            timerLineL.fillAmount = lineValue;


            // Below 0.8 the green and blue channels are set to the remaining fraction, so at 0.4
            // the color becomes (r, 0.4, 0.4) and moves toward the red channel's value.
            if (lineValue < 0.8f)
            {
                timerLineR.color = new Color(timerLineR.color.r, lineValue, lineValue, timerLineR.color.a);
                timerLineL.color = new Color(timerLineL.color.r, lineValue, lineValue, timerLineL.color.a);
            }

            // work is cleared before TimeOver so the callback runs once per countdown.
            if (currTime <= 0.0f)
            {
                work = false;
                TimeOver();
            }
        }

    }

    public void StartTimer(float sec)
    {
        timeDef = sec;
        currTime = sec;
        time = (int)currTime;
        timerText.text = time.ToString();

        // Resets both side lines to grey at each start, undoing the tint applied during the last
        // countdown.
        timerLineR.GetComponent<Image>().color = new Color(0.62f, 0.62f, 0.62f);
        timerLineL.GetComponent<Image>().color = new Color(0.62f, 0.62f, 0.62f);

        work = true;
    }

    /// <summary>
    /// Passing false also resumes a countdown that has already ended, and the next Update then
    /// calls TimeOver again at once.
    /// </summary>
    public void PauseTimer(bool set)
    {
        work = !set;
    }

    public void StopTimer()
    {
        work = false;
    }

    /// <summary>
    /// Changes only the visuals, using a fixed "15"; currTime and work stay as they were.
    /// </summary>
    public void ResetTimer()
    {

        timerText.text = "15";
        timerLineVis.fillAmount = 1.0f;
        timerLineR.fillAmount = 1.0f;
        timerLineL.fillAmount = 1.0f;
    }

    public void SetActive(bool set)
    {
        if(set == true)
        {
            visionLogo.SetActive(false);
            visionTimer.SetActive(true);
            timerLine.SetActive(true);
            GetComponent<MyAnimation>().visionLogo = visionTimer;
        }
        else
        {
            visionLogo.SetActive(true);
            visionTimer.SetActive(false);
            timerLine.SetActive(false);
            GetComponent<MyAnimation>().visionLogo = visionLogo;
        }
    }


    void TimeOver()
    {
        GetComponent<GameScript>().TimerOver();
    }

}
