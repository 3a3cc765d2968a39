using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The mode panel's ladder in original mode: the player picks the safe rung there, and Play stays
/// locked until one is picked.
/// </summary>
public class fireproof : MonoBehaviour
{
    public GameObject MainCamera;
    public GameObject bpSelector;
    public Button playButton;
    public Button backButton;
    /// <summary>
    /// The rungs to pick from, indexed like the ladder (index 0 is the first question).
    /// </summary>
    public GameObject[] rungs = new GameObject[12];

    /// <summary>
    /// Rung index + 1 is the safe question, the index GameScript reads as fireproofSum.
    /// </summary>
    public void SetFireproof(int index)
    {
        MainCamera.GetComponent<GameScript>().fireproofSum = index;
        bpSelector.transform.position = rungs[index].transform.position;
        bpSelector.SetActive(true);
        PlayButtonOn();
    }

    public void PlayButtonOn()
    {
        playButton.interactable = true;
    }

    public void BackButtonOn()
    {
        backButton.interactable = true;
    }

    public void BackMove()
    {
        GetComponent<Animator>().SetTrigger("out");
    }
}
