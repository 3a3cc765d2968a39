/*
 * Holds the ID of the chosen button skin and keeps it as JSON under the PlayerPrefs key Dies.
 * Start resets it to 0 and loads any saved value. SaveThis lets Dies write at once, and quitting
 * or an Android pause also saves.
 */
using UnityEngine;
public class DiesStore : MonoBehaviour
{
    public Save _save;
    public int DiesDefID = 0;

    [System.Serializable]
    public class Save
    {
        public int DiesDefID = 0;
    }

    void Start()
    {
        DiesDefID = 0;
        if (PlayerPrefs.HasKey("Dies"))
        {
            _save = JsonUtility.FromJson<Save>(PlayerPrefs.GetString("Dies"));

            DiesDefID = _save.DiesDefID;
        }
    }

    public void SaveThis()
    {
        SaveGame();
    }

    void OnApplicationQuit()
    {
        SaveGame();
    }

    void OnApplicationPause(bool pause)
    {
        if (pause && Application.platform == RuntimePlatform.Android) { SaveGame(); PlayerPrefs.Save(); }
    }

    void SaveGame()
    {
        _save.DiesDefID = DiesDefID;
        PlayerPrefs.SetString("Dies", JsonUtility.ToJson(_save));
    }
}
