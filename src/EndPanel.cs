/*
 * Picks an end-of-game message from how far the player got and whether they won. TextList holds
 * five tiers of strings. SetText reads GameScript's question number and its static mode, maps the
 * number to a tier, and shows a random string from that tier of the win or fail list.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class TextList
{
    /// <summary>
    /// Every tier needs at least five entries, because SetText picks an index from 0 to 4.
    /// </summary>
    public string[] text_1 = new string[5];
    public string[] text_2 = new string[5];
    public string[] text_3 = new string[5];
    public string[] text_4 = new string[5];
    public string[] text_5 = new string[5];
}

public class EndPanel : MonoBehaviour
{
    public Text _Text;
    public GameScript MainCamera;

    public TextList textWons;
    public TextList textFails;

    public void SetText(bool won)
    {
        int number = MainCamera.GetComponent<GameScript>().numberQuestion;
        // Integer Random.Range excludes its upper bound, so rnd is 0 to 4; one pick serves
        // whichever tier is chosen.
        int rnd = Random.Range(0, 5);
        if (won)
        {
            // Mode 1 counts to 12 questions, with tiers 0–2, 3–6, 7–8, 9–11 and exactly 12; e.g.
            // number 8 falls in tier 3.
            if (GameScript.mode == 1)
            {
                if (number < 3)
                {
                    _Text.text = textWons.text_1[rnd];
                }
                else if (number > 2 && number < 7)
                {
                    _Text.text = textWons.text_2[rnd];
                }
                else if (number > 6 && number < 9)
                {
                    _Text.text = textWons.text_3[rnd];
                }
                else if (number > 8 && number < 12)
                {
                    _Text.text = textWons.text_4[rnd];
                }
                else if (number == 12)
                {
                    _Text.text = textWons.text_5[rnd];
                }
            }
            else
            {

                // Other modes count to 15, with tiers 0–5, 6–9, 10–11, 12–14 and exactly 15; e.g.
                // number 10 selects tier 3.
                if (number < 6)
                {
                    _Text.text = textWons.text_1[rnd];
                }
                else if (number > 5 && number < 10)
                {
                    _Text.text = textWons.text_2[rnd];
                }
                else if (number > 9 && number < 12)
                {
                    _Text.text = textWons.text_3[rnd];
                }
                else if (number > 11 && number < 15)
                {
                    _Text.text = textWons.text_4[rnd];
                }
                else if (number == 15)
                {
                    _Text.text = textWons.text_5[rnd];
                }
            }
        }
        else
        {
            // The fail path uses the same boundaries per mode, only reading textFails.
            if (GameScript.mode == 1)
            {
                if (number < 3)
                {
                    _Text.text = textFails.text_1[rnd];
                }
                else if (number > 2 && number < 7)
                {
                    _Text.text = textFails.text_2[rnd];
                }
                else if (number > 6 && number < 9)
                {
                    _Text.text = textFails.text_3[rnd];
                }
                else if (number > 8 && number < 12)
                {
                    _Text.text = textFails.text_4[rnd];
                }
                else if (number == 12)
                {
                    _Text.text = textFails.text_5[rnd];
                }
            }
            else
            {

                if (number < 6)
                {
                    _Text.text = textFails.text_1[rnd];
                }
                else if (number > 5 && number < 10)
                {
                    _Text.text = textFails.text_2[rnd];
                }
                else if (number > 9 && number < 12)
                {
                    _Text.text = textFails.text_3[rnd];
                }
                else if (number > 11 && number < 15)
                {
                    _Text.text = textFails.text_4[rnd];
                }
                else if (number == 15)
                {
                    _Text.text = textFails.text_5[rnd];
                }
            }
        }
    }
}
