using System.Text.Json;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The player's scene on a temporary copy of Assets/ and a temporary saves folder. Each start is a
/// new run of the game: the scripts' statics are as a new process has them.
/// </summary>
public sealed class Game : IDisposable
{
    public readonly string data, saves;
    public string output;
    Player player;

    public Game(bool android = false, bool full = false, int seed = 1)
    {
        string root = AppContext.BaseDirectory;
        while (!Directory.Exists(Path.Combine(root, "Assets")))
            root = Path.GetDirectoryName(root);
        string temp = Path.Combine(Path.GetTempPath(), "game-" + Guid.NewGuid());
        data = Path.Combine(temp, "Assets");
        saves = Path.Combine(temp, "saves");
        foreach (var file in Directory.GetFiles(Path.Combine(root, "Assets"), "d_*", SearchOption.AllDirectories))
        {
            string copy = Path.Combine(data, Path.GetRelativePath(Path.Combine(root, "Assets"), file));
            Directory.CreateDirectory(Path.GetDirectoryName(copy));
            File.Copy(file, copy);
        }
        UnityEngine.Random.InitState(seed);
        Start(android, full);
    }

    public void Start(bool android = false, bool full = false)
    {
        Achivments.num = 20;
        Achivments.achivbool = new int[15];
        new GameObject("statics").AddComponent<Statistic>().ResetStat();
        player = new Player();
        Scene.Build(data, saves, android);
        Get<GameScript>().FullVersion = full;
        output = player.Load();
    }

    /// <summary>A save of an earlier run, written before the game starts.</summary>
    public void Saved(string key, object value)
    {
        Application.persistentDataPath = saves;
        PlayerPrefs.SetString(key, JsonSerializer.Serialize(value, new JsonSerializerOptions { IncludeFields = true }));
    }

    public string Do(params string[] commands) => output = string.Concat(commands.Select(player.Do));

    public T Get<T>() => Engine.Objects.Select(o => o.GetComponent<T>()).First(c => c != null);

    public GameObject Find(string name) => Engine.Objects.First(o => o.name == name);

    public string Text(string name) => Find(name).GetComponent<Text>().text;

    public bool Shown(string name) => Find(name).activeSelf;

    public GameScript Script => Get<GameScript>();

    public int Score => Script.GetScore();

    /// <summary>The answer slot holding the right answer, as debugText shows it.</summary>
    public int Right => Enumerable.Range(0, 4).First(i => Script.answersText[i].text == Text("debugText"));

    public int Wrong => (Right + 1) % 4;

    /// <summary>From the menu to the first question of a mode; original mode picks rung index safe.</summary>
    public void Play(int mode, int safe = 4)
    {
        Do("GameScript.OnClickPlay");
        if (Shown("dialogPanel"))
            Do("hide dialogPanel", "show btnsMM", "GameScript.OnClickPlay");
        Do("wait 1", "GameScript.ChangeMode " + mode);
        if (mode == 1)
            Do("fireproofPanel/fireproof.SetFireproof " + safe);
        Do("GameScript.StartGame", "wait 6");
    }

    /// <summary>Answers right the questions up to the given one, which is then on screen.</summary>
    public void Reach(int question)
    {
        while (Script.numberQuestion < question)
            Do("GameScript.answersBttns " + Right, "wait 11", "GameScript.waitingForTap successfull", "wait 1");
    }

    /// <summary>Answers the question and waits for the end of the game's count-up.</summary>
    public void Finish(int slot) => Do("GameScript.answersBttns " + slot, "wait 20");

    /// <summary>The remaining size of each pool, as the game saves them.</summary>
    public int Pool(string band)
    {
        Script.SaveGame();
        return JsonDocument.Parse(PlayerPrefs.GetString("SV")).RootElement.GetProperty("amount" + band).GetInt32();
    }

    public void Restart(bool android = false)
    {
        Do("quit");
        Start(android);
    }

    public void Dispose() => Directory.Delete(Path.GetDirectoryName(data), true);
}
