/*
 * Serializable wrapper holding one float version value.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Version
{
    public float version;
}
