/*
 * Keeps a visibility flag for each object in PlayerPrefs under "NewText" plus the object's name.
 * Start shows the object unless a stored flag says otherwise, Edit hides it and writes false, and
 * quitting writes the current flag.
 */
using UnityEngine;


public class NewText: MonoBehaviour
{
    public Save _save;
    
    public bool status;

    void Start()
    {
        
        status = true;
        if (PlayerPrefs.HasKey("NewText" + transform.name))
        {
            _save = JsonUtility.FromJson<Save>(PlayerPrefs.GetString("NewText" + transform.name));
            status = _save.status;
        }
        Apply();
    }

    public void Apply()
    {
        gameObject.SetActive(status);       
        
    }

    public void Edit()
    {
        gameObject.SetActive(false);
        status = false;
        SaveGame();
    }




    void OnApplicationQuit()
    {
        SaveGame();
    }
    void OnApplicationPause(bool pause)
    {
        // Only Android pauses write and flush; elsewhere the flag is written by Edit or on quit.
        if (pause && Application.platform == RuntimePlatform.Android)
        {
            SaveGame();
            PlayerPrefs.Save();
        }
    }

    
    public void SaveGame()
    {

        _save.status = status;
        
        
        PlayerPrefs.SetString("NewText" + transform.name, JsonUtility.ToJson(_save));
    }

    [System.Serializable]
    public class Save
    {
        public bool status;
    }
}
