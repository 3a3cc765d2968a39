/*
 * Counts game and hint events in static ints, loads them at Start from the JSON stored under the
 * PlayerPrefs key "Stat", and writes them back there on quit or on Android pause. Because the
 * counters are static, other code can call Change and ChangeMoney without a reference to this
 * component, and both methods call Achivments.Refrech with achievement ids whenever a counter
 * reaches a threshold. The panel methods switch which UI panels are shown and set
 * backButtonSystem.status, so the Android back key is routed to Close while the statistics screen
 * is open. Refresh copies the counters into the texts array by fixed index.
 */
using UnityEngine;
using UnityEngine.UI;

public class Statistic : MonoBehaviour
{
    public GameObject MainPanel;
    public GameObject SetPanel;

    public GameObject StatisticPanel;

    public GameObject AchivPanel;
    public GameObject StatPanel;

    /// <summary>
    /// Assigned in Awake, so when several instances exist the last one to wake is kept.
    /// </summary>
    public static Statistic _instance;

    /// <summary>
    /// Refresh writes indices 0 through 16, so this array needs at least 17 elements in that order.
    /// </summary>
    public Text[] texts;

    /// <summary>
    /// This is the nested Statistic.Save, not the top-level Save class; SaveGame writes into it, so
    /// it must be non-null even when Start found no stored key.
    /// </summary>
    public Save _save;

    /// <summary>
    /// Static so the static Change and ChangeMoney can update them; Start overwrites them only when
    /// a saved "Stat" entry exists.
    /// </summary>
    private static int games;
    private static int won;
    private static int lose;
    private static int take_m;
    private static int fire_p;
    private static int summ;
    private static int read;
    private static int succes;
    private static int wrong;

    private static int tips_int;

    private static int audience;
    private static int fifty;
    private static int x2;
    private static int _switch;
    private static int colors;

    private static int money;
    private static int change_color;

    /// <summary>
    /// Mirrors the static counters one to one. JsonUtility matches fields by name, so renaming a
    /// field here stops that value loading from existing saves.
    /// </summary>
    [System.Serializable]
    public class Save
    {
        public int games;
        public int won;
        public int lose;
        public int take_m;
        public int fire_p;

        public int summ;
        public int read;
        public int succes;
        public int wrong;

        public int tips_int;

        public int audience;
        public int fifty;
        public int x2;
        public int _switch;
        public int colors;

        public int money;
        public int change_color;
    }

    private void Awake()
    {
        _instance = this;
    }

    private void Start()
    {
        // With no stored key the counters keep their current values, which are zero on a first
        // launch.
        if (PlayerPrefs.HasKey("Stat"))
        {
            _save = JsonUtility.FromJson<Save>(PlayerPrefs.GetString("Stat"));
            games = _save.games;
            won = _save.won;
            lose = _save.lose;
            take_m = _save.take_m;
            fire_p = _save.fire_p;
            summ = _save.summ;
            read = _save.read;
            succes = _save.succes;
            wrong = _save.wrong;
            tips_int = _save.tips_int;
            audience = _save.audience;
            fifty = _save.fifty;
            x2 = _save.x2;
            _switch = _save._switch;
            colors = _save.colors;
            money = _save.money;
            change_color = _save.change_color;
        }
    }
    
    /// <summary>
    /// Always opens on the achievements tab and refreshes the texts before showing them; the status
    /// "achiv" makes the back key call Close.
    /// </summary>
    public void OpenStatisticPanel()
    {
        SetPanel.SetActive(false);
        MainPanel.SetActive(false);
        StatisticPanel.SetActive(true);
        AchivPanel.SetActive(true);
        StatPanel.SetActive(false);
        Refresh();
        backButtonSystem.status = "achiv";
    }

    /// <summary>
    /// Inverts both panels, so it acts as a tab switch only while exactly one of them is active, as
    /// OpenStatisticPanel leaves them.
    /// </summary>
    public void ChangePanel()
    {
        AchivPanel.SetActive(!AchivPanel.activeSelf);
        StatPanel.SetActive(!StatPanel.activeSelf);
    }

    /// <summary>
    /// Leaves AchivPanel, StatPanel and SetPanel as they are; OpenStatisticPanel sets them again on
    /// the next open.
    /// </summary>
    public void Close()
    {
        MainPanel.SetActive(true);
        StatisticPanel.SetActive(false);
        backButtonSystem.status = "main";
    }

