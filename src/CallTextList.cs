/// <summary>
/// Serializable container for four string arrays of five slots each, all initially null.
/// </summary>
[System.Serializable]
public class CallTextList
{
    public string[] text_0 = new string[5];
    public string[] text_1 = new string[5];
    public string[] text_2 = new string[5];
    public string[] text_3 = new string[5];
}
