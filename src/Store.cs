/*
 * Drives the shop screen: it shows the score from GameScript, a price popup, and a set of
 * colorMaps entries whose selection sets the background color. SetColor hides the selector on the
 * previously chosen entry, records the new id both here and in GameManager.default_Color, then
 * passes that entry's color to Background. SetStartColor marks an entry as purchased and selected.
 * ChangeTab switches between the two views, and Closed returns to the main buttons and resets the
 * back-button status.
 */
using UnityEngine;
using UnityEngine.UI;

public class Store : MonoBehaviour
{ 
    public GameObject GameManager;
    public GameObject MainCamera;
    public Text score;
    public GameObject price;

    public GameObject Background;
    public GameObject Buttons;


    /// <summary>
    /// Indexed by color id, so every id passed to SetColor, SetStartColor or SetInBool must fall
    /// within the array, 0 to 10 at its default size.
    /// </summary>
    public GameObject[] colorMaps = new GameObject[11];
    /// <summary>
    /// Id of the selected color, read from GameManager in Start so that the first SetColor hides
    /// the correct selector.
    /// </summary>
    int defaultID;
    /// <summary>
    /// Id of the entry whose Out is called on the next SetInBool; it starts at 0.
    /// </summary>
    int defaultInBool;

    public Color NewColor;
    public Color DefColor;

    public GameObject ColorsView;
    public GameObject DiesView;

    public Button ColorsButton;
    public Button DiesButton;

    public Text ColorsText;
    public Text DiesText;


    private void OnEnable()
    {
        score.text = string.Format("{0:N0}", MainCamera.GetComponent<GameScript>().GetScore());
        price.SetActive(false);
    }

    void Start()
    {
        defaultID = GameManager.GetComponent<GameManager>().default_Color;
        score.text = string.Format("{0:N0}", MainCamera.GetComponent<GameScript>().GetScore());
    }

    /// <summary>
    /// Turning price off and then on again re-runs its enable callbacks on every purchase; the
    /// amount is shown with a leading minus.
    /// </summary>
    public void SetScore(int value)
    {
        price.SetActive(false);
        price.SetActive(true);
        price.GetComponent<Text>().text = "-" + string.Format("{0:N0}", value);

        score.text = string.Format("{0:N0}", MainCamera.GetComponent<GameScript>().GetScore());
    }

    public void SetColor(int ID)
    {
        // Only a child named "selector" is hidden, and the entry's select flag is cleared with it.
        foreach (Transform t in colorMaps[defaultID].transform)
        {
            if (t.name == "selector")
            {
                t.gameObject.SetActive(false);
                colorMaps[defaultID].GetComponent<colorMap>().select = false;
            }
        }
        defaultID = ID;
        GameManager.GetComponent<GameManager>().default_Color = ID;
        Background.GetComponent<Background>().SetColor(colorMaps[defaultID].GetComponent<colorMap>()._thisColor);
    }

    public void SetStartColor(int ID)
    {
        // Marks the starting color as owned so it can be selected without buying it.
        if (!colorMaps[ID].GetComponent<colorMap>().purchased)
        {
            colorMaps[ID].GetComponent<colorMap>().purchased = true;
        }

        foreach (Transform t in colorMaps[ID].transform)
        {
            if(t.name == "selector")
            {
                t.gameObject.SetActive(true);
                colorMaps[ID].GetComponent<colorMap>().select = true;
            }
        }
        Background.GetComponent<Background>().SetColor(colorMaps[ID].GetComponent<colorMap>()._thisColor);
    }

    public void SetInBool(int ID)
    {
        colorMaps[defaultInBool].GetComponent<colorMap>().Out();
        defaultInBool = ID;
    }

    public void Closed()
    {
        gameObject.SetActive(false);
        Buttons.SetActive(true);
        backButtonSystem.status = "main";
    }

    public void ChangeTab(int value)
    {
        // 0 shows the colors view and any other value shows the other view; the button of the open
        // tab is disabled and its label takes NewColor.
        if(value == 0)
        {
            ColorsView.SetActive(true);
            DiesView.SetActive(false);
            ColorsButton.interactable = false;
            DiesButton.interactable = true;
            ColorsText.color = NewColor;
            DiesText.color = DefColor;
        }
        else
        { 
            ColorsView.SetActive(false);
            DiesView.SetActive(true);
            ColorsButton.interactable = true;
            DiesButton.interactable = false;
            ColorsText.color = DefColor;
            DiesText.color = NewColor;
        }
    }

}
