// Stand-in for the audio asset's SoundManager: there is no audio device here, so it keeps what plays
// (the current music by name, the sounds started) for the player to print and the tests to read.
using System;
using System.Collections.Generic;

public static class SoundManager
{
    public class Sound
    {
        public string name;
        public bool pausable;
        public float volume = 1;

        public void SetVolume(float value) => volume = Math.Clamp(value, 0f, 1f);
    }

    public static string music;
    public static readonly List<Sound> sounds = new List<Sound>();
    public static float musicVolume = 1, soundVolume = 1;

    public static void PlayMusic(string name) => music = name;

    public static void StopMusic() => music = null;

    public static Sound PlaySound(string name) => Play(name, true);

    /// <summary>UI sounds are not pausable, so StopAllPausableSounds leaves them.</summary>
    public static Sound PlaySoundUI(string name) => Play(name, false);

    static Sound Play(string name, bool pausable)
    {
        var sound = new Sound { name = name, pausable = pausable };
        sounds.Add(sound);
        return sound;
    }

    public static void StopAllPausableSounds() => sounds.RemoveAll(s => s.pausable);

    public static float GetMusicVolume() => musicVolume;

    public static void SetMusicVolume(float value) => musicVolume = Math.Clamp(value, 0f, 1f);

    public static float GetSoundVolume() => soundVolume;

    public static void SetSoundVolume(float value) => soundVolume = Math.Clamp(value, 0f, 1f);
}
