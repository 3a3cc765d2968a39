/*
 * Hides its Look object once flagged received when Status runs, and shows it again through
 * Disable.
 */
using UnityEngine;

public class AchivmentMap : MonoBehaviour
{
    public bool received;
    public GameObject Look;
    
    public void Status()
    {
        
        if (received)
        {
            Look.gameObject.SetActive(false);
        }
    }
    public void Disable()
    {
        Look.gameObject.SetActive(true);
    }
 
   
}
