/*
 * Gates an extra mode behind a score of 5,000,000 and remembers the unlock as JSON under the
 * PlayerPrefs key BuyTimer. Start takes the unlocked state from GameScript's full-version flag or
 * from the saved record, then Apply syncs the two lock objects. BuyButton checks the score, sets
 * the flag, saves and plays the lock's open animation, and OpenMode hides the lock a second later.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class BuyTimer : MonoBehaviour
{
    public GameObject MainCamera, miniLock, Lock;
    public Text score;
    public Save _save;
    public bool buy, first;

    [System.Serializable]
    public class Save
    {
        public bool buy = false;
    }

    void OnEnable()
    {
        // Runs each time the panel is shown, with thousands separators, e.g. 5000000 shown as
        // 5,000,000 under a comma culture.
        score.text = string.Format("{0:N0}", MainCamera.GetComponent<GameScript>().GetScore());
    }

    void Start()
    {
        first = true;
        if (MainCamera.GetComponent<GameScript>().FullVersion)
        {
            buy = true;
        }
        else
        {
            buy = false;
            if (PlayerPrefs.HasKey("BuyTimer"))
            {
                _save = JsonUtility.FromJson<Save>(PlayerPrefs.GetString("BuyTimer"));
                buy = _save.buy;
            }
        }
        Apply();
    }

    public void Apply()
    {
        miniLock.SetActive(!buy);
        Lock.SetActive(!buy);
        // first is set only in Start, so the object switches itself off just once after the
        // initial sync; later calls only toggle the locks.
        if (first)
        {
            first = false;
            gameObject.SetActive(false);
        }        
    }

    public void BuyButton()
    {
        if (!buy)
        {
            if (MainCamera.GetComponent<GameScript>().GetScore() >= 5000000)
            {
                buy = true;
                // Only miniLock is hidden here; Lock stays active so its Open animation can play
                // before OpenMode hides it.
                miniLock.SetActive(!buy);
                SaveGame();
                Lock.GetComponent<Animator>().SetTrigger("Open");
                StartCoroutine(OpenMode());
            }
            else
            {
                Lock.GetComponent<Animator>().SetTrigger("noM");
            }
        }
    }

    private IEnumerator OpenMode()
    {
        yield return new WaitForSeconds(1f);
        Lock.SetActive(!buy);
    }

    void OnApplicationQuit()
    {
        SaveGame();
    }

    void OnApplicationPause(bool pause)
    {
        // On Android pause, the record is written and also flushed to disk with PlayerPrefs.Save.
        if (pause && Application.platform == RuntimePlatform.Android) { SaveGame(); PlayerPrefs.Save(); }
    }

    void SaveGame()
    {
        _save.buy = buy;
        PlayerPrefs.SetString("BuyTimer", JsonUtility.ToJson(_save));
    }
}
