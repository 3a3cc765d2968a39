using UnityEngine;

/// <summary>
/// Settings, rules, the reset dialog and the exit dialog. Each opening and closing sets the status
/// backButtonSystem reads; rules and the reset dialog open from the settings and go back to them.
/// </summary>
public class setting : MonoBehaviour
{
    public GameObject settingPanel, rulesPanel, resetPanel, exitPanel;

    public void Open()
    {
        settingPanel.SetActive(true);
        backButtonSystem.status = "setting";
    }

    public void Closed()
    {
        settingPanel.SetActive(false);
        backButtonSystem.status = "main";
    }

    public void OpenRules()
    {
        rulesPanel.SetActive(true);
        Achivments.Refrech("rules");
        backButtonSystem.status = "rules";
    }

    public void ClosedRules()
    {
        rulesPanel.SetActive(false);
        backButtonSystem.status = "setting";
    }

    public void ResetDialog()
    {
        resetPanel.SetActive(true);
        resetPanel.GetComponent<Reset>().myStart();
        backButtonSystem.status = "reset";
    }

    public void ResetDialogNo()
    {
        resetPanel.GetComponent<Reset>().myDefault();
        resetPanel.SetActive(false);
        backButtonSystem.status = "setting";
    }

    /// <summary>
    /// After a reset the settings close too, back to the new game's menu.
    /// </summary>
    public void ResetDialogClose()
    {
        ResetDialogNo();
        Closed();
    }

    public void ExitPannel(string value)
    {
        if (value.StartsWith("open"))
        {
            exitPanel.SetActive(true);
            backButtonSystem.status = "exit";
        }
        else if (value.StartsWith("no"))
        {
            exitPanel.SetActive(false);
            backButtonSystem.status = "main";
        }
        else if (value.StartsWith("yes"))
        {
            Application.Quit();
        }
    }
}