    /// <summary>
    /// Picks a counter by prefix match, and the first matching branch wins; an unmatched string
    /// changes nothing. Achievement ids are sent again on every call above a threshold, not only
    /// when it is first crossed: at games = 12, both gamesOne and gamesTwo are refreshed.
    /// </summary>
    public static void Change(string value)
    {
        if(value.StartsWith("games"))
        {
            games++;

            if (games > 0)
            {
                Achivments.Refrech("gamesOne");
            }
            if (games >= 10)
            {
                Achivments.Refrech("gamesTwo");
            }
            if (games >= 50)
            {
                Achivments.Refrech("gamesTree");
            }
        }
        else if(value.StartsWith("won"))
        {
            won++;

            if (won > 0)
            {
                Achivments.Refrech("won");
            }
        }
        else if (value.StartsWith("lose"))
        {
            lose++;
        }
        else if (value.StartsWith("take_m"))
        {
            take_m++;
        }
        else if (value.StartsWith("fire_p"))
        {
            fire_p++;
        }
        else if (value.StartsWith("read"))
        {
            read++;
        }
        else if (value.StartsWith("succes"))
        {
            succes++;
        }
        else if (value.StartsWith("wrong"))
        {
            wrong++;
        }
        else if (value.StartsWith("tips_int"))
        {
            tips_int++;
        }
        else if (value.StartsWith("audience"))
        {
            audience++;
        }
        else if (value.StartsWith("fifty"))
        {
            fifty++;
        }
        else if (value.StartsWith("x2"))
        {
            x2++;
        }
        else if (value.StartsWith("_switch"))
        {
            _switch++;
        }
        else if (value.StartsWith("colors"))
        {
            colors++;

            if (colors >= 0)
            {
                Achivments.Refrech("colorsOne");
            }
            if (colors >= 5)
            {
                Achivments.Refrech("colorsTwo");
            }
            if (colors >= 10)
            {
                Achivments.Refrech("colorsTree");
            }
        }
        else if (value.StartsWith("change_color"))
        {
            change_color++;
        }
    }

    /// <summary>
    /// With sum true the value goes into the lifetime total and is checked against 1,000,000,
    /// 10,000,000 and 50,000,000; for example 900,000 plus 200,000 gives 1,100,000 and sends
    /// summOne. With sum false it only adds to money, with no achievements.
    /// </summary>
    public static void ChangeMoney(int value, bool sum)
    {
        if (sum)
        {
            summ += value;
            if (summ >= 1000000)
            {
                Achivments.Refrech("summOne");
            }
            if (summ >= 10000000)
            {
                Achivments.Refrech("summTwo");
            }
            if (summ >= 50000000)
            {
                Achivments.Refrech("summTree");
            }
        }
        else
        {
            money += value;
        }
    }
    

    private void Refresh()
    {
        texts[0].text = games.ToString();
        texts[1].text = won.ToString();
        texts[2].text = lose.ToString();
        texts[3].text = take_m.ToString();
        texts[4].text = fire_p.ToString();
        // N0 groups thousands by the current culture, for example 1234567 becomes "1,234,567"
        // under en-US.
        texts[5].text = string.Format("{0:N0}", summ);
        texts[6].text = read.ToString();
        texts[7].text = succes.ToString();
        texts[8].text = wrong.ToString();
        texts[9].text = tips_int.ToString();
        texts[10].text = audience.ToString();
        texts[11].text = fifty.ToString();
        texts[12].text = x2.ToString();
        texts[13].text = _switch.ToString();
        texts[14].text = colors.ToString();
        texts[15].text = string.Format("{0:N0}", money);
        texts[16].text = change_color.ToString();
    }

    /// <summary>
    /// Clears the counters in memory only; the stored JSON keeps the old values until the next
    /// SaveGame, and the texts keep them until the next Refresh.
    /// </summary>
    public void ResetStat()
    {
        games = 0;
        won = 0;
        lose = 0;
        take_m = 0;
        fire_p = 0;
        summ = 0;
        read = 0;
        succes = 0;
        wrong = 0;
        tips_int = 0;
        audience = 0;
        fifty = 0;
        x2 = 0;
        _switch = 0;
        colors = 0;
        money = 0;
        change_color = 0;
    }

    /// <summary>
    /// Unity writes PlayerPrefs to disk on a normal quit, so no explicit Save call is made here.
    /// </summary>
    void OnApplicationQuit()
    {
        SaveGame();
    }

    void OnApplicationPause(bool pause)
    {
        // An Android app can be killed while paused without a quit callback, so the data is saved
        // and flushed here.
        if (pause && Application.platform == RuntimePlatform.Android)
        {
            SaveGame();
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// Copies every static counter into _save before serializing, because JsonUtility serializes
    /// only that object's fields; this does not flush PlayerPrefs to disk.
    /// </summary>
    void SaveGame()
    {
        _save.games = games;
        _save.won = won;
        _save.lose = lose;
        _save.take_m = take_m;
        _save.fire_p = fire_p;
        _save.summ = summ;
        _save.read = read;
        _save.succes = succes;
        _save.wrong = wrong;
        _save.tips_int = tips_int;
        _save.audience = audience;
        _save.fifty = fifty;
        _save.x2 = x2;
        _save._switch = _switch;
        _save.colors = colors;
        _save.money = money;
        _save.change_color = change_color;

        PlayerPrefs.SetString("Stat", JsonUtility.ToJson(_save));
    }
}
