// The player's scene: every object and component the game's scripts reference, wired as the game's
// main scene would be, with its values in their plainest form (texts, colours, prices, blank sprites).
// The build is the free game: FullVersion stays false.
using System.Reflection;
using AppodealAds.Unity.Android;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the whole scene by hand. Leaf makes the objects. Build attaches the game's scripts. Wire
/// and Resolve then fill each script's empty public references by field name, taking an existing
/// object of that name or making a new Leaf. The maps below steer that lookup.
/// </summary>
public static class Scene
{
    /// <summary>
    /// Maps a name to its object. Leaf fills it and Resolve reads it. Build clears it so a rebuild
    /// starts from an empty scene.
    /// </summary>
    static readonly Dictionary<string, GameObject> named = new Dictionary<string, GameObject>();

    /// <summary>Fields of different scripts that hold the same object of the scene.</summary>
    static readonly Dictionary<string, string> alias = new Dictionary<string, string>
    {
        ["_Store"] = "Store", ["mainCamera"] = "MainCamera", ["BuyTimerObj"] = "BuyTimer", ["MainPanel"] = "mainPanel",
        ["SetPanel"] = "settingPanel", ["Buttons"] = "btnsMM", ["DiesButtonStore"] = "DiesButton", ["timerLock"] = "miniLock",
        ["name"] = "achivName", ["button_a"] = "waitButtons_0", ["button_b"] = "waitButtons_1", ["button_c"] = "waitButtons_2",
        ["button_d"] = "waitButtons_3", ["text_a"] = "answersText_0", ["text_b"] = "answersText_1", ["text_c"] = "answersText_2",
        ["text_d"] = "answersText_3", ["gameButtons_0"] = "qText", ["gameButtons_1"] = "waitButtons_0",
        ["gameButtons_2"] = "waitButtons_1", ["gameButtons_3"] = "waitButtons_2", ["gameButtons_4"] = "waitButtons_3",
    };

    /// <summary>Sizes of the arrays the scripts index but do not size themselves.</summary>
    static readonly Dictionary<string, int> sizes = new Dictionary<string, int>
    {
        ["answersText"] = 4, ["waitButtons"] = 4, ["imgButtonsSelect"] = 16, ["tipsButton"] = 6, ["audienceText"] = 4,
        ["audienceColum"] = 4, ["texts"] = 17, ["imgButtons"] = 16, ["gameButtons"] = 5,
    };

    /// <summary>Objects hidden as the game starts (an array's entries by the array's name).</summary>
    static readonly HashSet<string> hidden = new HashSet<string>
    {
        "Store", "DiesView", "price", "selector", "offer", "fireproofPanel", "bpSelector", "questionPanel", "successfullPanel",
        "resultsPanel", "resultsButton", "takeMoneyPanel", "dialogPanel", "loaddingPanel", "buyPanel", "infoPanel",
        "successfullTextTap", "callPanel", "rewardedPanel", "rewardedTip", "reward", "addTipPanel", "addTipUsePanel",
        "confetti", "finalEffect", "x2Image", "switchTip", "gamePanel", "visionAudience", "visionTimer", "timerLine",
        "visionManyTreeDef", "visionManyTreeOriginal", "visionManyTreeClassic", "visionManyTreeTimer", "dotsDef",
        "dotsOriginal", "dotsClassic", "dotsTimer", "settingPanel", "rulesPanel", "resetPanel", "exitPanel", "warning",
        "resTxt", "succes", "StatisticPanel", "MiniAchivPanel", "loadingReward", "loadingAddTip", "classicTree", "timerTree",
    };

    /// <summary>
    /// Five result texts each for a won and a lost game. Bands turns each array into EndPanel's
    /// text_1 to text_5 in this order.
    /// </summary>
    static readonly string[] bandWon = { "Неплохое начало!", "Хороший результат!", "Отличная игра!", "Вы были близки к победе!", "Вы стали миллионером!" };
    static readonly string[] bandFail = { "Не повезло, попробуйте ещё раз.", "Жаль, но первые вопросы уже позади.", "Обидно, вы прошли далеко.", "Совсем немного не хватило.", "Главный вопрос оказался не по силам." };
    static readonly string[] achivNames =
    {
        "Первая игра", "10 игр", "50 игр", "1 000 000 за все игры", "10 000 000 за все игры", "50 000 000 за все игры",
        "Победа", "Несгораемая на 11-м вопросе", "Победа с несгораемой на 3-м вопросе", "Проигрыш на лёгком вопросе",
        "Проигрыш на последнем вопросе", "Прочитал правила", "Первый цвет", "5 цветов", "10 цветов",
    };
    /// <summary>
    /// One store colour per entry, so eleven colours (IDs 0 to 10), and the first one costs
    /// nothing.
    /// </summary>
    static readonly int[] prices = { 0, 100000, 200000, 300000, 500000, 750000, 1000000, 1500000, 2000000, 3000000, 5000000 };

