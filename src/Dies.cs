/*
 * One selectable button skin. When chosen, it puts its sprites onto the game buttons and into
 * GameScript's selection sprites, stores its ID as the default in DiesStore and moves the selector
 * above itself. At start it waits half a second, then applies itself if its ID matches the saved
 * default.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Dies : MonoBehaviour
{
    public int DiesID;
    public Sprite[] imgButtons;
    public Sprite imgQuestion;
    public GameObject[] gameButtons;
    public GameObject MainCamera, DiesStore;
    public Transform Selector;

    void Start()
    {
        StartCoroutine(ApplyDef());

    }

    public void Replacement()
    {
        gameButtons[0].GetComponent<Image>().overrideSprite = imgQuestion;
        for (int i = 1; i < 5; i++)
        {
            // Buttons 1 to 4 take sprites 8 to 11, e.g. i = 1 uses imgButtons[8]; button 0 shows
            // the question image.
            gameButtons[i].GetComponent<Image>().overrideSprite = imgButtons[7 + i];

        }

        for (int i = 0; i < 16; i++)
        {
            MainCamera.GetComponent<GameScript>().imgButtonsSelect[i] = imgButtons[i];

        }

        DiesStore.GetComponent<DiesStore>().DiesDefID = DiesID;
        DiesStore.GetComponent<DiesStore>().SaveThis();
        Selector.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y + 30, transform.localPosition.z);
    }

    private IEnumerator ApplyDef()
    {
        // The delay gives DiesStore's Start time to load the saved ID before the comparison.
        yield return new WaitForSeconds(0.5F);
        if (DiesStore.GetComponent<DiesStore>().DiesDefID == DiesID)
        {
            Replacement();
        }

    }

}
