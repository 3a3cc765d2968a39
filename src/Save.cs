/*
 * Serializable plain record of ints: a firstStart value, a score and six amount counters, one for
 * each difficulty name.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Save
{
    public int firstStart;
    public int score;
    public int amountEasy1;
    public int amountEasy2;
    public int amountMedium1;
    public int amountMedium2;
    public int amountHard;
    public int amountFinal;
}