    /// <summary>
    /// Forgets what a former run left (the engine, the ad and sound stand-ins), then builds the main
    /// scene, or the sound demo's. Nothing runs until Engine.Load.
    /// </summary>
    public static void Build(string dataPath, string savesPath, bool android, bool demo = false)
    {
        // Each static below outlives a scene. Without these resets, a second Build in the same
        // process would inherit sounds, volumes and ad state from the run before.
        Engine.Reset();
        named.Clear();
        SoundManager.music = null;
        SoundManager.sounds.Clear();
        SoundManager.musicVolume = SoundManager.soundVolume = 1;
        // With no ad types initialised, isLoaded reports nothing as loaded until the game
        // initialises ads again in this run.
        AndroidAppodealClient.initializedTypes = 0;
        Application.platform = android ? RuntimePlatform.Android : RuntimePlatform.WindowsEditor;
        Application.dataPath = dataPath;
        Application.persistentDataPath = savesPath;
        // The demo scene gets only its own object and skips the game's whole wiring.
        if (demo)
        {
            new GameObject("DemoScene").AddComponent<DemoScene>();
            return;
        }

        var camera = Leaf("MainCamera", null);
        var game = camera.AddComponent<GameScript>();
        camera.AddComponent<MyAnimation>();
        camera.AddComponent<Timer>();
        camera.AddComponent<setting>();
        game.version = 1.1f;
        var calls = new[] { "Я думаю, это", "Скорее всего", "Не уверен, но", "Точно знаю:" };
        game.textCalls = new CallTextList { text_0 = Five(calls[0]), text_1 = Five(calls[1]), text_2 = Five(calls[2]), text_3 = Five(calls[3]) };

        var manager = Leaf("GameManager", null);
        manager.AddComponent<GameManager>();
        manager.AddComponent<Statistic>();
        // A copy, so a change the script makes to its names stays out of achivNames and out of the
        // next Build.
        manager.AddComponent<Achivments>().names = (string[])achivNames.Clone();
        manager.AddComponent<backButtonSystem>();

        Leaf("Background", null).AddComponent<Background>().Default = new Color(0.2f, 0.4f, 0.8f);
        Leaf("fireproofPanel", null).AddComponent<fireproof>();
        Leaf("resetPanel", null).AddComponent<Reset>();
        Leaf("BuyTimer", null).AddComponent<BuyTimer>();
        Leaf("DiesStore", null).AddComponent<DiesStore>();
        Leaf("Selector", null);
        var end = Leaf("resultsPanel", null).AddComponent<EndPanel>();
        end.textWons = Bands(bandWon);
        end.textFails = Bands(bandFail);

        var store = Leaf("Store", null);
        var shop = store.AddComponent<Store>();
        shop.NewColor = Color.white;
        shop.DefColor = new Color(0.6f, 0.6f, 0.6f);
        // Colour i has price prices[i] and its own hidden "selector" child. Its colour moves from
        // blue toward red. For example, i = 0 gives (0.2, 0.4, 0.8) and i = 10 gives (0.9, 0.4,
        // 0.1).
        for (int i = 0; i < prices.Length; i++)
        {
            var map = Leaf("colorMaps_" + i, store.transform).AddComponent<colorMap>();
            map.ID = i;
            map.price = prices[i];
            map._thisColor = new Color(0.2f + 0.07f * i, 0.4f, 0.8f - 0.07f * i);
            Leaf("selector", map.transform);
        }
        // One entry for each of the fifteen names in achivNames.
        for (int i = 0; i < 15; i++)
            Leaf("achivments_" + i, manager.transform).AddComponent<AchivmentMap>();
        for (int i = 0; i < 3; i++)
            Leaf("newTexts_" + i, null).AddComponent<NewText>();
        for (int i = 0; i < 3; i++)
            Leaf("Dies_" + i, null).AddComponent<Dies>().DiesID = i;

        // Scripts met once first, so the objects they name exist when the many colours, entries and
        // skins look them up; what is still missing then is their own.
        var scripts = Engine.Objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).Where(s => s.GetType().Namespace == null).ToList();
        // Counts scripts per type, so that types with one instance are wired first. OrderBy is
        // stable, so after them come the three NewText and three Dies scripts, then the eleven
        // colours, then the fifteen achievements. Only scripts in the global namespace are wired,
        // not the UI components Leaf adds.
        var count = scripts.GroupBy(s => s.GetType()).ToDictionary(g => g.Key, g => g.Count());
        foreach (var script in scripts.OrderBy(s => count[s.GetType()]))
            Wire(script, count[script.GetType()] > 1);
        // Play on the mode panel is locked until a safe rung is picked for original mode.
        named["fireproofPanel"].GetComponent<fireproof>().playButton.interactable = false;
        // Wire has already filled audienceText with the audienceText_0 to _3 leaves.
        foreach (var text in game.audienceText)
            text.text = "0%";
    }

    /// <summary>Fills each reference the script leaves empty, by the field's name.</summary>
    static void Wire(MonoBehaviour script, bool many)
    {
        // Only public instance fields are filled. A reference the script already set is kept.
        foreach (var field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            var type = field.FieldType;
            // For an array of references that comes in empty and is listed in sizes, a new array
            // of that size is made. Each null slot i then resolves by the name field_i. For
            // example, waitButtons becomes four entries named waitButtons_0 to _3. An unlisted
            // array keeps its own length, such as fireproof's twelve rungs.
            if (type.IsArray && IsReference(type.GetElementType()))
            {
                var array = (Array)field.GetValue(script);
                if (array.Length == 0 && sizes.TryGetValue(field.Name, out int size))
                    field.SetValue(script, array = Array.CreateInstance(type.GetElementType(), size));
                for (int i = 0; i < array.Length; i++)
                    if (array.GetValue(i) == null)
                        array.SetValue(Resolve(script, field.Name + "_" + i, type.GetElementType(), many), i);
            }
            else if (IsReference(type) && field.GetValue(script) == null)
            {
                field.SetValue(script, Resolve(script, field.Name, type, many));
            }
        }
    }

    /// <summary>
    /// True for GameObject, Transform, components and Sprite. Strings, numbers and plain classes
    /// are left to the script.
    /// </summary>
    static bool IsReference(Type type) => typeof(UnityEngine.Object).IsAssignableFrom(type);

    static object Resolve(MonoBehaviour owner, string field, Type type, bool many)
    {
        // Aliases let different fields share one object. For example, button_a and gameButtons_1
        // both resolve to waitButtons_0, and gameButtons_0 resolves to the question text qText.
        string name = alias.TryGetValue(field, out var other) ? other : field;
        // Each sprite field gets its own blank sprite, named like the object would be but never
        // registered in named.
        if (type == typeof(Sprite))
            return new Sprite { name = many ? owner.name + "." + name : name };
        // A reference to one of the game's own scripts gets the first such component in the scene.
        // LINQ's First throws if none exists yet.
        if (type.Namespace == null)
            return Engine.Objects.Select(o => o.GetComponent(type)).First(c => c != null);
        // The lookup uses the bare name, so shared objects such as Store or MainCamera are found.
        // A missing one is made under the owner. When its type has many instances, the name is
        // prefixed with the owner, so each colour gets its own "colorMaps_3.offer" rather than
        // sharing one.
        if (!named.TryGetValue(name, out var go))
            go = Leaf(many ? owner.name + "." + name : name, owner.transform);
        if (type == typeof(GameObject))
            return go;
        if (type == typeof(Transform))
            return go.transform;
        // A Leaf carries an Image, Text, Button and Animator, so a field of one of those types
        // gets that part of the object.
        return go.GetComponent(type);
    }

    /// <summary>A plain object of the scene: it can show an image and a text, take a tap and play an animation.</summary>
    static GameObject Leaf(string name, Transform parent)
    {
        var go = new GameObject(name);
        go.transform.parent = parent;
        go.AddComponent<Image>();
        go.AddComponent<Text>();
        go.AddComponent<Button>();
        go.AddComponent<Animator>();
        // The kind drops an owner prefix and a trailing index. "colorMaps_3.offer" gives "offer"
        // and "waitButtons_2" gives "waitButtons". A name without a dot is kept whole, because
        // IndexOf returns -1, so one element of an array is hidden by listing the array's name.
        string kind = System.Text.RegularExpressions.Regex.Replace(name.Substring(name.IndexOf('.') + 1), "_\\d+$", "");
        go.SetActive(!hidden.Contains(kind));
        // The first object of a name wins. Of the eleven children named "selector", only the first
        // is registered, and later ones still exist under their colour.
        named.TryAdd(name, go);
        return go;
    }

    static string[] Five(string text) => new[] { text, text, text, text, text };

    /// <summary>
    /// Band i goes to text_(i+1). Each text field holds five copies of the same sentence, and the
    /// same holds for the call texts built with Five.
    /// </summary>
    static TextList Bands(string[] band) => new TextList { text_1 = Five(band[0]), text_2 = Five(band[1]), text_3 = Five(band[2]), text_4 = Five(band[3]), text_5 = Five(band[4]) };
}
