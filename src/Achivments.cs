/*
 * Tracks fifteen achievements as 0/1 flags in a static array, shows a timed popup for each new
 * unlock, and keeps the flags in PlayerPrefs. The static Refrech sets the flag matching a keyword
 * prefix and stores its index in the static num. Update hands each new num to Change, which fills
 * the popup and runs a four-second coroutine. Start loads saved flags and marks unlocked slots;
 * quitting, or pausing on Android, writes them back.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Achivments : MonoBehaviour
{


    public GameObject MiniAchivPanel;

    public Image img;
    public Text name;
    /// <summary>
    /// Indexed by achievement number 0 to 14, the same index Refrech writes into num and achivbool.
    /// </summary>
    public Sprite[] images = new Sprite[15];
    public string[] names = new string[15];
    /// <summary>
    /// Last index passed to Change; it starts at 20 like num, so no popup appears until Refrech
    /// sets a real index.
    /// </summary>
    public int temp = 20;
    public GameObject[] achivments = new GameObject[15];
    public Save _save;
    public bool change;
    public string receivedAchiv=string.Empty;

    void Start()
    {
        if (PlayerPrefs.HasKey("Achiv"))
        {
            _save = JsonUtility.FromJson<Save>(PlayerPrefs.GetString("Achiv"));
            receivedAchiv = _save.receivedAchiv;
            // The character '1' means unlocked and any other character means locked; a string
            // shorter than 15 leaves the remaining flags unchanged.
            for (int i = 0; i < receivedAchiv.Length; i++)
            {
                if (receivedAchiv[i]== '1')
                {
                    achivbool[i] = 1;
                }
                else
                    achivbool[i] = 0;
            }
            
        }
        MyUpdate();
    }
    private bool active;
    private bool queue;
    void Update()
    {
        // Because Refrech writes the static num, this per-frame comparison is what turns an unlock
        // into a popup; updating temp limits it to one Change per new value.
        if (num != temp)
        {
            Change(num);
            temp = num;
        }

    }
    public static int num=20;
    public static int[] achivbool=new int[15];
   
    /// <summary>
    /// Tests the prefixes in this order, and the first match picks the index. Only a still-locked
    /// flag is set and published through num. For example, "wonGame" matches "won", sets
    /// achivbool[6] and num to 6, and a second call changes nothing.
    /// </summary>
    public static void Refrech(string value)
    {


        if (value.StartsWith("gamesOne"))
        {
            if (achivbool[0] == 0)
            {
                achivbool[0] = 1;
                num = 0;
            }

        }
        else
        if (value.StartsWith("gamesTwo"))
        {
            if (achivbool[1] == 0)
            {
                achivbool[1] = 1;
                num = 1;
            }
        }
        else
        if (value.StartsWith("gamesTree"))
        {
            if (achivbool[2] == 0)
            {
                achivbool[2] = 1;
                num = 2;
            }
        }
        else
        if (value.StartsWith("summOne"))
        {
            if (achivbool[3] == 0)
            {
                achivbool[3] = 1;
                num = 3;
            }

        }
        else
        if (value.StartsWith("summTwo"))
        {
            if (achivbool[4] == 0)
            {
                achivbool[4] = 1;
                num = 4;
            }
        }
        else
        if (value.StartsWith("summTree"))
        {
            if (achivbool[5] == 0)
            {
                achivbool[5] = 1;
                num = 5;
            }
        }
        else
        if (value.StartsWith("won"))
        {
            if (achivbool[6] == 0)
            {
                achivbool[6] = 1;
                num = 6;
            }
        }
        else
        if (value.StartsWith("fireup"))
        {
            if (achivbool[7] == 0)
            {
                achivbool[7] = 1;
                num = 7;
            }
        }
        else
        if (value.StartsWith("firedown"))
        {
            if (achivbool[8] == 0)
            {
                achivbool[8] = 1;
                num = 8;
            }
        }
        else
        if (value.StartsWith("easylose"))
        {
            if (achivbool[9] == 0)
            {
                achivbool[9] = 1;
                num = 9;
            }
        }
        else
        if (value.StartsWith("noo"))
        {
            if (achivbool[10] == 0)
            {
                achivbool[10] = 1;
                num = 10;
            }
        }
        else
        if (value.StartsWith("rules"))
        {
            if (achivbool[11] == 0)
            {
                achivbool[11] = 1;
                num = 11;
            }
        }
        else
        if (value.StartsWith("colorsOne"))
        {
            if (achivbool[12] == 0)
            {
                achivbool[12] = 1;
                num = 12;
            }
        }
        else
        if (value.StartsWith("colorsTwo"))
        {
            if (achivbool[13] == 0)
            {
                achivbool[13] = 1;
                num = 13;
            }
        }
        else
        if (value.StartsWith("colorsTree"))
        {
            if (achivbool[14] == 0)
            {
                achivbool[14] = 1;
                num = 14;
            }
        }
    }
    /// <summary>
    /// Marks every unlocked slot as received and calls Status so that its Look object is hidden;
    /// locked slots are left as they are.
    /// </summary>
    public void MyUpdate()
    {
        for (int i=0;i< 15; i++)
        {
            if (achivbool[i]==1)
            {
                achivments[i].GetComponent<AchivmentMap>().received = true;
                achivments[i].GetComponent<AchivmentMap>().Status();
            }
        }
    }
    /// <summary>
    /// The parameter hides the static num. While a popup is showing, a request only sets queue, so
    /// several unlocks during one popup produce a single follow-up that shows whatever num holds
    /// when the popup closes.
    /// </summary>
    public void Change(int num)
    {
        
        if (!active)
        {
            img.overrideSprite = images[num];
            name.text = names[num];
            StartCoroutine(StartView());
        }
        else
        { queue = true; }
    }
    IEnumerator StartView()
    {
        active = true;

        MiniAchivPanel.gameObject.SetActive(true);
        yield return new WaitForSeconds(4f);
        MiniAchivPanel.gameObject.SetActive(false);
        if (queue)
        {
            // Cleared before calling Change, because otherwise Change would see active and queue
            // the request again instead of showing it.
            active = false;
            queue = false;
            Change(num);
        }
        else
        {
            active = false;
        }
    }
    /// <summary>
    /// Clears each set flag and calls Disable on its slot, which makes Look visible again;
    /// PlayerPrefs keeps the old flags until the next SaveGame.
    /// </summary>
    public void ResetAchiv()
    {
        for (int i=0;i< achivbool.Length;i++)
        {
            if (achivbool[i] == 1)
            {
                achivbool[i] = 0;
                achivments[i].GetComponent<AchivmentMap>().Disable();
            }
        }
    }
    [System.Serializable]
    public class Save
    {
        
        public string receivedAchiv;
        
    }
    private void OnApplicationQuit()
    {
        SaveGame();
    }

    private void OnApplicationPause(bool pause)
    {
        // Only on Android is a pause treated as a save point, and PlayerPrefs.Save writes the
        // value out immediately.
        if (pause == true)
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                SaveGame();
                PlayerPrefs.Save();
            }

        }
    }
    void SaveGame()
    {
        // Rebuilt on every save so the string holds one digit per entry of achivbool, in index
        // order.
        receivedAchiv = string.Empty;

        for(int i=0;i<achivbool.Length;i++)
        {
            // Appending an int adds its decimal digit, so flags 1, 0, 1 give "101", which Start
            // reads back character by character.
            receivedAchiv += achivbool[i];
        }
        _save.receivedAchiv = receivedAchiv;
        PlayerPrefs.SetString("Achiv", JsonUtility.ToJson(_save));
    }
}
