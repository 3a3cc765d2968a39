/*
 * Restores and saves which store colours are bought and which one is the default, as JSON under
 * the PlayerPrefs key Save. Purchases are kept as a string with one character per colorMap in
 * Store, '1' for bought and '0' otherwise. StartGame applies the saved state, or on a first start
 * marks colour 0 as bought and the default as 0, then passes the default colour to Store.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public GameObject _Store, MainCamera;
    public int score;
    public string purchasedColor = "";
    public int default_Color;
    public Save sv;

    [System.Serializable]
    public class Save
    {
        public string purchasedColor;
        public int default_Color;
    }
    

    public void StartGame()
    {
        // Without a saved record no flags change, and default_Color keeps its current value before
        // being applied.
        if (PlayerPrefs.HasKey("Save"))
        {
            if (MainCamera.GetComponent<GameScript>().firstStart == 0)
            {
                purchasedColor = "";
                _Store.GetComponent<Store>().colorMaps[0].GetComponent<colorMap>().purchased = true;
                default_Color = 0;
            }
            else
            {
                sv = JsonUtility.FromJson<Save>(PlayerPrefs.GetString("Save"));
                purchasedColor = sv.purchasedColor;

                // E.g. "101" marks colours 0 and 2 bought and colour 1 not; colours past the
                // string's length keep their current flag.
                for (int i = 0; i < purchasedColor.Length; i++)
                {
                    if (purchasedColor[i] == '1')
                    {
                        _Store.GetComponent<Store>().colorMaps[i].GetComponent<colorMap>().purchased = true;
                    }
                    else
                    {
                        _Store.GetComponent<Store>().colorMaps[i].GetComponent<colorMap>().purchased = false;
                    }
                }
                default_Color = sv.default_Color;

            }
        }

        _Store.GetComponent<Store>().SetStartColor(default_Color);
    }
    void OnApplicationQuit()
    {
        SaveGame();
    }

    void OnApplicationPause(bool pause)
    {
        if (pause && Application.platform == RuntimePlatform.Android) { SaveGame(); PlayerPrefs.Save(); }
    }

    public void SaveGame()
    {
        // The string is rebuilt from scratch on every save, so it has one character per colorMap
        // in array order.
        purchasedColor = "";

        for (int i = 0; i < _Store.GetComponent<Store>().colorMaps.Length; i++)
        {
            if (_Store.GetComponent<Store>().colorMaps[i].GetComponent<colorMap>().purchased)
            {
                purchasedColor += "1";
            }
            else
            {
                purchasedColor += "0";
            }
        }
        sv.default_Color = default_Color;
        sv.purchasedColor = purchasedColor;

        PlayerPrefs.SetString("Save", JsonUtility.ToJson(sv));
    }
}
