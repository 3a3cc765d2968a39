/*
 * Serializable holder for one question string and a four-slot answer array.
 */
using System;
using UnityEngine;


[System.Serializable]
public class QuestionList 
{
    public string question;
    public string[] answers = new string[4];
}
