/*
 * Starts music on wake and offers handlers that switch tracks or play a sound at 0.8 volume
 * through SoundManager.
 */
using UnityEngine;

public class DemoScene : MonoBehaviour
{
    private void Awake()
    {
        SoundManager.PlayMusic("Start");
    }

    public void PlayNewMusic()
    {
       SoundManager.PlayMusic("x2_1");
    }

    public void PlayNewSound()
    {
        SoundManager.PlaySound("50_50").SetVolume(0.8f);
    }
}
