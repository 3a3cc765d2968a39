/*
 * Routes the Android back key through a shared static status string that each screen sets when it
 * opens. Update checks for Escape only on Android, and Action calls the matching close, exit or
 * back method on MainCamera, Store or this object's Statistic, depending on the prefix of the
 * status.
 */
using UnityEngine;


public class backButtonSystem : MonoBehaviour
{
    /// <summary>
    /// Start sets this to "main", which overwrites any value set before this component's Start
    /// runs.
    /// </summary>
    public static string status;

    public GameObject MainCamera;

    public GameObject Store;


    void Start()
    {
        status = "main";
    }
    void Update()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                Action(status);
            }
        }
    }


    /// <summary>
    /// Matches by prefix, so "resetOK" must be tested before "reset", which it also starts with; a
    /// status that matches no branch does nothing.
    /// </summary>
    void Action(string status)
    {
        if (status.StartsWith("none"))
        {
        }

        // main menu - exit
        else if (status.StartsWith("main"))
        {
            MainCamera.GetComponent<setting>().ExitPannel("open");
        }

        else if (status.StartsWith("exit"))
        {
            MainCamera.GetComponent<setting>().ExitPannel("no");
        }

        else if (status.StartsWith("fireproof"))
        {
            MainCamera.GetComponent<GameScript>().buttonBack();
        }

        else if (status.StartsWith("setting"))
        {
            MainCamera.GetComponent<setting>().Closed();
        }

        else if (status.StartsWith("resetOK"))
        {
            MainCamera.GetComponent<setting>().ResetDialogClose();
        }

        else if (status.StartsWith("reset"))
        {
            MainCamera.GetComponent<setting>().ResetDialogNo();
        }

        else if (status.StartsWith("shop"))
        {
            Store.GetComponent<Store>().Closed();
        }

        else if (status.StartsWith("rules"))
        {
            MainCamera.GetComponent<setting>().ClosedRules();
        }

        else if (status.StartsWith("achiv"))
        {
            // Requires a Statistic component on this same GameObject.
            gameObject.GetComponent<Statistic>().Close();
        }
    }

    public void SetStore()
    {
        status = "shop";
    }
}
