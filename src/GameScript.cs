/*
 * Runs a quiz game with a money ladder from one MonoBehaviour. Mode 1 has 12 questions and a safe
 * rung the player picks (fireproofSum); modes 2 and 3 have 15 questions with safe rungs at 5 and
 * 10, and mode 3 adds a Timer. Start reads the saved version and save data from PlayerPrefs, sets
 * up ads when FullVersion is off, and fills six difficulty pools from question files. Each round
 * runs questionGenerate, questionConstr, answersBttns and waitAnswer, then goes either through
 * waitingForTap and RemoveQuestions to the next question or through End and Result to the payout.
 * The correct answer is always answers[0] of the current question and is found on screen by
 * comparing answer texts, so the tips (fifty, x2, audience, switch, call, freeze) share that
 * lookup and a set of per-question flags. On quit or pause the remaining pool contents are written
 * back to files and their counts saved, so asked questions do not come back in later sessions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using System.Linq;
using System.IO;
using System.Text;

/// <summary>
/// Holds the whole game state; it fetches sibling components such as MyAnimation and Timer with
/// GetComponent each time it needs them, so those components must sit on the same GameObject.
/// </summary>
public class GameScript : MonoBehaviour
{
    /// <summary>
    /// When true, ads are not initialized or shown, the buy button is hidden and the once-per-game
    /// random tip (addTipInGameFull) is offered instead of the rewarded video.
    /// </summary>
    public bool FullVersion;
    public GameObject buttonBuy;
    public GameObject addTipRules;

    /// <summary>
    /// Two rules images: Start shows index 0 in the full version and index 1 in the ad-supported
    /// one.
    /// </summary>
    public Sprite[] addImg = new Sprite[2];

    public GameObject addTipInGameFull;
    public Text addTipText;

    public GameObject addTipUsePanel;
    public GameObject dialogAddTip;
    public GameObject loadingAddTip;
    public Image addTipImageRand;
    public GameObject GameManager;
    public int questionAmount;
    /// <summary>
    /// Current rung, counted from 1. The wonSum arrays are indexed with it directly for the amount
    /// reached by answering it (question 3 in mode 1 gives wonSumOriginal[3] = 5,000), while ladder
    /// labels and dots use numberQuestion - 1.
    /// </summary>
    public int numberQuestion;
    /// <summary>
    /// 0 until the first Play press. While it is 0, OnClickPlay shows an intro dialog instead of
    /// starting, and Start loads the default question files rather than saved ones.
    /// </summary>
    public int firstStart;
    /// <summary>
    /// Parsed question arrays, one per difficulty pool. Each read method sizes one to the expected
    /// count, fills it from a file and then copies it into the matching qList, which is what the
    /// game actually draws from.
    /// </summary>
    public QuestionList[] questionsEasy_1;
    public QuestionList[] questionsEasy_2;
    public QuestionList[] questionsMedium_1;
    public QuestionList[] questionsMedium_2;
    public QuestionList[] questionsHard;
    public QuestionList[] questionsFinal;
    /// <summary>
    /// The four on-screen answer slots A to D, parallel to waitButtons and the audience columns;
    /// the slot order is the shuffled order, not the order in the file.
    /// </summary>
    public Text[] answersText;
    public Text qText;
    public Text successText;
    public Text manyText;
    /// <summary>
    /// Money ladder for mode 1: index 0 is nothing won and index n is the amount held after
    /// answering question n, up to index 12 for the final question.
    /// </summary>
    int[] wonSumOriginal = { 0, 1000, 2000, 5000, 10000, 25000, 50000, 100000, 200000, 400000, 800000, 1500000, 3000000 };
    /// <summary>
    /// Money ladder for modes 2 and 3 with 15 rungs; index 5 (5,000) and index 10 (100,000) are the
    /// fixed safe amounts End pays on a loss.
    /// </summary>
    int[] wonSumClassicTimer = { 0, 500, 1000, 2000, 3000, 5000, 10000, 15000, 25000, 50000, 100000, 200000, 400000, 800000, 1500000, 3000000 };
    /// <summary>
    /// Persisted as JSON under the PlayerPrefs key SV: the first-start flag, the total score and
    /// how many questions remain in each pool.
    /// </summary>
    private Save sv = new Save();
    /// <summary>
    /// Remaining questions per pool. questionConstr draws from them, RemoveQuestions deletes the
    /// drawn item, an empty list is refilled from its default file, and Write saves what is left on
    /// quit or pause.
    /// </summary>
    List<object> qListEasy_1;
    List<object> qListEasy_2;
    List<object> qListMedium_1;
    List<object> qListMedium_2;
    List<object> qListHard;
    List<object> qListFinal;
    /// <summary>
    /// Question on screen. Its answers[0] is always the correct answer, and every check in this
    /// class compares slot text with that string, so two identical answer texts would make the
    /// lookup pick the first matching slot.
    /// </summary>
    QuestionList crntQ;
    /// <summary>
    /// Index of crntQ inside its pool list. RemoveQuestions deletes exactly that index, so the pool
    /// must not change between drawing and removing.
    /// </summary>
    int randQ;
    public bool videoisload;
    public bool banerisload;
    public GameObject gamePanel;
    public GameObject startPanel;
    public GameObject questionPanel;
    public GameObject successfullPanel;
    public GameObject resultsPanel;
    public GameObject fireproofPanel;
    public GameObject takeMoneyPanel;
    public GameObject dialogPanel;
    public GameObject btnsMM;
    public GameObject loaddingPanel;

    public GameObject buyPanel;
    public GameObject infoPanel;
    public GameObject successfullTextTap;

    public Button[] waitButtons;
    /// <summary>
    /// Answer button sprites in blocks of four per slot i: index i is the chosen look, i + 4 the
    /// flash frame alternated with i, i + 8 the normal look restored after a question, and i + 12
    /// the look of an answer removed by 50/50 or x2.
    /// </summary>
    public Sprite[] imgButtonsSelect;
    /// <summary>
    /// Walk-away button; it is dimmed together with the tips while x2 is pending or buttons are
    /// off.
    /// </summary>
    public Button takeMoneyButton;
    /// <summary>
    /// Tip buttons by index: 0 fifty, 1 switch, 2 audience, 3 x2, 4 call, 5 freeze. StartGame shows
    /// only one of indices 3 to 5, depending on mode.
    /// </summary>
    public Button[] tipsButton;

    /// <summary>
    /// True while 50/50 is in effect on the current question. It is cleared after the answer, at
    /// End or by switch, and each time FiftyTip(0) then runs with it false to unhide the slots.
    /// </summary>
    private bool fiftyTips = false;

    /// <summary>
    /// Set when the last question is answered correctly; End then pays the full 3,000,000 instead
    /// of a safe amount.
    /// </summary>
    public bool won = false;

    public Sprite[] tipImages = new Sprite[4];
    public GameObject x2Image;
    /// <summary>
    /// x2 was used on this question: the other tips stay dimmed until the answer is resolved, when
    /// waitAnswer or End restores them.
    /// </summary>
    private bool x2Help = false;
    /// <summary>
    /// While true, answersBttns judges the next answer under x2 rules.
    /// </summary>
    private bool x2Tips = false;
    /// <summary>
    /// True while the one spare wrong guess under x2 is unspent. Whenever it is false, waitAnswer
    /// and End restore the slot at x2Index to its normal look.
    /// </summary>
    private bool x2TipTry = false;
    private int x2Index; //отвечающая кнопка - x2
    /// <summary>
    /// Set by FiftyTipHelp once two answers are hidden; audience and call then work with only the
    /// correct slot and slot FiftyAudience.
    /// </summary>
    private bool FiftyTipBool = false;
    /// <summary>
    /// Slot of the wrong answer that 50/50 leaves visible, derived in FiftyTip from the slot sum 0
    /// + 1 + 2 + 3 = 6.
    /// </summary>
    private int FiftyAudience;
    /// <summary>
    /// True during a switch, so RemoveQuestions drops the current question without advancing
    /// numberQuestion, and questionGenerate keeps a freeze active for the replacement.
    /// </summary>
    private bool switchBool = false;
    public GameObject switchTip;
    public Text[] audienceText;
    public Image[] audienceColum;
    /// <summary>
    /// Music volume before a fade-out and the target of the fade back in; 0 means music was muted
    /// and the fade-in is skipped.
    /// </summary>
    private float volumeTemp;
    /// <summary>
    /// Sound-effect volume that smoothVolumeSound restores after fading effects out.
    /// </summary>
    private float volumeSoundTemp;
    /// <summary>
    /// Amount paid for the finished game, set in End and counted into score by resultAnim.
    /// </summary>
    private int wonSumEnd;
    /// <summary>
    /// Set when the player walks away; End then pays the rung of the last answered question instead
    /// of the safe amount, and clears it again.
    /// </summary>
    private bool takeMoneyBool;
    /// <summary>
    /// Total money over all games, saved in sv.score.
    /// </summary>
    private int score = 0;
    /// <summary>
    /// Target score for the counting animation in resultAnim.
    /// </summary>
    private int scoreTemp = 0;
    public Text scoreText;
    /// <summary>
    /// Mode 1 safe rung as a 0-based label index: reaching question fireproofSum + 1 secures
    /// wonSumOriginal[fireproofSum + 1] for a later loss.
    /// </summary>
    public int fireproofSum;
    /// <summary>
    /// Ladder labels of the current mode, reassigned in StartGame; index n - 1 belongs to question
    /// n.
    /// </summary>
    GameObject[] selectManyListDef = new GameObject[15];
    public GameObject[] selectManyListOriginal = new GameObject[15];
    public GameObject[] selectManyListClassic = new GameObject[15];
    public GameObject[] selectManyListTimer = new GameObject[15];
    /// <summary>
    /// Label colour read from the first ladder label before StartGame blackens it; passed labels
    /// are put back to this colour.
    /// </summary>
    private Color tempColorList;
    public Text debugText;
    public GameObject Background;
    public GameObject _Store;
    public GameObject confetti;
    public GameObject finalEffect;
    public GameObject rewardedTip;
    public GameObject addTip;
    public Image rewardedTipImage;
    public Text rewardetNameTip;
    public GameObject rewardedPanel;
    public GameObject addTipPanel;
    public GameObject reward;
    public GameObject dialogReward;
    public GameObject loadingReward;
    public Image rewardTipImage;
    public Text rewardNameTip;
    /// <summary>
    /// Tip offered by the rewarded video or the full-version random tip: 0 none, 1 switch, 2 x2, 3
    /// audience, 4 fifty, and 10 once a reward tip was used this game, which stops questionConstr
    /// offering the video again.
    /// </summary>
    private int numberTip = 0;
    /// <summary>
    /// Set when a tip comes from the reward or random-tip path. Tips consumes it and leaves the
    /// regular button of that tip enabled, so the regular tip can still be used later.
    /// </summary>
    private bool useRewardTip = false;
    public Image addTipImage;
    public Text addNameTip;
    /// <summary>
    /// this50x50, thisAudience and this2x mark tips used on the current question. questionConstr
    /// restores their dimmed buttons on the next question, and the random-tip pickers leave out
    /// fifty and audience while these are set.
    /// </summary>
    private bool this50x50 = false;
    private bool thisAudience = false;
    private bool this2x = false;
    /// <summary>
    /// Game mode shared as a static: 1, 2 or 3, matching originalTree, classicTree and timerTree in
    /// ChangeMode; only mode 3 runs the Timer. Start resets it to 1 on every launch.
    /// </summary>
    public static int mode;

    public GameObject modeSelector;
    public GameObject originalTree;
    public GameObject classicTree;
    public GameObject timerTree;
    public GameObject timerLock;
    /// <summary>
    /// Freeze used on this question: later timer restarts on it (after audience, switch or a reward
    /// fifty) are skipped. questionGenerate clears it on the next question unless a switch is
    /// running.
    /// </summary>
    private bool timerFreezeTip;

    public GameObject callPanel;
    public Text callText;
    public Text callTricks;
    /// <summary>
    /// Call dialogue lines; text_0 and text_3 are indexed with a random 0 to 4, so each needs at
    /// least five entries.
    /// </summary>
    public CallTextList textCalls;
    public GameObject[] newTexts = new GameObject[3];

    public GameObject manyTreeOriginal;
    public GameObject manyTreeClassic;
    public GameObject manyTreeTimer;

    /// <summary>
    /// Ladder marker of the current mode, which Update slides to the current rung.
    /// </summary>
    private GameObject treeSelectorDef;
    public GameObject treeSelectorOriginal;
    public GameObject treeSelectorClassic;
    public GameObject treeSelectorTimer;

    /// <summary>
    /// While true, Update moves treeSelectorDef each frame; it clears itself once the marker is
    /// within 0.01 of the target on y.
    /// </summary>
    private bool treeSelBool = false;
    /// <summary>
    /// True while the success panel waits for a tap. waitingForTap acts only while it is set and
    /// clears it, so a second tap on the same panel does nothing.
    /// </summary>
    private bool waitTapB = false;

    public GameObject BuyTimerObj;
    public GameObject DiesButtonStore;
    /// <summary>
    /// Build version compared with the saved one in Start; any difference forces the default
    /// question files to be loaded again.
    /// </summary>
    public float version;
    public Text versionText;
    public Version verSave;
    public bool needRefreshQuestion = false;

    const string gameOverAD = "YOUR_ADMOB_AD_UNIT_ID";
    /// <summary>
    /// Music volume saved when the walk-away panel opens, restored when it closes or the player
    /// walks away.
    /// </summary>
    private float volume;

    void Start()
    {
        // A saved version differing from this build, or no saved version at all, marks the
        // question pools for reloading from defaults and stores the new version.
        if (PlayerPrefs.HasKey("Version"))
        {
            verSave = JsonUtility.FromJson<Version>(PlayerPrefs.GetString("Version"));
            if (version != verSave.version)
            {
                needRefreshQuestion = true;
                verSave.version = version;
                PlayerPrefs.SetString("Version", JsonUtility.ToJson(verSave));
            }
        }
        else
        {
            needRefreshQuestion = true;
            verSave.version = version;
            PlayerPrefs.SetString("Version", JsonUtility.ToJson(verSave));
        }
        // Shows the build version on screen.
        versionText.text = version.ToString();
        // Full version: swap the rules image and text to the free random tip and hide the buy
        // button. Otherwise set up Appodeal interstitials and rewarded video, plus Unity Ads,
        // which ShowVideo calls directly.
        if (FullVersion)
        {
            addTipRules.GetComponent<Image>().sprite = addImg[0];
            addTipText.text = "Также один раз за игру можно получить одну случайную подсказку. Но хорошо подумайте перед её использованием, так как Вам может попасться любая из четырех подсказок.";
            buttonBuy.SetActive(false);
            addTipInGameFull.SetActive(true);
            DiesButtonStore.SetActive(true);
        }
        else
        {
            // The unity_ads network is switched off inside Appodeal; rewarded videos go through
            // the Unity Ads Advertisement API initialized below instead.
            Appodeal.disableNetwork("unity_ads");
            string appKey = "YOUR_APPODEAL_APP_KEY";

            Appodeal.disableLocationPermissionCheck();
            Appodeal.initialize(appKey, Appodeal.INTERSTITIAL | Appodeal.REWARDED_VIDEO);
            if (Advertisement.isSupported)
            {
                Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
            }
            addTipRules.GetComponent<Image>().sprite = addImg[1];
            addTipText.text = "Также один раз за игру, за просмотр видеоролика, игроку предоставляется вознаграждение в виде одной случайным образом выбранной подсказки.";
            buttonBuy.SetActive(true);
            addTipInGameFull.SetActive(false);
            DiesButtonStore.SetActive(false);
        }

        // Restores score and firstStart; without a save both keep their field values and sv stays
        // new.
        if (PlayerPrefs.HasKey("SV"))
        {
            sv = JsonUtility.FromJson<Save>(PlayerPrefs.GetString("SV"));
            score = sv.score;
            firstStart = sv.firstStart;
        }
        //Чтение вопросов
        Screen.sleepTimeout = 0;
        // Fresh installs and new versions read all six default files (ReadDefault(6)); otherwise
        // each pool is read from its saved file, sized by the count SaveGame stored. On Android
        // the default path loads through coroutines, so those pools fill after Start returns.
        if (firstStart == 0 || needRefreshQuestion == true)
        {
            ReadDefault(6);
            // The store colour is reset together with the question pools.
            _Store.GetComponent<Store>().SetStartColor(0);
            needRefreshQuestion = false;
        }
        else
        {
            Read("easy1", sv.amountEasy1);
            Read("easy2", sv.amountEasy2);
            Read("medium1", sv.amountMedium1);
            Read("medium2", sv.amountMedium2);
            Read("hard", sv.amountHard);
            Read("final", sv.amountFinal);
        }
        SoundManager.PlayMusic("main");
        // Every launch starts in mode 1 whatever was chosen in an earlier session.
        mode = 1;
        GameManager.GetComponent<GameManager>().StartGame();
    }

    void Update()
    {
        // Lerps with factor 5 × deltaTime, closing about 8% of the remaining gap per frame at 60
        // fps, so the marker eases in and never lands exactly; the checks on either side stop it
        // within 0.01 on y.
        if (treeSelBool == true)
        {
            treeSelectorDef.transform.position = Vector3.Lerp(treeSelectorDef.transform.position, selectManyListDef[numberQuestion - 1].transform.position, 5f * Time.deltaTime);
            if (treeSelectorDef.transform.position.y > selectManyListDef[numberQuestion - 1].transform.position.y)
            {
                if ((treeSelectorDef.transform.position.y - selectManyListDef[numberQuestion - 1].transform.position.y) < 0.01f)
                {
                    treeSelBool = false;
                }
            }
            else
            {
                if ((selectManyListDef[numberQuestion - 1].transform.position.y - treeSelectorDef.transform.position.y) < 0.01f)
                {
                    treeSelBool = false;
                }
            }
        }
    }
    public int GetScore()
    {
        return score;
    }
    /// <summary>
    /// Lowers score by value rather than assigning it.
    /// </summary>
    public void SetScore(int value)
    {
        score -= value;
    }

    //При нажатии на кнопку играть - предложить перейти по ссылке +
    public void OnClickPlay()
    {
        // Shared status string read outside this class; buttonBack sets it back to main.
        backButtonSystem.status = "fireproof";
        // The first press only shows the intro dialog and sets firstStart to 1, so the next press
        // opens the safe-rung panel; SaveGame persists the change.
        if (firstStart == 0)
        {
            btnsMM.SetActive(false);
            dialogPanel.SetActive(true);
            firstStart = 1;
        }
        else
        {
            // A new game starts at question 1 with every tip button enabled and the switch tip
            // hidden.
            numberQuestion = 1;
            for (int i = 0; i < tipsButton.Length; i++)
                tipsButton[i].interactable = true;
            switchTip.SetActive(false);
            StartCoroutine(ClickPlay());
        }
    }
    IEnumerator ClickPlay()
    {
        // The half-second wait lets the panel animations finish before the main panel is switched
        // off.
        fireproofPanel.SetActive(true);
        GetComponent<MyAnimation>().MainPanel("out");
        GetComponent<MyAnimation>().FireproofPanel("in");
        yield return new WaitForSeconds(0.5f);
        GetComponent<MyAnimation>().mainPanel.SetActive(false);
    }
    public void buttonBack()
    {
        // Reverses OnClickPlay: the safe-rung panel moves back and the main panel returns.
        fireproofPanel.GetComponent<fireproof>().BackMove();
        backButtonSystem.status = "main";
        fireproofPanel.SetActive(false);
        GetComponent<MyAnimation>().mainPanel.SetActive(true);
    }
    //Старт игры, с анимацией вытаскиваем вопрос, бежим к questionGenerate
    public void StartGame()
    {
        // Each mode branch picks the ladder labels, marker and mode-only tip before
        // questionGenerate runs, because the pool ranges and label colouring depend on mode.
        Statistic.Change("games");
        if (mode == 1)
        {
            manyTreeOriginal.SetActive(true);
            manyTreeClassic.SetActive(false); manyTreeTimer.SetActive(false);

            treeSelectorDef = treeSelectorOriginal;
            selectManyListDef = selectManyListOriginal;
            // Marks the chosen safe rung white, then stores the default label colour from label 0
            // before blackening it as the current rung; reversing these two would store black as
            // the default.
            selectManyListDef[fireproofSum].GetComponent<Text>().color = new Color32(255, 255, 255, 255);
            tempColorList = selectManyListDef[0].GetComponent<Text>().color;
            selectManyListDef[0].GetComponent<Text>().color = new Color32(0, 0, 0, 255);

            // Only one of the three mode tips is visible: x2 in mode 1, call in mode 2, freeze in
            // mode 3.
            tipsButton[3].gameObject.SetActive(true);
            tipsButton[4].gameObject.SetActive(false);
            tipsButton[5].gameObject.SetActive(false);
            GetComponent<Timer>().SetActive(false);
        }
        else if (mode == 2)
        {
            manyTreeOriginal.SetActive(false);
            manyTreeClassic.SetActive(true); manyTreeTimer.SetActive(false);

            treeSelectorDef = treeSelectorClassic;
            selectManyListDef = selectManyListClassic;
            // Modes 2 and 3 take the default colour from label 0 the same way but mark no
            // player-chosen safe rung.
            tempColorList = selectManyListDef[0].GetComponent<Text>().color; selectManyListDef[0].GetComponent<Text>().color = new Color32(0, 0, 0, 255);

            tipsButton[3].gameObject.SetActive(false);
            tipsButton[4].gameObject.SetActive(true);
            tipsButton[5].gameObject.SetActive(false);
            GetComponent<Timer>().SetActive(false);
        }
        else if (mode == 3)
        {
            manyTreeOriginal.SetActive(false);
            manyTreeClassic.SetActive(false); manyTreeTimer.SetActive(true);

            treeSelectorDef = treeSelectorTimer;
            selectManyListDef = selectManyListTimer;
            tempColorList = selectManyListDef[0].GetComponent<Text>().color; selectManyListDef[0].GetComponent<Text>().color = new Color32(0, 0, 0, 255);

            tipsButton[3].gameObject.SetActive(false);
            tipsButton[4].gameObject.SetActive(false);
            tipsButton[5].gameObject.SetActive(true);
            // Only mode 3 turns the Timer component on.
            GetComponent<Timer>().SetActive(true);
        }

        GetComponent<MyAnimation>().StartPanel("out");
        GetComponent<MyAnimation>().QuestionPanel("in");
        // Hides the rewarded tip button left from a previous game.
        rewardedTip.SetActive(false);
        // Clears any reward tip state from a previous game so the video can be offered again.
        numberTip = 0;
        // The first question is drawn before FiftyTipBool is cleared; questionConstr does not read
        // that flag.
        questionGenerate();
        FiftyTipBool = false;
        GetComponent<MyAnimation>().SetDefaultDots();
        SoundManager.StopMusic();
        SoundManager.PlaySoundUI("start").SetVolume(0.8f);
    }
    //Генерация вопроса: из корзины текущего уровня берем 1 вопрос и выводим его
    void questionGenerate()
    {
        // Picks the pool by rung. Mode 1: questions 1-2 easy1, 3-4 easy2, 5-7 medium1, 8-9
        // medium2, 10-11 hard, 12 final. Modes 2 and 3: 1-5, 6-7, 8-10, 11-12, 13-14 and 15.
        // RemoveQuestions repeats the same ranges, and both must agree or the wrong list loses
        // index randQ.
        Statistic.Change("read");
        if (mode == 1)
        {
            if (numberQuestion <= 2)
            {
                questionConstr(qListEasy_1, 0);
            }
            else if (numberQuestion > 2 && numberQuestion <= 4)
            {
                questionConstr(qListEasy_2, 1);
            }
            else if (numberQuestion > 4 && numberQuestion <= 7)
            {
                questionConstr(qListMedium_1, 2);
            }
            else if (numberQuestion > 7 && numberQuestion <= 9)
            {
                questionConstr(qListMedium_2, 3);
            }
            else if (numberQuestion > 9 && numberQuestion <= 11)
            {
                questionConstr(qListHard, 4);
            }
            else
            {
                questionConstr(qListFinal, 5);
            }
        }
        else if (mode == 2 || mode == 3)
        {
            if (numberQuestion <= 5)
            {
                questionConstr(qListEasy_1, 0);
            }
            else if (numberQuestion > 5 && numberQuestion <= 7)
            {
                questionConstr(qListEasy_2, 1);
            }
            else if (numberQuestion > 7 && numberQuestion <= 10)
            {
                questionConstr(qListMedium_1, 2);
            }
            else if (numberQuestion > 10 && numberQuestion <= 12)
            {
                questionConstr(qListMedium_2, 3);
            }
            else if (numberQuestion > 12 && numberQuestion <= 14)
            {
                questionConstr(qListHard, 4);
            }
            else
            {
                questionConstr(qListFinal, 5);
            }
        }
        // A freeze lasts one question: it is cleared when a new question is drawn, except during a
        // switch, so a frozen timer stays stopped for the replacement question.
        if (mode == 3 && timerFreezeTip == true && switchBool == false)
        {
            timerFreezeTip = false;
        }
    }

    void questionConstr(List<object> tempList, int numList)
    {
        // With questions left, draws one at random and shows it; with the pool empty, reloads that
        // pool's default file and draws again.
        if (tempList.Count > 0)
        {
            // The index is kept in randQ so RemoveQuestions can delete the same entry later.
            randQ = UnityEngine.Random.Range(0, tempList.Count);
            crntQ = tempList[randQ] as QuestionList;
            qText.text = crntQ.question;
            // Shuffles answers into the slots by drawing a random remaining answer for each slot
            // and removing it. Draws of 2, 0, 1, 0 from lists of 4, 3, 2, 1 put answers[2], [0],
            // [3], [1] into slots A to D, so the correct answers[0] sits in slot B.
            List<string> tempListAnswers = new List<string>(crntQ.answers);
            for (int i = 0; i < crntQ.answers.Length; i++)
            {
                int j = UnityEngine.Random.Range(0, tempListAnswers.Count);
                answersText[i].text = tempListAnswers[j];
                tempListAnswers.RemoveAt(j);
            }
            // Tips used through the reward or random-tip path dimmed their regular button for that
            // question only; these three blocks give it back full opacity and clicks on the next
            // question and clear the marker.
            if (this50x50 == true)
            {
                tipsButton[0].GetComponent<Image>().raycastTarget = true;
                tipsButton[0].GetComponent<Image>().color = new Vector4(1, 1, 1, 1);
                this50x50 = false;
            }
            if (thisAudience == true)
            {
                tipsButton[2].GetComponent<Image>().raycastTarget = true;
                tipsButton[2].GetComponent<Image>().color = new Vector4(1, 1, 1, 1);
                thisAudience = false;
            }
            if (this2x == true)
            {
                tipsButton[3].GetComponent<Image>().raycastTarget = true;
                tipsButton[3].GetComponent<Image>().color = new Vector4(1, 1, 1, 1);
                this2x = false;
            }
            // The rewarded tip button appears from question 3 on, in the free version only, when
            // Unity Ads has a video ready and no reward tip was used this game (numberTip 10).
            if ((numberQuestion > 2) && (numberTip != 10) && !FullVersion && Advertisement.IsReady())
            {
                videoisload = true;
                // AwardsGeneration shows the button after a delay unless it is already visible.
                AwardsGeneration();
            }
            // Writes the correct answer into debugText.
            debugText.text = crntQ.answers[0];
        }
        else
        {
            // In the editor the default file is read synchronously, so questionGenerate can redraw
            // at once; numList is the pool index passed by questionGenerate.
            if (Application.platform == RuntimePlatform.WindowsEditor)
            {
                if (numList == 0)
                {
                    ReadDefault(0);
                }
                else if (numList == 1)
                {
                    ReadDefault(1);
                }
                else if (numList == 2)
                {
                    ReadDefault(2);
                }
                else if (numList == 3)
                {
                    ReadDefault(3);
                }
                else if (numList == 4)
                {
                    ReadDefault(4);
                }
                else if (numList == 5)
                {
                    ReadDefault(5);
                }
                questionGenerate();
            }
            // On Android the default file loads through a coroutine, so the redraw waits in
            // WaitLoadAndroid instead of running at once.
            if (Application.platform == RuntimePlatform.Android)
            {
                if (numList == 0)
                {
                    ReadDefault(0);
                }
                else if (numList == 1)
                {
                    ReadDefault(1);
                }
                else if (numList == 2)
                {
                    ReadDefault(2);
                }
                else if (numList == 3)
                {
                    ReadDefault(3);
                }
                else if (numList == 4)
                {
                    ReadDefault(4);
                }
                else if (numList == 5)
                {
                    ReadDefault(5);
                }
                StartCoroutine(WaitLoadAndroid());
            }
        }
    }
    IEnumerator WaitLoadAndroid()
    {
        // Shows a loading panel and redraws after a fixed 2-second wait.
        loaddingPanel.SetActive(true);
        yield return new WaitForSeconds(2f);
        loaddingPanel.SetActive(false);
        questionGenerate();
    }
    //подсказки
    public void Tips(string tip)
    {
        // Each tip string is matched by prefix in its own if, and the six prefixes are distinct,
        // so one call runs one tip. A tip from the reward path (useRewardTip) leaves its regular
        // button enabled and clears the flag.
        Statistic.Change("tips_int");
        if (tip.StartsWith("fifty"))
        {
            SoundManager.PlaySoundUI("50_50").SetVolume(0.8f);
            Statistic.Change("fifty");
            if (!useRewardTip)
                tipsButton[0].interactable = false;
            else
            {
                useRewardTip = false;
            }
            // fiftyTips marks 50/50 as active; this50x50 marks the tip as used on this question
            // for the button restore and the random-tip pickers.
            fiftyTips = true;
            this50x50 = true;
            // Finds the slot holding the correct answer by text; slot 0 is kept if no slot
            // matches.
            int qstnRghtInt = 0;
            for (int i = 0; i < 4; i++)
            {
                if (answersText[i].text == crntQ.answers[0])
                {
                    qstnRghtInt = i;
                    break;
                }
            }
            FiftyTip(qstnRghtInt);
        }
        if (tip.StartsWith("x2"))
        {
            Statistic.Change("x2");
            // x2Help dims the other tips until the answer resolves; x2Tips and x2TipTry below give
            // one spare wrong answer.
            x2Help = true;
            TipsButton_Off_On(0);
            if (!useRewardTip)
                tipsButton[3].interactable = false;
            else
            {
                useRewardTip = false;
            }
            this2x = true;
            // If 50/50 already hid two slots, keeps their buttons disabled so x2 cannot be spent
            // on a hidden answer.
            if (fiftyTips == true)
            {
                for (int fi = 0; fi < 4; fi++)
                {
                    if (!answersText[fi].GetComponent<Text>().enabled)
                    {
                        waitButtons[fi].interactable = false;
                    }
                }
            }
            x2Tips = true;
            x2TipTry = true;
            x2Image.SetActive(true);
            // In mode 3 taking x2 stops the timer for this question.
            if (mode == 3)
            {
                GetComponent<Timer>().StopTimer();
            }
            // Music and a sound both switch to the x2 cue.
            SoundManager.PlayMusic("x2_1");
            SoundManager.PlaySound("x2_1").SetVolume(0.8f);
        }
        if (tip.StartsWith("audience"))
        {
            Statistic.Change("audience");
            thisAudience = true;
            // The timer pauses while the vote shows; AudienceTip restarts it afterwards unless
            // freeze is active.
            if (mode == 3)
            {
                GetComponent<Timer>().PauseTimer(true);
            }
            if (!useRewardTip)
                tipsButton[2].interactable = false;
            else
            {
                useRewardTip = false;
            }
            // Buttons stay off until AudienceTip finishes.
            OIButtons(0);
            // Music fades out only when it is not muted; AudienceTip fades it back to volumeTemp.
            if (SoundManager.GetMusicVolume() != 0)
            {
                volumeTemp = SoundManager.GetMusicVolume();
                StartCoroutine(smoothVolume(true));
            }
            SoundManager.PlaySound("audience").SetVolume(0.8f);
            GetComponent<MyAnimation>().Vision("audience");
            float right;
            float wrong1;
            float wrong2;
            float wrong3;
            // ran is 0 to 99, and Random.Range with int bounds excludes the maximum. Up to
            // question 9 the right answer gets weight 50 against wrong weights 1-29 in 95 of 100
            // draws, and 20 against 21-49 otherwise. The tiers use numberQuestion alone, the same
            // in every mode.
            int ran = UnityEngine.Random.Range(0, 100);
            if (numberQuestion <= 9)
            {
                if (ran < 5)
                {
                    right = 20;
                    wrong1 = UnityEngine.Random.Range(21, 50);
                    wrong2 = UnityEngine.Random.Range(21, 50);
                    wrong3 = UnityEngine.Random.Range(21, 50);
                }
                else
                {
                    right = 50;
                    wrong1 = UnityEngine.Random.Range(1, 30);
                    wrong2 = UnityEngine.Random.Range(1, 30);
                    wrong3 = UnityEngine.Random.Range(1, 30);
                }
            }
            else
            if (numberQuestion > 9 && numberQuestion <= 11)
            {
                // Questions 10-11: in 20 of 100 draws the right answer gets only weight 5 against
                // 6-49; otherwise 50 against 10-44.
                if (ran < 20)
                {
                    right = 5;
                    wrong1 = UnityEngine.Random.Range(6, 50);
                    wrong2 = UnityEngine.Random.Range(6, 50);
                    wrong3 = UnityEngine.Random.Range(6, 50);
                }
                else
                {
                    right = 50;
                    wrong1 = UnityEngine.Random.Range(10, 45);
                    wrong2 = UnityEngine.Random.Range(10, 45);
                    wrong3 = UnityEngine.Random.Range(10, 45);
                }
            }
            else
            {
                // From question 12 on the two cases are even: weight 5 against 6-19, where the
                // right answer is always lowest, or 50 against 30-44, where it is always highest.
                if (ran < 50)
                {
                    right = 5;
                    wrong1 = UnityEngine.Random.Range(6, 20);
                    wrong2 = UnityEngine.Random.Range(6, 20);
                    wrong3 = UnityEngine.Random.Range(6, 20);
                }
                else
                {
                    right = 50;
                    wrong1 = UnityEngine.Random.Range(30, 45);
                    wrong2 = UnityEngine.Random.Range(30, 45);
                    wrong3 = UnityEngine.Random.Range(30, 45);
                }
            }
            // AudienceTipHelp turns the weights into percentages; e.g. 50, 10, 20 and 20 sum to
            // 100 and show as 50%, 10%, 20% and 20%.
            AudienceTipHelp(right, wrong1, wrong2, wrong3);
        }
        if (tip.StartsWith("switch"))
        {
            Statistic.Change("_switch");
            if (!useRewardTip)
                tipsButton[1].interactable = false;
            else
            {
                useRewardTip = false;
            }
            // Buttons stay off until SwitchIE has brought in the new question.
            OIButtons(0);
            // Keeps numberQuestion unchanged when SwitchIE calls RemoveQuestions.
            switchBool = true;
            // Closes an open audience panel, whose bars belong to the old question.
            if (GetComponent<MyAnimation>().audience == true)
            {
                GetComponent<MyAnimation>().Vision("audience");
            }
            // Undoes 50/50: with fiftyTips false, FiftyTip(0) unhides all four slots for the
            // replacement question.
            if (fiftyTips == true)
            {
                fiftyTips = false;
                FiftyTipBool = false;
                FiftyTip(0);
            }
            StartCoroutine(SwitchIE());
        }
        if (tip.StartsWith("call"))
        {
            // Call is offered in mode 2, where StartGame shows tip button 4.
            if (!useRewardTip)
                tipsButton[4].interactable = false;
            else
            {
                useRewardTip = false;
            }
            // Music fades out; CallIE fades it back after 6.8 seconds.
            if (SoundManager.GetMusicVolume() != 0)
            {
                volumeTemp = SoundManager.GetMusicVolume();
                StartCoroutine(smoothVolume(true));
            }
            SoundManager.PlaySound("call").SetVolume(0.8f);
            // The call panel stays open until CallClose runs.
            callPanel.SetActive(true);
            StartCoroutine(CallIE());
        }
        if (tip.StartsWith("freeze"))
        {
            // Freeze stops the timer for this question and makes later restarts on it skip the
            // timer; music stops and a timer sound plays instead.
            timerFreezeTip = true;
            if (!useRewardTip)
                tipsButton[5].interactable = false;
            else
            {
                useRewardTip = false;
            }
            SoundManager.StopMusic();
            SoundManager.PlaySoundUI("timerOver").SetVolume(0.8f);
            GetComponent<Timer>().StopTimer();
        }
    }
    IEnumerator CallIE()
    {
        // The hint text is built at once; the wait only times the music fade-in.
        CallConstruct();
        yield return new WaitForSeconds(6.8f);
        if (volumeTemp != 0)
            StartCoroutine(smoothVolume(false));
    }
    void CallConstruct()
    {
        // ran covers 0 to 100 inclusive. CallHelp(2) names the correct answer, (1) any of the
        // four, (0) a wrong one. Up to question 5 the call is always right; at 6-10 it is right
        // for 41 of 101 values, random for 30 and wrong for 30; later right for 11, random for 10
        // and wrong for 80.
        int ran = UnityEngine.Random.Range(0, 101);
        if (numberQuestion <= 5)
        {
            CallHelp(2);
        }
        else if (numberQuestion > 5 && numberQuestion <= 10)
        {
            if (ran <= 40)
            {
                CallHelp(2);
            }
            else if (ran > 40 && ran <= 70)
            {
                CallHelp(1);
            }
            else if (ran > 70 && ran <= 100)
            {
                CallHelp(0);
            }
        }
        else
        {
            if (ran <= 10)
            {
                CallHelp(2);
            }
            else if (ran > 10 && ran <= 20)
            {
                CallHelp(1);
            }
            else if (ran >= 20 && ran <= 100)
            {
                CallHelp(0);
            }
        }
    }
    void CallHelp(int value)
    {
        // Without 50/50 all four slots are candidates; with it (the else branch) only the correct
        // slot and FiftyAudience are.
        if (FiftyTipBool == false)
        {
            int qstnRghtInt = 0;
            string tipString = string.Empty;
            string stringTricks1 = string.Empty;
            string stringTricks2 = string.Empty;
            // valueAnswerType picks whether the hint names a letter (0) or the answer text (1);
            // valueTrick picks a plain hint (0) or one of two two-letter phrasings (1 and 2).
            int valueAnswerType = UnityEngine.Random.Range(0, 2);
            int valueTrick = UnityEngine.Random.Range(0, 3);

            for (int i = 0; i < 4; i++)
            {
                if (answersText[i].text == crntQ.answers[0])
                {
                    qstnRghtInt = i;
                    break;
                }
            }
            // The three wrong slots in ascending order.
            List<int> tempList = new List<int>(3);
            for (int i = 0; i < 4; i++)
            {
                if (qstnRghtInt != i)
                {
                    tempList.Add(i);
                }
            }
            // Index into the call text arrays, 0 to 4.
            int valueText = UnityEngine.Random.Range(0, 5);
            // value 0: every hint, single or paired, is built from wrong slots only.
            if (value == 0)
            {
                // Letters of the wrong slots, parallel to tempList; e.g. correct slot 1 gives
                // tempList 0, 2, 3 and letters A, C, D.
                List<string> temp = new List<string>(tempList.Count);
                for (int i = 0; i < 3; i++)
                {
                    if (tempList[i] == 0)
                    {
                        temp.Add("A");
                    }
                    else if (tempList[i] == 1)
                    {
                        temp.Add("B");
                    }
                    else if (tempList[i] == 2)
                    {
                        temp.Add("C");
                    }
                    else if (tempList[i] == 3)
                    {
                        temp.Add("D");
                    }
                }
                if (valueAnswerType == 0)
                {
                    tipString = temp[UnityEngine.Random.Range(0, temp.Count)];
                }
                else
                {
                    // The text form picks a random wrong slot independently of the letter form.
                    tipString = answersText[tempList[UnityEngine.Random.Range(0, tempList.Count)]].text;
                }

                // Removing the first pick before the second guarantees that the pair names two
                // different letters.
                int temper = UnityEngine.Random.Range(0, temp.Count);
                stringTricks2 = "Не " + temp[temper] + " и не ";
                stringTricks1 = temp[temper] + " или ";
                temp.RemoveAt(temper);
                stringTricks2 += temp[UnityEngine.Random.Range(0, temp.Count)];
                stringTricks1 += temp[UnityEngine.Random.Range(0, temp.Count)];
                // Wrong and random calls take their line from text_0, correct calls from text_3.
                callText.text = textCalls.text_0[valueText];
                if (valueTrick == 0)
                {
                    callTricks.text = tipString;
                }
                else if (valueTrick == 1)
                {
                    callTricks.text = stringTricks1;
                }
                else
                {
                    callTricks.text = stringTricks2;
                }
            }
            else if (value == 1)//1
            {
                // value 1: all four letters are candidates, so the hint may or may not be correct.
                List<string> temp = new List<string>(4);
                for (int i = 0; i < 4; i++)
                {
                    if (i == 0)
                    {
                        temp.Add("A");
                    }
                    else if (i == 1)
                    {
                        temp.Add("B");
                    }
                    else if (i == 2)
                    {
                        temp.Add("C");
                    }
                    else if (i == 3)
                    {
                        temp.Add("D");
                    }
                }
                if (valueAnswerType == 0)
                {
                    tipString = temp[UnityEngine.Random.Range(0, temp.Count)];
                }
                else
                {
                    // The text form draws any of the four slots.
                    tipString = answersText[UnityEngine.Random.Range(0, 4)].text;
                }

                // As for value 0, the pair names two different letters, here possibly including
                // the correct one.
                int temper = UnityEngine.Random.Range(0, temp.Count);
                stringTricks2 = "Не " + temp[temper] + " и не ";
                stringTricks1 = temp[temper] + " или ";
                temp.RemoveAt(temper);
                stringTricks2 += temp[UnityEngine.Random.Range(0, temp.Count)];
                stringTricks1 += temp[UnityEngine.Random.Range(0, temp.Count)];
                callText.text = textCalls.text_0[valueText];
                if (valueTrick == 0)
                {
                    callTricks.text = tipString;
                }
                else if (valueTrick == 1)
                {
                    callTricks.text = stringTricks1;
                }
                else
                {
                    callTricks.text = stringTricks2;
                }
            }
            else
            {
                // value 2: names the correct slot as a letter or as its text, with no paired form.
                if (qstnRghtInt == 0)
                {
                    if (valueAnswerType == 0)
                    {
                        tipString = "A";
                    }
                    else
                    {
                        tipString = answersText[qstnRghtInt].text;
                    }
                }

                else if (qstnRghtInt == 1)
                {
                    if (valueAnswerType == 0)
                    {
                        tipString = "B";
                    }
                    else
                    {
                        tipString = answersText[qstnRghtInt].text;
                    }
                }
                else if (qstnRghtInt == 2)
                {
                    if (valueAnswerType == 0)
                    {
                        tipString = "C";
                    }
                    else
                    {
                        tipString = answersText[qstnRghtInt].text;
                    }

                }
                else if (qstnRghtInt == 3)
                {
                    if (valueAnswerType == 0)
                    {
                        tipString = "D";
                    }
                    else
                    {
                        tipString = answersText[qstnRghtInt].text;
                    }
                }
                // The correct-answer call uses its own text array.
                callText.text = textCalls.text_3[valueText];
                callTricks.text = tipString;
            }

        }
        else//2
        {
            // With 50/50 active only the correct slot and FiftyAudience are visible, and no paired
            // hints are built.
            int qstnRghtInt = 0;
            string tipString = string.Empty;

            int valueAnswerType = UnityEngine.Random.Range(0, 2);
            int valueTrick = UnityEngine.Random.Range(0, 3);

            for (int i = 0; i < 4; i++)
            {
                if (answersText[i].text == crntQ.answers[0])
                {
                    qstnRghtInt = i;
                    break;
                }
            }
            // Still the three wrong slots; FiftyAudience is one of them, so IndexOf finds its
            // letter position.
            List<int> tempList = new List<int>(2);
            for (int i = 0; i < 4; i++)
            {
                if (qstnRghtInt != i)
                {
                    tempList.Add(i);
                }
            }
            int valueText = UnityEngine.Random.Range(0, 5);
            if (value == 0)
            {
                List<string> temp = new List<string>(tempList.Count);
                for (int i = 0; i < 3; i++)
                {
                    if (tempList[i] == 0)
                    {
                        temp.Add("A");
                    }
                    else if (tempList[i] == 1)
                    {
                        temp.Add("B");
                    }
                    else if (tempList[i] == 2)
                    {
                        temp.Add("C");
                    }
                    else if (tempList[i] == 3)
                    {
                        temp.Add("D");
                    }
                }
                // With 50/50 on, a "wrong" call names the remaining wrong answer, slot
                // FiftyAudience.
                if (valueAnswerType == 0)
                {
                    tipString = temp[tempList.IndexOf(FiftyAudience)];
                }
                else
                {
                    tipString = answersText[FiftyAudience].text;
                }
                callText.text = textCalls.text_0[valueText];
                callTricks.text = tipString;
            }
            else if (value == 1)//1
            {
                // value 1: the two visible slots in ascending order, and their letters in temp1 in
                // the same order.
                List<int> temp = new List<int>(2);
                for (int i = 0; i < 4; i++)
                {
                    if (qstnRghtInt == i || FiftyAudience == i)
                    {
                        temp.Add(i);
                    }
                }
                List<string> temp1 = new List<string>(4);
                for (int i = 0; i < 4; i++)
                {
                    if (qstnRghtInt == i || FiftyAudience == i)
                    {
                        if (i == 0)
                        {
                            temp1.Add("A");
                        }
                        else if (i == 1)
                        {
                            temp1.Add("B");
                        }
                        else if (i == 2)
                        {
                            temp1.Add("C");
                        }
                        else if (i == 3)
                        {
                            temp1.Add("D");
                        }
                    }
                }
                if (valueAnswerType == 0)
                {
                    tipString = temp1[UnityEngine.Random.Range(0, temp1.Count)];
                }
                else
                {
                    // The random branch picks the text from one of the two visible slots.
                    tipString = answersText[temp[UnityEngine.Random.Range(0, 2)]].text;
                }
                callText.text = textCalls.text_0[valueText];
                callTricks.text = tipString;
            }
            else
            {
                // value 2 again names the correct slot, as a letter or as its text.
                if (qstnRghtInt == 0)
                {
                    if (valueAnswerType == 0)
                    {
                        tipString = "A";
                    }
                    else
                    {
                        tipString = answersText[qstnRghtInt].text;
                    }
                }
                else if (qstnRghtInt == 1)
                {
                    if (valueAnswerType == 0)
                    {
                        tipString = "B";
                    }
                    else
                    {
                        tipString = answersText[qstnRghtInt].text;
                    }
                }
                else if (qstnRghtInt == 2)
                {
                    if (valueAnswerType == 0)
                    {
                        tipString = "C";
                    }
                    else
                    {
                        tipString = answersText[qstnRghtInt].text;
                    }

                }
                else if (qstnRghtInt == 3)
                {
                    if (valueAnswerType == 0)
                    {
                        tipString = "D";
                    }
                    else
                    {
                        tipString = answersText[qstnRghtInt].text;
                    }
                }
                callText.text = textCalls.text_3[valueText];
                callTricks.text = tipString;
            }
        }
    }
    public void CallClose()
    {
        StartCoroutine(CallCloseIE());
    }
    IEnumerator CallCloseIE()
    {
        // Plays the out animation and waits half a second before hiding the panel.
        callPanel.GetComponent<Animator>().SetTrigger("out");
        yield return new WaitForSeconds(0.5f);
        callPanel.SetActive(false);
    }
    //Определение правильности/неправильности вопроса
    public void answersBttns(int index)
    {
        bool questionRight;
        // Any answer stops the mode 3 timer.
        if (mode == 3)
        {
            GetComponent<Timer>().StopTimer();
        }
        // Under x2 a correct answer ends x2 normally; the first wrong one only hides that answer
        // and keeps x2Tips on for a second try; a second wrong one is a normal loss.
        if (x2Tips == true)
        {
            if (answersText[index].text == crntQ.answers[0])
            {
                // Disabling the pressed button stops a repeated press starting a second
                // waitAnswer.
                waitButtons[index].interactable = false;
                questionRight = true;
                StartCoroutine(waitAnswer(index, questionRight));
                x2Tips = false;
            }
            else
            {
                waitButtons[index].interactable = false;
                if (x2TipTry == true)
                {
                    // x2Index remembers the hidden slot so waitAnswer and End can restore it.
                    x2Index = index;
                    StartCoroutine(x2Tip(index));
                    x2TipTry = false;
                }
                else
                {
                    questionRight = false;
                    StartCoroutine(waitAnswer(index, questionRight));
                    x2Tips = false;
                }
            }
        }
        else
        {
            // Without x2 the result depends only on whether the pressed slot's text equals
            // answers[0].
            if (answersText[index].text == crntQ.answers[0])
            {
                questionRight = true;
                StartCoroutine(waitAnswer(index, questionRight));
            }
            else
            {
                questionRight = false;
                StartCoroutine(waitAnswer(index, questionRight));
            }
        }
    }

    IEnumerator waitAnswer(int index, bool questionRight)
    {
        #region action
        // Switches to the money tree and closes an open audience panel before the result is shown.
        GetComponent<MyAnimation>().Vision("moneyTree");
        GetComponent<MyAnimation>().successfull = true;
        GetComponent<MyAnimation>().tapTree.SetActive(false);
        if (GetComponent<MyAnimation>().visionAudience.activeSelf)
        {
            GetComponent<MyAnimation>().Vision("audience");
        }
        // Suspense pause: from question 3 (mode 1) or 6 (modes 2 and 3), or on any wrong answer,
        // the choice is marked and held for 2 seconds, or 5 seconds on the final question with the
        // background's final trigger; early correct answers skip it.
        if (mode == 1)
        {
            if ((numberQuestion > 2) || (questionRight == false))
            {
                PlaySoundAccept();
                SoundManager.StopMusic();
                // The chosen sprite and black text mark the picked slot during the pause.
                waitButtons[index].image.overrideSprite = imgButtonsSelect[index];
                answersText[index].color = new Color32(0, 0, 0, 255);
                allBtn_Off_On(0);
                if (numberQuestion < 12)
                    yield return new WaitForSeconds(2f);
                else
                {
                    Background.GetComponent<Animator>().SetTrigger("final");
                    yield return new WaitForSeconds(5f);
                }
            }

        }
        else if (mode == 2 || mode == 3)
        {
            if ((numberQuestion > 5) || (questionRight == false))
            {
                PlaySoundAccept();
                SoundManager.StopMusic();
                waitButtons[index].image.overrideSprite = imgButtonsSelect[index];
                answersText[index].color = new Color32(0, 0, 0, 255);
                allBtn_Off_On(0);
                if (numberQuestion < 15)
                    yield return new WaitForSeconds(2f);
                else
                {
                    Background.GetComponent<Animator>().SetTrigger("final");
                    yield return new WaitForSeconds(5f);
                }
            }

        }
        #endregion
        // Correct answer: background change and success sound, then three flashes of the chosen
        // slot 0.2 seconds apart.
        if (questionRight == true)
        {
            Statistic.Change("succes");
            // The background switches to its success state from question 2 in mode 1 and from
            // question 5 in modes 2 and 3.
            if (mode == 1)
            {
                if (numberQuestion > 1)
                    Background.GetComponent<Background>().Set("successfull");
                if (numberQuestion > 1)
                {
                    allBtn_Off_On(0);
                    SoundManager.StopMusic();
                    PlaySoundSuccessfull();
                }
                else
                {
                    allBtn_Off_On(0);
                    PlaySoundSuccessfull();
                }


            }
            else if (mode == 2 || mode == 3)
            {
                if (numberQuestion > 4)
                    Background.GetComponent<Background>().Set("successfull");
                if (numberQuestion > 4)
                {
                    allBtn_Off_On(0);
                    SoundManager.StopMusic();
                    PlaySoundSuccessfull();
                }
                else
                {
                    allBtn_Off_On(0);
                    PlaySoundSuccessfull();
                }


            }
            waitButtons[index].image.overrideSprite = imgButtonsSelect[index + 4];
            yield return new WaitForSeconds(0.2f);
            waitButtons[index].image.overrideSprite = imgButtonsSelect[index];
            yield return new WaitForSeconds(0.2f);
            waitButtons[index].image.overrideSprite = imgButtonsSelect[index + 4];
            yield return new WaitForSeconds(0.2f);

            // Clears x2 and 50/50 so the next question starts with all remaining tips usable and
            // all slots visible.
            if (x2Help == true)
            {
                x2Image.SetActive(false);
                TipsButton_Off_On(1);
                x2Help = false;
            }
            if (fiftyTips == true)
            {
                fiftyTips = false;
                FiftyTipBool = false;
                FiftyTip(0);
            }
            // Puts back the answer x2 hid.
            if (x2TipTry == false)
            {
                waitButtons[x2Index].image.overrideSprite = imgButtonsSelect[x2Index + 8];
                answersText[x2Index].GetComponent<Text>().enabled = true;
                waitButtons[x2Index].interactable = true;
                answersText[x2Index].color = new Color32(255, 255, 255, 255);
            }

            if (mode == 1)
            {
                // Before the final question: show the success panel, colour the ladder, move the
                // marker and show the amount reached.
                if (numberQuestion < 12)
                {
                    questionPanel.SetActive(false);
                    successfullPanel.SetActive(true);
                    // The current rung turns black unless it is the safe rung, which keeps its
                    // white; the previous rung goes back to tempColorList on the same condition.
                    if (numberQuestion - 1 != fireproofSum)
                        selectManyListDef[numberQuestion - 1].GetComponent<Text>().color = new Color32(0, 0, 0, 255);
                    if (numberQuestion > 1 && (numberQuestion - 2) != fireproofSum)
                    {
                        selectManyListDef[numberQuestion - 2].GetComponent<Text>().color = tempColorList;
                    }

                    treeSelBool = true;
                    // N0 adds group separators, e.g. question 6 shows 50,000 with the current
                    // culture's separator.
                    successText.text = string.Format("{0:N0}", wonSumOriginal[numberQuestion]);
                    yield return new WaitForSeconds(1f);
                    // Lights the progress dot of the answered question and returns the button to
                    // its normal look after a 1-second pause.
                    GetComponent<MyAnimation>().dotsDef[numberQuestion - 1].SetActive(true);
                    waitButtons[index].image.overrideSprite = imgButtonsSelect[index + 8];
                    answersText[index].color = new Color32(255, 255, 255, 255);
                    // Reaching the safe rung adds 6 seconds for its effect; fireproofSum 10, a
                    // safe rung at question 11, earns fireup.
                    if (numberQuestion == fireproofSum + 1)
                    {
                        yield return new WaitForSeconds(6f);
                        if (fireproofSum == 10)
                        {
                            Achivments.Refrech("fireup");
                        }
                    }
                    // The game waits here until waitingForTap is called from the success panel.
                    successfullTextTap.SetActive(true);
                    waitTapB = true;

                }
                else
                {
                    // Mode 1 win; firedown is earned when the safe rung was label 2, that is
                    // question 3.
                    Statistic.Change("won");
                    if (fireproofSum == 2)
                    {
                        Achivments.Refrech("firedown");
                    }
                    questionPanel.SetActive(false);
                    // won makes End pay the full prize.
                    won = true;
                    treeSelBool = true;
                    yield return new WaitForSeconds(0.4f);
                    GetComponent<MyAnimation>().dotsDef[numberQuestion - 1].SetActive(true);
                    confetti.SetActive(true);
                    finalEffect.SetActive(true);
                    waitButtons[index].image.overrideSprite = imgButtonsSelect[index + 8];
                    answersText[index].color = new Color32(255, 255, 255, 255);
                    // The background returns to its default state before End shows the results.
                    Background.GetComponent<Background>().DefaultIEP();
                    End();
                }
            }
            else if (mode == 2 || mode == 3)
            {
                // Modes 2 and 3 use the same flow with fixed safe rungs 5 and 10.
                if (numberQuestion < 15)
                {
                    questionPanel.SetActive(false);
                    successfullPanel.SetActive(true);
                    // Labels 5, 10 and 15 keep their own colour; other labels turn black as the
                    // current rung and go back to tempColorList once passed.
                    if (numberQuestion != 5 && numberQuestion != 10 && numberQuestion != 15)
                    {
                        selectManyListDef[numberQuestion - 1].GetComponent<Text>().color = new Color32(0, 0, 0, 255);
                    }
                    if (numberQuestion > 1 && ((numberQuestion - 1) != 5) && (numberQuestion > 1 && ((numberQuestion - 1) != 10)))
                        selectManyListDef[numberQuestion - 2].GetComponent<Text>().color = tempColorList;

                    treeSelBool = true;
                    // e.g. question 7 shows wonSumClassicTimer[7] = 15,000.
                    successText.text = string.Format("{0:N0}", wonSumClassicTimer[numberQuestion]);
                    yield return new WaitForSeconds(1f);
                    GetComponent<MyAnimation>().dotsDef[numberQuestion - 1].SetActive(true);
                    waitButtons[index].image.overrideSprite = imgButtonsSelect[index + 8];
                    answersText[index].color = new Color32(255, 255, 255, 255);
                    // Safe rungs 5 and 10 add 6 seconds; the fireup check reads fireproofSum here
                    // too.
                    if (numberQuestion == 5 || numberQuestion == 10)
                    {
                        yield return new WaitForSeconds(6f);
                        if (fireproofSum == 10)
                        {
                            Achivments.Refrech("fireup");
                        }
                    }
                    successfullTextTap.SetActive(true);
                    waitTapB = true;
                }
                else
                {
                    Statistic.Change("won");
                    questionPanel.SetActive(false);
                    won = true;
                    treeSelBool = true;
                    // Restores label 14, the one before the final.
                    selectManyListDef[numberQuestion - 2].GetComponent<Text>().color = tempColorList;
                    yield return new WaitForSeconds(0.4f);
                    GetComponent<MyAnimation>().dotsDef[numberQuestion - 1].SetActive(true);
                    confetti.SetActive(true);
                    finalEffect.SetActive(true);
                    waitButtons[index].image.overrideSprite = imgButtonsSelect[index + 8];
                    answersText[index].color = new Color32(255, 255, 255, 255);
                    Background.GetComponent<Background>().DefaultIEP();
                    End();
                }
            }
        }
        else
        {
            // Wrong answer: background, sounds and achievements by rung, then the correct slot
            // flashes five times before End.
            Statistic.Change("lose");
            Statistic.Change("wrong");
            won = false;
            int indexRight = 0;

            // Mode 1: questions 3-11 play end; the else covers 1, 2 and 12 and awards easylose,
            // with end_easy1 only below 3; question 12 also plays lose_final and awards noo.
            if (mode == 1)
            {
                if (numberQuestion > 2)
                    Background.GetComponent<Background>().Lost();
                if (numberQuestion > 2 && numberQuestion != 12)
                {
                    SoundManager.StopMusic();
                    SoundManager.PlaySoundUI("end").SetVolume(0.8f);
                }
                else
                {
                    Achivments.Refrech("easylose");
                    SoundManager.StopMusic();
                    if (numberQuestion < 3)
                        SoundManager.PlaySoundUI("end_easy1").SetVolume(0.8f);
                    Background.GetComponent<Background>().LightSystem.GetComponent<Animator>().SetTrigger("in");
                }
                if (numberQuestion == 12)
                {
                    Achivments.Refrech("noo");
                    SoundManager.PlaySound("lose_final").SetVolume(0.7f);
                }
            }
            else if (mode == 2 || mode == 3)
            {
                // The same split in modes 2 and 3: 6-14 play end, the else covers 1-5 and 15.
                if (numberQuestion > 5)
                    Background.GetComponent<Background>().Lost();
                if (numberQuestion > 5 && numberQuestion != 15)
                {
                    SoundManager.StopMusic();
                    SoundManager.PlaySoundUI("end").SetVolume(0.8f);
                }
                else
                {
                    Achivments.Refrech("easylose");
                    SoundManager.StopMusic();
                    if (numberQuestion < 6)
                        SoundManager.PlaySoundUI("end_easy1").SetVolume(0.8f);
                    Background.GetComponent<Background>().LightSystem.GetComponent<Animator>().SetTrigger("in");
                }
                if (numberQuestion == 15)
                {
                    Achivments.Refrech("noo");
                    SoundManager.PlaySound("lose_final").SetVolume(0.7f);
                }
            }
            // Locates the correct slot by text to reveal it.
            for (int i = 0; i < 4; i++)
            {
                if (answersText[i].text == crntQ.answers[0])
                {
                    indexRight = i;
                    break;
                }
            }
            waitButtons[indexRight].image.overrideSprite = imgButtonsSelect[indexRight + 4];
            yield return new WaitForSeconds(0.2f);
            waitButtons[indexRight].image.overrideSprite = imgButtonsSelect[indexRight];
            yield return new WaitForSeconds(0.2f);
            waitButtons[indexRight].image.overrideSprite = imgButtonsSelect[indexRight + 4];
            yield return new WaitForSeconds(0.2f);
            waitButtons[indexRight].image.overrideSprite = imgButtonsSelect[indexRight];
            yield return new WaitForSeconds(0.2f);
            waitButtons[indexRight].image.overrideSprite = imgButtonsSelect[indexRight + 4];
            yield return new WaitForSeconds(1f);
            // Both the chosen and the correct slot go back to their normal look before End.
            waitButtons[index].image.overrideSprite = imgButtonsSelect[index + 8];
            answersText[index].color = new Color32(255, 255, 255, 255);
            waitButtons[indexRight].image.overrideSprite = imgButtonsSelect[indexRight + 8];
            answersText[indexRight].color = new Color32(255, 255, 255, 255);
            End();
        }
    }
    public void TimerOver()
    {
        // Public entry for a mode 3 timeout; it plays out like a wrong answer with no chosen slot.
        StartCoroutine(TimerOverIE());
    }
    IEnumerator TimerOverIE()
    {
        // Buttons go off at once so no answer can be pressed during the reveal.
        allBtn_Off_On(0);
        Statistic.Change("lose");
        won = false;
        int indexRight = 0;
        // Uses the mode 2 and 3 thresholds only, since the timer runs only in mode 3.
        if (numberQuestion > 5)
            Background.GetComponent<Background>().Lost();
        // Questions 6-14 add no sound here; 1-5 and 15 play timerOver and award easylose, and 15
        // also awards noo.
        if (numberQuestion > 5 && numberQuestion != 15)
        {
        }
        else
        {
            Achivments.Refrech("easylose");
            SoundManager.StopMusic();
            if (numberQuestion < 6)
                SoundManager.PlaySoundUI("timerOver").SetVolume(0.8f);
            Background.GetComponent<Background>().LightSystem.GetComponent<Animator>().SetTrigger("in");
        }
        if (numberQuestion == 15)
        {
            Achivments.Refrech("noo");
            SoundManager.PlaySoundUI("timerOver").SetVolume(0.8f);
        }
        for (int i = 0; i < 4; i++)
        {
            if (answersText[i].text == crntQ.answers[0])
            {
                indexRight = i;
                break;
            }
        }
        waitButtons[indexRight].image.overrideSprite = imgButtonsSelect[indexRight + 4];
        yield return new WaitForSeconds(0.2f);
        waitButtons[indexRight].image.overrideSprite = imgButtonsSelect[indexRight];
        yield return new WaitForSeconds(0.2f);
        waitButtons[indexRight].image.overrideSprite = imgButtonsSelect[indexRight + 4];
        yield return new WaitForSeconds(0.2f);
        waitButtons[indexRight].image.overrideSprite = imgButtonsSelect[indexRight];
        yield return new WaitForSeconds(0.2f);
        waitButtons[indexRight].image.overrideSprite = imgButtonsSelect[indexRight + 4];
        yield return new WaitForSeconds(1f);
        waitButtons[indexRight].image.overrideSprite = imgButtonsSelect[indexRight + 8];
        answersText[indexRight].color = new Color32(255, 255, 255, 255);
        End();
    }
    void End()
    {
        // Shared ending for a win, loss, timeout or walk-away: clear tip states, compute
        // wonSumEnd, show results and start Result.
        SoundManager.StopMusic();
        // The money sound plays on every ending except at the final question.
        if (mode == 1)
        {
            if (numberQuestion != 12)
                SoundManager.PlaySound("money").SetVolume(0.8f);
        }
        else if (mode == 2 || mode == 3)
        {
            if (numberQuestion != 15)
                SoundManager.PlaySound("money").SetVolume(0.8f);
            // Puts the previous ladder label back unless it was safe rung 5 or 10.
            if (numberQuestion > 1 && ((numberQuestion - 1) != 5) && (numberQuestion > 1 && ((numberQuestion - 1) != 10)))
                selectManyListDef[numberQuestion - 2].GetComponent<Text>().color = tempColorList;
        }
        GetComponent<MyAnimation>().tapTree.SetActive(false);
        GetComponent<MyAnimation>().Vision("logo");
        GetComponent<MyAnimation>().successfull = false;
        // The same clean-up as after a correct answer, since the game may end while a tip is
        // active.
        if (x2Help == true)
        {
            x2Image.SetActive(false);
            TipsButton_Off_On(1);
            x2Help = false;
        }
        if (fiftyTips == true)
        {
            fiftyTips = false;
            FiftyTipBool = false;
            FiftyTip(0);
        }
        if (x2TipTry == false)
        {
            waitButtons[x2Index].image.overrideSprite = imgButtonsSelect[x2Index + 8];
            answersText[x2Index].GetComponent<Text>().enabled = true;
            waitButtons[x2Index].interactable = true;
            answersText[x2Index].color = new Color32(255, 255, 255, 255);
        }
        // Closes the audience panel if it is still open.
        if (GetComponent<MyAnimation>().audience == true)
        {
            GetComponent<MyAnimation>().Vision("audience");
        }
        GetComponent<MyAnimation>().backgroundGame.GetComponent<Animator>().SetTrigger("out");
        // Walk-away pays the rung of the last answered question: leaving at question 5 in mode 1
        // pays wonSumOriginal[4] = 10,000.
        if (takeMoneyBool == true)
        {
            if (mode == 1)
            {
                wonSumEnd = wonSumOriginal[numberQuestion - 1];
                manyText.text = string.Format("{0:N0}", wonSumOriginal[numberQuestion - 1]);
            }
            else if (mode == 2 || mode == 3)
            {
                wonSumEnd = wonSumClassicTimer[numberQuestion - 1];
                manyText.text = string.Format("{0:N0}", wonSumClassicTimer[numberQuestion - 1]);
            }
            takeMoneyBool = false;
            resultsPanel.GetComponent<EndPanel>().SetText(true);
        }
        else if (won == false)
        {
            if (mode == 1)
            {
                // A loss pays the safe amount only if the safe question was already passed: with
                // fireproofSum 4 the safe question is 5, so losing at 6 or later pays
                // wonSumOriginal[5] = 25,000 and losing at 5 or earlier pays 0.
                if (numberQuestion > fireproofSum + 1)
                {
                    wonSumEnd = wonSumOriginal[fireproofSum + 1];
                    manyText.text = string.Format("{0:N0}", wonSumOriginal[fireproofSum + 1]);
                }
                else
                {
                    wonSumEnd = wonSumOriginal[0];
                    manyText.text = string.Format("{0:N0}", wonSumOriginal[0]);
                }
            }
            else if (mode == 2 || mode == 3)
            {
                // In classic and timed mode, a loss at questions 6-10 pays rung 5 (5,000) and a
                // loss after 10 pays rung 10 (100,000). A loss earlier pays 0.
                if (numberQuestion > 5 && numberQuestion <= 10)
                {
                    wonSumEnd = wonSumClassicTimer[5];
                    manyText.text = string.Format("{0:N0}", wonSumClassicTimer[5]);
                }
                else if (numberQuestion > 10)
                {
                    wonSumEnd = wonSumClassicTimer[10];
                    manyText.text = string.Format("{0:N0}", wonSumClassicTimer[10]);
                }
                else
                {
                    wonSumEnd = wonSumClassicTimer[0];
                    manyText.text = string.Format("{0:N0}", wonSumClassicTimer[0]);
                }
            }
            // SetText(false) selects the loss wording on the results panel; the walk-away and win
            // branches pass true.
            resultsPanel.GetComponent<EndPanel>().SetText(false);
        }
        else
        {
            // Win: a fixed top prize, equal to the last entry of both ladders.
            wonSumEnd = 3000000;
            manyText.text = string.Format("{0:N0}", 3000000);
            resultsPanel.GetComponent<EndPanel>().SetText(true);
        }
        // Adds the payout to the money statistic.
        Statistic.ChangeMoney(wonSumEnd, true);
        questionPanel.SetActive(false);
        resultsPanel.SetActive(true);
        // Result also removes the last question from its pool.
        Result();
    }

    private void DefaultStartPanel()
    {
        // Returns to the start screen: rung 1, panels and effects reset, reward tip cleared,
        // ladder colours restored.
        numberQuestion = 1;
        treeSelBool = true;
        startPanel.SetActive(true);
        questionPanel.SetActive(false);
        gamePanel.SetActive(false);
        resultsPanel.SetActive(false);
        // Re-enables answer and tip buttons that the ending switched off.
        allBtn_Off_On(1); confetti.SetActive(false); finalEffect.SetActive(false);
        numberTip = 0;
        infoPanel.SetActive(false);
        GetComponent<MyAnimation>().mainPanel.SetActive(true);
        GetComponent<MyAnimation>().Dot("allOff");

        ManyListDefault();
        if (FullVersion)
            addTipInGameFull.SetActive(true);
    }
    void ManyListDefault()
    {
        // Only mode 1 resets its 12 labels here.
        if (mode == 1)
        {
            for (int i = 0; i < 12; i++)//вопросов
            {
                selectManyListDef[i].GetComponent<Text>().color = tempColorList;
            }
        }
    }
    void RemoveQuestions()
    {

        // Deletes the drawn question at randQ from the same pool questionGenerate used for this
        // rung, then advances the rung unless a switch is running, capped at 12 or 15, and draws
        // the next question.
        if (mode == 1)
        {
            if (numberQuestion <= 2)
            {
                qListEasy_1.RemoveAt(randQ);
            }
            else if (numberQuestion > 2 && numberQuestion <= 4)
            {
                qListEasy_2.RemoveAt(randQ);
            }
            else if (numberQuestion > 4 && numberQuestion <= 7)
            {
                qListMedium_1.RemoveAt(randQ);
            }
            else if (numberQuestion > 7 && numberQuestion <= 9)
            {
                qListMedium_2.RemoveAt(randQ);
            }
            else if (numberQuestion > 9 && numberQuestion <= 11)
            {
                qListHard.RemoveAt(randQ);
            }
            else
            {
                qListFinal.RemoveAt(randQ);
            }
            // During a switch the rung stays, so the replacement comes from the same pool.
            if (switchBool == false)
            {
                if (numberQuestion < 12)
                    numberQuestion++;
            }
        }
        else if (mode == 2 || mode == 3)
        {
            if (numberQuestion <= 5)
            {
                qListEasy_1.RemoveAt(randQ);
            }
            else if (numberQuestion > 5 && numberQuestion <= 7)
            {
                qListEasy_2.RemoveAt(randQ);
            }
            else if (numberQuestion > 7 && numberQuestion <= 10)
            {
                qListMedium_1.RemoveAt(randQ);
            }
            else if (numberQuestion > 10 && numberQuestion <= 12)
            {
                qListMedium_2.RemoveAt(randQ);
            }
            else if (numberQuestion > 12 && numberQuestion <= 14)
            {
                qListHard.RemoveAt(randQ);
            }
            else
            {
                qListFinal.RemoveAt(randQ);
            }
            if (switchBool == false)
            {
                if (numberQuestion < 15)
                    numberQuestion++;
            }
        }

        // Draws at once, so the next question is ready behind the success panel when the player
        // continues.
        questionGenerate();
    }
    public void waitingForTap(string panel)
    {
        // Acts only once per success panel: waitTapB must be set by waitAnswer and panel must
        // start with successfull.
        if (waitTapB == true && panel.StartsWith("successfull"))
        {
            // Music for the next question is chosen from the rung just answered, then
            // RemoveQuestions advances it. After question 7 (mode 1) or 10 (modes 2 and 3) the
            // normal track is skipped and WaitHardPlay plays its intro before the next question
            // appears.
            if (mode == 1)
            {
                if (numberQuestion > 1)
                    Background.GetComponent<Background>().Set("next_question");
                if (numberQuestion != 7)
                    PlayMusicQuestions();
                RemoveQuestions();
                if (numberQuestion == 8)
                {
                    StartCoroutine(WaitHardPlay());
                }
                else
                {
                    questionExit();
                }
            }
            else if (mode == 2 || mode == 3)
            {
                if (numberQuestion > 4)
                    Background.GetComponent<Background>().Set("next_question");
                if (numberQuestion != 10)
                    PlayMusicQuestions();
                RemoveQuestions();
                if (numberQuestion == 11)
                {
                    StartCoroutine(WaitHardPlay());
                }
                else
                {
                    questionExit();
                }
            }
            // Timer length by the new rung: 15 seconds for 1-5, 30 for 6-10, 45 for 11-14, 60 for
            // 15.
            if (mode == 3)
            {
                if (numberQuestion <= 5)
                {
                    GetComponent<Timer>().StartTimer(15);
                }
                else if (numberQuestion > 5 && numberQuestion <= 10)
                {
                    GetComponent<Timer>().StartTimer(30);
                }
                else if (numberQuestion > 10 && numberQuestion < 15)
                {
                    GetComponent<Timer>().StartTimer(45);
                }
                else
                {
                    GetComponent<Timer>().StartTimer(60);
                }
            }
            successfullTextTap.SetActive(false);
            // Fades out running effects unless sound is muted; smoothVolumeSound leaves the
            // hard_play intro alone.
            if (SoundManager.GetSoundVolume() != 0)
            {
                volumeSoundTemp = SoundManager.GetSoundVolume();
                StartCoroutine(smoothVolumeSound(true));
            }
            successfullPanel.SetActive(false);
            waitTapB = false;
            // Hands over to MyAnimation for the next question's display.
            GetComponent<MyAnimation>().Vision("startTimer");
            GetComponent<MyAnimation>().successfull = false;
            GetComponent<MyAnimation>().tapTree.SetActive(true);
        }
    }
    IEnumerator WaitHardPlay()
    {
        // Plays the intro, waits 3.4 seconds, then starts the track for the next question before
        // showing it.
        SoundManager.PlaySound("hard_play");
        yield return new WaitForSeconds(3.4f);
        if (mode != 3)
        {
            SoundManager.PlayMusic("question_8");
        }
        else
        {
            SoundManager.PlayMusic("time_quest_11");
        }
        questionExit();
    }
    private void questionExit()
    {
        // Up to question 7 (mode 1) or 10 (modes 2 and 3) the panel reappears with buttons on;
        // later questions keep buttons off and let MyAnimation.questExit reveal them.
        if (mode == 1)
        {
            if (numberQuestion <= 7)
            {
                allBtn_Off_On(1);
                questionPanel.SetActive(true);
            }
            else
            {
                allBtn_Off_On(0);
                GetComponent<MyAnimation>().questExit();
            }
        }
        else if (mode == 2 || mode == 3)
        {
            if (numberQuestion <= 10)
            {
                allBtn_Off_On(1);
                questionPanel.SetActive(true);
            }
            else
            {
                allBtn_Off_On(0);
                GetComponent<MyAnimation>().questExit();
            }
        }
    }
    private void FiftyTip(int qstnRghtInt)
    {
        // With fiftyTips set, hides two wrong slots chosen from the correct slot; otherwise
        // unhides all four, which is how 50/50 is undone.
        if (fiftyTips == true)
        {
            // Each case hides one fixed wrong slot and one random one of two, never the correct
            // slot; e.g. correct slot 2 hides slot 3 and slot 0 or 1.
            switch (qstnRghtInt)
            {
                case 0:
                    {
                        int rand0 = 3;
                        // Hides 3 and 1 or 2, keeping the other (6 - (3 + rand1), with the correct
                        // slot 0 adding nothing).
                        int rand1 = UnityEngine.Random.Range(1, 3);
                        FiftyAudience = 6 - (rand0 + rand1);
                        FiftyTipHelp(rand0, rand1);
                        break;
                    }
                case 1:
                    {
                        int rand0 = 0;
                        // With the correct slot 1 and slots 0 and 2 or 3 hidden, the kept slot is
                        // 6 - (1 + 0 + rand2).
                        int rand2 = UnityEngine.Random.Range(2, 4);
                        FiftyAudience = 6 - (1 + rand0 + rand2);
                        FiftyTipHelp(rand0, rand2);
                        break;
                    }
                case 2:
                    {
                        int rand0 = 3;
                        // With the correct slot 2 and slots 3 and 0 or 1 hidden, the kept slot is
                        // 6 - (2 + 3 + rand1).
                        int rand1 = UnityEngine.Random.Range(0, 2);
                        FiftyAudience = 6 - (2 + rand0 + rand1);
                        FiftyTipHelp(rand0, rand1);
                        break;
                    }
                case 3:
                    {
                        int rand0 = 0;
                        // With the correct slot 3 and slots 0 and 1 or 2 hidden, the kept slot is
                        // 6 - (3 + 0 + rand1).
                        int rand1 = UnityEngine.Random.Range(1, 3);
                        FiftyAudience = 6 - (3 + rand0 + rand1);
                        FiftyTipHelp(rand0, rand1);
                        break;
                    }
            }
        }
        else
        {
            // i + 8 is the normal sprite; text and clicks return for all four slots.
            for (int i = 0; i < 4; i++)
            {
                waitButtons[i].image.overrideSprite = imgButtonsSelect[i + 8];
                answersText[i].GetComponent<Text>().enabled = true;
                waitButtons[i].interactable = true;
            }
        }

    }
    public void PlayMusicQuestions()
    {
        // Called with the rung just answered, so each entry names the track of the next question:
        // in mode 1 rung 2 gives question_3. No track is queued after the final rung.
        if (mode == 1)
        {
            if (numberQuestion < 2)
            {
                SoundManager.PlayMusic("question_1-2");
            }
            else if (numberQuestion == 2)
            {
                SoundManager.PlayMusic("question_3");
            }
            else if (numberQuestion == 3)
            {
                SoundManager.PlayMusic("question_4");
            }
            else if (numberQuestion == 4)
            {
                SoundManager.PlayMusic("question_5");
            }
            else if (numberQuestion == 5)
            {
                SoundManager.PlayMusic("question_6");
            }
            else if (numberQuestion == 6)
            {
                SoundManager.PlayMusic("question_7");
            }
            else if (numberQuestion == 7)
            {
                SoundManager.PlayMusic("question_8");
            }
            else if (numberQuestion == 8)
            {
                SoundManager.PlayMusic("question_9");
            }
            else if (numberQuestion == 9)
            {
                SoundManager.PlayMusic("question_10");
            }
            else if (numberQuestion == 10)
            {
                SoundManager.PlayMusic("question_11");
            }
            else if (numberQuestion == 11)
            {
                SoundManager.PlayMusic("question_12");
            }
        }
        else if (mode == 2)
        {
            // Mode 2 reuses the mode 1 tracks shifted by three rungs: rung 5 gives question_3 and
            // rung 14 gives question_12.
            if (numberQuestion < 5)
            {
                SoundManager.PlayMusic("question_1-2");
            }
            else if (numberQuestion == 5)
            {
                SoundManager.PlayMusic("question_3");
            }
            else if (numberQuestion == 6)
            {
                SoundManager.PlayMusic("question_4");
            }
            else if (numberQuestion == 7)
            {
                SoundManager.PlayMusic("question_5");
            }
            else if (numberQuestion == 8)
            {
                SoundManager.PlayMusic("question_6");
            }
            else if (numberQuestion == 9)
            {
                SoundManager.PlayMusic("question_7");
            }
            else if (numberQuestion == 10)
            {
                SoundManager.PlayMusic("question_8");
            }
            else if (numberQuestion == 11)
            {
                SoundManager.PlayMusic("question_9");
            }
            else if (numberQuestion == 12)
            {
                SoundManager.PlayMusic("question_10");
            }
            else if (numberQuestion == 13)
            {
                SoundManager.PlayMusic("question_11");
            }
            else if (numberQuestion == 14)
            {
                SoundManager.PlayMusic("question_12");
            }
        }
        else if (mode == 3)
        {
            // Mode 3 has its own time_quest tracks, named for the next question; e.g. rung 9 gives
            // time_quest_10.
            if (numberQuestion < 5)
            {
                SoundManager.PlayMusic("time_quest_1-5");
            }
            else if (numberQuestion == 5)
            {
                SoundManager.PlayMusic("time_quest_6");
            }
            else if (numberQuestion == 6)
            {
                SoundManager.PlayMusic("time_quest_7");
            }
            else if (numberQuestion == 7)
            {
                SoundManager.PlayMusic("time_quest_8");
            }
            else if (numberQuestion == 8)
            {
                SoundManager.PlayMusic("time_quest_9");
            }
            else if (numberQuestion == 9)
            {
                SoundManager.PlayMusic("time_quest_10");
            }
            else if (numberQuestion == 10)
            {
                SoundManager.PlayMusic("time_quest_11");
            }
            else if (numberQuestion == 11)
            {
                SoundManager.PlayMusic("time_quest_12");
            }
            else if (numberQuestion == 12)
            {
                SoundManager.PlayMusic("time_quest_13");
            }
            else if (numberQuestion == 13)
            {
                SoundManager.PlayMusic("time_quest_14");
            }
            else if (numberQuestion == 14)
            {
                SoundManager.PlayMusic("time_quest_15");
            }
        }
    }
    void PlaySoundAccept()
    {
        // Sound when an answer is locked in from question 3 (mode 1) or 6 (modes 2 and 3); modes 2
        // and 3 use the mode 1 sequence three rungs later, and some sounds repeat.
        if (mode == 1)
        {
            if (numberQuestion == 3)
            {
                SoundManager.PlaySound("accepted_3");
            }
            else if (numberQuestion == 4)
            {
                SoundManager.PlaySound("accepted_5");
            }
            else if (numberQuestion == 5)
            {
                SoundManager.PlaySound("accepted_6");
            }
            else if (numberQuestion == 6)
            {
                SoundManager.PlaySound("accepted_8");
            }
            else if (numberQuestion == 7)
            {
                SoundManager.PlaySound("accepted_9");
            }
            else if (numberQuestion == 8)
            {
                SoundManager.PlaySound("accepted_5");
            }
            else if (numberQuestion == 9)
            {
                SoundManager.PlaySound("accepted_7");
            }
            else if (numberQuestion == 10)
            {
                SoundManager.PlaySound("accepted_9");
            }
            else if (numberQuestion == 11)
            {
                SoundManager.PlaySound("accepted_10");
            }
            else if (numberQuestion == 12)
            {
                SoundManager.PlaySound("accepted_12_1");
            }
        }
        else if (mode == 2 || mode == 3)
        {
            if (numberQuestion == 6)
            {
                SoundManager.PlaySound("accepted_3");
            }
            else if (numberQuestion == 7)
            {
                SoundManager.PlaySound("accepted_5");
            }
            else if (numberQuestion == 8)
            {
                SoundManager.PlaySound("accepted_6");
            }
            else if (numberQuestion == 9)
            {
                SoundManager.PlaySound("accepted_8");
            }
            else if (numberQuestion == 10)
            {
                SoundManager.PlaySound("accepted_9");
            }
            else if (numberQuestion == 11)
            {
                SoundManager.PlaySound("accepted_5");
            }
            else if (numberQuestion == 12)
            {
                SoundManager.PlaySound("accepted_7");
            }
            else if (numberQuestion == 13)
            {
                SoundManager.PlaySound("accepted_9");
            }
            else if (numberQuestion == 14)
            {
                SoundManager.PlaySound("accepted_10");
            }
            else if (numberQuestion == 15)
            {
                SoundManager.PlaySound("accepted_12_1");
            }
        }
    }
    void PlaySoundSuccessfull()
    {
        // The safe-rung sound, statistic and light take priority over the rung's normal success
        // sound.
        if (mode == 1)
        {
            if (numberQuestion == fireproofSum + 1)
            {
                Statistic.Change("fire_p");
                SoundManager.PlaySound("fireproof");
                Background.GetComponent<Background>().LightFireproof();
            }
            else if (numberQuestion < 2)
            {
                SoundManager.PlaySound("successfull_1");
            }
            else if (numberQuestion == 2)
            {
                SoundManager.PlaySound("successfull_2");
            }
            else if (numberQuestion == 3)
            {
                SoundManager.PlaySound("successfull_3");
            }
            else if (numberQuestion == 4)
            {
                SoundManager.PlaySound("successfull_4");
            }
            else if (numberQuestion == 5)
            {
                SoundManager.PlaySound("successfull_5");
            }
            else if (numberQuestion == 6)
            {
                SoundManager.PlaySound("successfull_6");
            }
            else if (numberQuestion == 7)
            {
                SoundManager.PlaySound("successfull_7");
            }
            else if (numberQuestion == 8)
            {
                SoundManager.PlaySound("successfull_8");
            }
            else if (numberQuestion == 9)
            {
                SoundManager.PlaySound("successfull_9");
            }
            else if (numberQuestion == 10)
            {
                SoundManager.PlaySound("successfull_10");
            }
            else if (numberQuestion == 11)
            {
                SoundManager.PlaySound("successfull_11");
            }
            else if (numberQuestion == 12)
            {
                SoundManager.PlaySound("won");
            }
        }
        else if (mode == 2 || mode == 3)
        {
            // In modes 2 and 3 rungs 5 and 10 are always safe.
            if (numberQuestion == 5 || numberQuestion == 10)
            {
                Statistic.Change("fire_p");
                SoundManager.PlaySound("fireproof");
                Background.GetComponent<Background>().LightFireproof();
            }
            else if (numberQuestion < 5)
            {
                SoundManager.PlaySound("successfull_1");
            }
            else if (numberQuestion == 5)
            {
                SoundManager.PlaySound("successfull_2");
            }
            else if (numberQuestion == 6)
            {
                SoundManager.PlaySound("successfull_3");
            }
            else if (numberQuestion == 7)
            {
                SoundManager.PlaySound("successfull_4");
            }
            else if (numberQuestion == 8)
            {
                SoundManager.PlaySound("successfull_5");
            }
            else if (numberQuestion == 9)
            {
                SoundManager.PlaySound("successfull_6");
            }
            else if (numberQuestion == 10)
            {
                SoundManager.PlaySound("successfull_7");
            }
            else if (numberQuestion == 11)
            {
                SoundManager.PlaySound("successfull_8");
            }
            else if (numberQuestion == 12)
            {
                SoundManager.PlaySound("successfull_9");
            }
            else if (numberQuestion == 13)
            {
                SoundManager.PlaySound("successfull_10");
            }
            else if (numberQuestion == 14)
            {
                SoundManager.PlaySound("successfull_11");
            }
            else if (numberQuestion == 15)
            {
                SoundManager.PlaySound("won");
            }
        }
    }
    private void FiftyTipHelp(int rand1, int rand2)
    {
        // Hides two slots with the removed-answer sprite, hidden text and disabled buttons;
        // FiftyTipBool then tells audience and call that only two answers remain.
        waitButtons[rand1].image.overrideSprite = imgButtonsSelect[rand1 + 12];
        waitButtons[rand2].image.overrideSprite = imgButtonsSelect[rand2 + 12];
        answersText[rand1].GetComponent<Text>().enabled = false;
        answersText[rand2].GetComponent<Text>().enabled = false;
        waitButtons[rand1].interactable = false;
        waitButtons[rand2].interactable = false;
        FiftyTipBool = true;
    }
    //Право на ошибку
    IEnumerator x2Tip(int index)
    {
        // Pauses the mode 3 timer unless freeze already stopped it.
        if (mode == 3)
        {
            if (timerFreezeTip == false)
                GetComponent<Timer>().PauseTimer(true);
        }
        // Shows the wrong pick as chosen for 2 seconds, then removes it from play with the
        // removed-answer sprite.
        waitButtons[index].image.overrideSprite = imgButtonsSelect[index];
        answersText[index].color = new Color32(0, 0, 0, 255);
        PlaySoundAccept();
        yield return new WaitForSeconds(2f);
        // The second x2 cue replaces the first in both music and sound.
        SoundManager.PlayMusic("x2_2");
        SoundManager.PlaySound("x2_2").SetVolume(0.8f);
        waitButtons[index].image.overrideSprite = imgButtonsSelect[index + 12];
        answersText[index].GetComponent<Text>().enabled = false;
        waitButtons[index].interactable = false;
    }
    //Помощь зала
    private void AudienceTipHelp(float right, float wrong1, float wrong2, float wrong3)
    {
        // Scales the weights to percentages of their sum; e.g. 20, 30, 25 and 25 give 20%, 30%,
        // 25% and 25%.
        if (FiftyTipBool == false)
        {
            float summ = right + wrong1 + wrong2 + wrong3;
            right = (right / summ) * 100;
            wrong1 = (wrong1 / summ) * 100;
            wrong2 = (wrong2 / summ) * 100;
            wrong3 = (wrong3 / summ) * 100;
            StartCoroutine(AudienceTip(right, wrong1, wrong2, wrong3));
        }
        else
        {
            // With 50/50 only right and wrong1 are used: weights 50 and 25 give 66.7% and 33.3%.
            float summ = right + wrong1;
            right = (right / summ) * 100;
            wrong1 = (wrong1 / summ) * 100;
            StartCoroutine(AudienceTip(right, wrong1, 0, 0));
        }
    }

    IEnumerator AudienceTip(float right, float wrong1, float wrong2, float wrong3)
    {
        // Waits 2 seconds for the panel, then sizes each bar to 300 units at 100%, e.g. 40% gives
        // 120.
        yield return new WaitForSeconds(2f);
        float wrongColum3 = 0;
        float[] wrongMass = { wrong1, wrong2, wrong3 };
        string[] formatStr = new string[3];
        int j = 0;
        float rightColum = 300 * right / 100;
        float wrongColum1 = 300 * wrong1 / 100;
        float wrongColum2 = 300 * wrong2 / 100;
        wrongColum3 = 300 * wrong3 / 100;
        float[] wrongColumMass = { wrongColum1, wrongColum2, wrongColum3 };

        // Wrong values go to the wrong slots in slot order through j; with 50/50 only the correct
        // slot and FiftyAudience are written, with wrong1 on the latter.
        if (FiftyTipBool == false)
        {
            for (int i = 0; i < 4; i++)
            {
                if (answersText[i].text == crntQ.answers[0])
                {
                    // Shown rounded to whole numbers, so the four labels may not add to exactly
                    // 100.
                    string rightStr = string.Format("{0:0}", right);
                    audienceText[i].text = rightStr + "%";
                    audienceColum[i].rectTransform.sizeDelta = new Vector2(audienceColum[i].rectTransform.sizeDelta.x,
                        rightColum);
                }
                else
                {
                    formatStr[j] = string.Format("{0:0}", wrongMass[j]);
                    audienceText[i].text = formatStr[j] + "%";
                    audienceColum[i].rectTransform.sizeDelta = new Vector2(audienceColum[i].rectTransform.sizeDelta.x,
                        wrongColumMass[j]);
                    j++;
                }
            }
        }
        else
        {
            for (int i = 0; i < 4; i++)
            {
                if (answersText[i].text == crntQ.answers[0])
                {
                    string rightStr = string.Format("{0:0}", right);
                    audienceText[i].text = rightStr + "%";
                    audienceColum[i].rectTransform.sizeDelta = new Vector2(audienceColum[i].rectTransform.sizeDelta.x,
                        rightColum);
                }
                if (i == FiftyAudience)
                {
                    formatStr[j] = string.Format("{0:0}", wrongMass[j]);
                    audienceText[i].text = formatStr[j] + "%";
                    audienceColum[i].rectTransform.sizeDelta = new Vector2(audienceColum[i].rectTransform.sizeDelta.x,
                        wrongColumMass[j]);
                    j++;
                }
            }
        }
        // After 1 second the music fades back and buttons return.
        yield return new WaitForSeconds(1f);
        if (volumeTemp != 0)
        {
            StartCoroutine(smoothVolume(false));
        }
        OIButtons(1);
        // Mode 3 restarts the timer for the current tier and replays the track of the question on
        // screen (time_quest_n here, not the next question), unless freeze is active, in which
        // case only the freeze flag is cleared.
        if (mode == 3)
        {
            if (timerFreezeTip == false)
            {
                if (numberQuestion <= 5)
                {
                    GetComponent<Timer>().StartTimer(15);
                }
                else if (numberQuestion > 5 && numberQuestion <= 10)
                {
                    GetComponent<Timer>().StartTimer(30);
                }
                else if (numberQuestion > 10 && numberQuestion < 15)
                {
                    GetComponent<Timer>().StartTimer(45);
                }
                else
                {
                    GetComponent<Timer>().StartTimer(60);
                }
                SoundManager.StopMusic();
                if (numberQuestion < 6)
                {
                    SoundManager.PlayMusic("time_quest_1-5");
                }
                else if (numberQuestion == 6)
                {
                    SoundManager.PlayMusic("time_quest_6");
                }
                else if (numberQuestion == 7)
                {
                    SoundManager.PlayMusic("time_quest_7");
                }
                else if (numberQuestion == 8)
                {
                    SoundManager.PlayMusic("time_quest_8");
                }
                else if (numberQuestion == 9)
                {
                    SoundManager.PlayMusic("time_quest_9");
                }
                else if (numberQuestion == 10)
                {
                    SoundManager.PlayMusic("time_quest_10");
                }
                else if (numberQuestion == 11)
                {
                    SoundManager.PlayMusic("time_quest_11");
                }
                else if (numberQuestion == 12)
                {
                    SoundManager.PlayMusic("time_quest_12");
                }
                else if (numberQuestion == 13)
                {
                    SoundManager.PlayMusic("time_quest_13");
                }
                else if (numberQuestion == 14)
                {
                    SoundManager.PlayMusic("time_quest_14");
                }
                else if (numberQuestion == 15)
                {
                    SoundManager.PlayMusic("time_quest_15");
                }
            }
            else
            {
                timerFreezeTip = false;
            }
        }
    }
    public void AudienceDefault()
    {
        // Resets labels to 0% and bars to height 5.
        for (int i = 0; i < 4; i++)
        {
            audienceText[i].text = 0 + "%";
            audienceColum[i].rectTransform.sizeDelta = new Vector2(audienceColum[i].rectTransform.sizeDelta.x, 5
                );
        }
    }
    //Замена вопроса
    IEnumerator SwitchIE()
    {
        // Pauses the timer unless freeze already stopped it.
        if (mode == 3)
        {
            if (timerFreezeTip == false)
                GetComponent<Timer>().PauseTimer(true);
        }
        // Reveals the correct answer of the discarded question by flashing it, then swaps
        // questions.
        int indexRight = 0;
        for (int i = 0; i < 4; i++)
        {
            if (answersText[i].text == crntQ.answers[0])
            {
                indexRight = i;
                break;
            }
        }
        waitButtons[indexRight].image.overrideSprite = imgButtonsSelect[indexRight + 4];
        yield return new WaitForSeconds(0.2f);
        waitButtons[indexRight].image.overrideSprite = imgButtonsSelect[indexRight];
        yield return new WaitForSeconds(0.2f);
        waitButtons[indexRight].image.overrideSprite = imgButtonsSelect[indexRight + 4];
        yield return new WaitForSeconds(0.2f);
        waitButtons[indexRight].image.overrideSprite = imgButtonsSelect[indexRight];
        yield return new WaitForSeconds(0.2f);
        waitButtons[indexRight].image.overrideSprite = imgButtonsSelect[indexRight + 4];
        yield return new WaitForSeconds(1f);
        waitButtons[indexRight].image.overrideSprite = imgButtonsSelect[indexRight + 8];
        answersText[indexRight].color = new Color32(255, 255, 255, 255);
        SoundManager.PlaySound("switch").SetVolume(0.6f);
        // switchOut plays, RemoveQuestions drops the old question and draws a new one on the same
        // rung while switchBool is still set, then switchIn shows it; clearing switchBool only
        // afterwards is what keeps the rung and any freeze.
        GetComponent<MyAnimation>().QuestionPanel("switchOut");
        yield return new WaitForSeconds(0.6f);
        RemoveQuestions();
        yield return new WaitForSeconds(0.2f);
        GetComponent<MyAnimation>().QuestionPanel("switchIn");
        switchBool = false;
        OIButtons(1);
        // PlayMusicQuestions is called with the unchanged rung, as after a correct answer.
        if (mode == 3)
        {
            SoundManager.StopMusic();
            PlayMusicQuestions();
        }
        // A freeze keeps the swapped-in question's timer stopped (questionGenerate keeps the flag).
        if (mode == 3 && timerFreezeTip == false)
        {
            if (numberQuestion <= 5)
            {
                GetComponent<Timer>().StartTimer(15);
            }
            else if (numberQuestion > 5 && numberQuestion <= 10)
            {
                GetComponent<Timer>().StartTimer(30);
            }
            else if (numberQuestion > 10 && numberQuestion < 15)
            {
                GetComponent<Timer>().StartTimer(45);
            }
            else
            {
                GetComponent<Timer>().StartTimer(60);
            }
            GetComponent<Timer>().PauseTimer(false);
        }
    }
    public void TakeMoney(string value)
    {
        // yes ends the game by walking away; no and open close and open the confirmation panel.
        if (value.StartsWith("yes"))
        {
            if (mode == 3)
            {
                GetComponent<Timer>().StopTimer();
            }
            takeMoneyPanel.SetActive(false);
            SoundManager.StopMusic();
            StartCoroutine(ShowCorrect());
        }
        else if (value.StartsWith("no"))
        {
            // The volume is only restored while music is above 0.4; open lowered music above 0.4
            // to 0.5 and stored the old level in volume.
            if (SoundManager.GetMusicVolume() > 0.4)
            {
                SoundManager.SetMusicVolume(volume);
            }
            takeMoneyPanel.SetActive(false);
        }
        else if (value.StartsWith("open"))
        {
            volume = SoundManager.GetMusicVolume();
            if (SoundManager.GetMusicVolume() > 0.4)
            {
                SoundManager.SetMusicVolume(0.5f);
            }
            takeMoneyPanel.SetActive(true);
        }

    }
    IEnumerator ShowCorrect()
    {
        int indexRight = 0;
        // Reveals the correct answer like a loss, then sets takeMoneyBool so End pays the last
        // answered rung.
        OIButtons(0);
        for (int i = 0; i < 4; i++)
        {
            if (answersText[i].text == crntQ.answers[0])
            {
                indexRight = i;
                break;
            }
        }
        yield return new WaitForSeconds(1f);
        waitButtons[indexRight].image.overrideSprite = imgButtonsSelect[indexRight + 4];
        yield return new WaitForSeconds(0.2f);
        waitButtons[indexRight].image.overrideSprite = imgButtonsSelect[indexRight];
        yield return new WaitForSeconds(0.2f);
        waitButtons[indexRight].image.overrideSprite = imgButtonsSelect[indexRight + 4];
        yield return new WaitForSeconds(0.2f);
        waitButtons[indexRight].image.overrideSprite = imgButtonsSelect[indexRight];
        yield return new WaitForSeconds(0.2f);
        waitButtons[indexRight].image.overrideSprite = imgButtonsSelect[indexRight + 4];
        yield return new WaitForSeconds(1f);
        waitButtons[indexRight].image.overrideSprite = imgButtonsSelect[indexRight + 8];
        answersText[indexRight].color = new Color32(255, 255, 255, 255);
        Statistic.Change("take_m");
        questionPanel.SetActive(true);
        // Puts back the music volume lowered when the panel opened.
        if (SoundManager.GetMusicVolume() > 0.4)
        {
            SoundManager.SetMusicVolume(volume);
        }

        questionPanel.SetActive(false);
        takeMoneyPanel.SetActive(false);
        takeMoneyBool = true;
        Background.GetComponent<Background>().DefaultIEP();
        // End skips the money sound at the final question, so it is played here for that case.
        if (mode == 1)
        {
            if (numberQuestion == 12)
            {
                SoundManager.PlaySound("money").SetVolume(0.8f);
            }
        }
        else if (mode == 2 || mode == 3)
        {
            if (numberQuestion == 15)
            {
                SoundManager.PlaySound("money").SetVolume(0.8f);
            }
        }
        OIButtons(1);
        End();
    }
    public void resultPanel(string value)
    {
        // home fades sound effects, restarts the menu music and resets to the start panel.
        if (value.StartsWith("home"))
        {

            if (SoundManager.GetSoundVolume() != 0)
            {
                volumeSoundTemp = SoundManager.GetSoundVolume();
                StartCoroutine(smoothVolumeSound(true));
            }
            SoundManager.PlayMusic("main");
            DefaultStartPanel();
            GetComponent<MyAnimation>().resultsButton.SetActive(false);
            backButtonSystem.status = "main";
        }
    }
    public void Result()
    {
        // The count animation runs alongside; RemoveQuestions drops the last question, moves the
        // rung and draws again, and waitTapB is cleared so a stray tap cannot continue.
        StartCoroutine(resultAnim());
        RemoveQuestions();
        waitTapB = false;
    }

    IEnumerator resultAnim()
    {
        // Counts wonSumEnd into score in 100 steps of wonSumEnd / 100 after 4.5 seconds, one step
        // per 0.01 seconds or frame. The loop stops only on exact equality, which holds because
        // every ladder amount is a multiple of 100; e.g. 25,000 moves 250 per step.
        scoreTemp = score;
        scoreTemp = scoreTemp + wonSumEnd;
        int divider = wonSumEnd / 100;
        int moneyWon = wonSumEnd;
        scoreText.text = string.Format("{0:N0}", score);
        yield return new WaitForSeconds(4.5f);
        // With nothing won the count is skipped.
        if (wonSumEnd != 0)
        {
            while (score != scoreTemp)
            {
                score += divider;
                moneyWon -= divider;
                scoreText.text = string.Format("{0:N0}", score);
                manyText.text = string.Format("{0:N0}", moneyWon);
                yield return new WaitForSeconds(0.01f);
            }
        }
        GetComponent<MyAnimation>().resultsButton.SetActive(true);
        infoPanel.SetActive(true);
        // An interstitial follows a game that reached question 4 in the free version, if one is
        // loaded; banerisload records that one was ready and is cleared when it is shown.
        if (Appodeal.isLoaded(Appodeal.INTERSTITIAL))
        {
            banerisload = true;
            if (numberQuestion > 3 && !FullVersion)
            {
                Appodeal.show(Appodeal.INTERSTITIAL);
                banerisload = false;
            }
        }
        // Cleared so the next game starts its count target from score.
        scoreTemp = 0;
    }

    IEnumerator smoothVolume(bool flag)
    {
        // Steps music volume by 0.05 every 0.05 seconds, so a fade from 1.0 takes about 1 second.
        // The clamp to 0 or volumeTemp makes the float equality in each loop condition reachable.
        if (flag)
        {
            float volume = volumeTemp;
            while (volume != 0)
            {
                volume -= 0.05f;
                SoundManager.SetMusicVolume(volume);
                yield return new WaitForSeconds(0.05f);
                if (volume < 0)
                {
                    volume = 0.0f;
                }
            }
        }
        else
        {
            float volume = 0.0f;
            while (volume != volumeTemp)
            {
                volume += 0.05f;
                SoundManager.SetMusicVolume(volume);
                yield return new WaitForSeconds(0.05f);
                if (volume > volumeTemp)
                {
                    volume = volumeTemp;
                }
            }
        }
    }
    IEnumerator smoothVolumeSound(bool flag)
    {
        // Only fading out is handled. After reaching 0 it stops pausable sounds and restores the
        // saved volume, so later effects play at full level. Rung 8 (mode 1) or 11 (modes 2 and 3)
        // is skipped to keep the hard_play intro.
        if (flag)
        {
            float volume = volumeSoundTemp;
            if (mode == 1)
            {
                if (numberQuestion != 8)
                {
                    while (volume != 0)
                    {
                        volume -= 0.05f;
                        SoundManager.SetSoundVolume(volume);
                        yield return new WaitForSeconds(0.05f);
                        if (volume < 0)
                        {
                            volume = 0.0f;
                        }
                    }
                    SoundManager.StopAllPausableSounds();
                    SoundManager.SetSoundVolume(volumeSoundTemp);
                }
            }
            else if (mode == 2 || mode == 3)
            {
                if (numberQuestion != 11)
                {
                    while (volume != 0)
                    {
                        volume -= 0.05f;
                        SoundManager.SetSoundVolume(volume);
                        yield return new WaitForSeconds(0.05f);
                        if (volume < 0)
                        {
                            volume = 0.0f;
                        }
                    }
                    SoundManager.StopAllPausableSounds();
                    SoundManager.SetSoundVolume(volumeSoundTemp);
                }
            }

        }
    }
    public void OIButtons(int index)
    {
        // Public switch for all buttons: 0 off, 1 on, other values ignored.
        if (index == 0)
        {
            allBtn_Off_On(0);
        }
        else if (index == 1)
        {
            allBtn_Off_On(1);
        }
    }
    //Доп кнопки !
    private void TipsButton_Off_On(int index)
    {
        // Only tips still interactable are dimmed or restored, so a used tip keeps its disabled
        // state; reward and random-tip buttons and the walk-away button follow along.
        if (index == 0)
        {
            for (int i = 0; i < 6; i++)
            {
                if (tipsButton[i].interactable == true)
                {
                    tipsButton[i].GetComponent<Image>().raycastTarget = false;
                    tipsButton[i].GetComponent<Image>().color = new Vector4(1, 1, 1, 0.5f);
                }
            }
            rewardedTip.GetComponent<Button>().interactable = false;
            addTip.GetComponent<Button>().interactable = false;
            takeMoneyButton.interactable = false; takeMoneyButton.GetComponent<Image>().color = new Vector4(1, 1, 1, 0.3f);
        }
        else
        {
            for (int i = 0; i < 6; i++)
            {
                if (tipsButton[i].interactable == true)
                {
                    tipsButton[i].GetComponent<Image>().raycastTarget = true;
                    tipsButton[i].GetComponent<Image>().color = new Vector4(1, 1, 1, 1);
                }
            }
            rewardedTip.GetComponent<Button>().interactable = true;
            addTip.GetComponent<Button>().interactable = true;
            takeMoneyButton.interactable = true; takeMoneyButton.GetComponent<Image>().color = new Vector4(1, 1, 1, 0.62f);
        }
    }
    void allBtn_Off_On(int index)
    {
        // Turns off clicks on the first four tip buttons and all four answer buttons, then applies
        // the shared tip dimming.
        if (index == 0)
        {
            for (int i = 0; i < 4; i++)
            {
                tipsButton[i].GetComponent<Image>().raycastTarget = false;
                waitButtons[i].interactable = false;
            }
            rewardedTip.GetComponent<Button>().interactable = false;
            takeMoneyButton.interactable = false;
            TipsButton_Off_On(0);
        }
        else
        {
            for (int i = 0; i < 4; i++)
            {
                // After audience on this question, the i++ skips the audience tip button: answer 2
                // is enabled, then tip 3 and answer 3, and the loop ends.
                if (i == 2 && thisAudience)
                {
                    waitButtons[i].interactable = true; i++;
                }
                tipsButton[i].GetComponent<Image>().raycastTarget = true;
                waitButtons[i].interactable = true;
            }
            rewardedTip.GetComponent<Button>().interactable = true;
            takeMoneyButton.interactable = true;
            TipsButton_Off_On(1);
        }
    }
    public void ButtonOnOff(int index)
    {
        allBtn_Off_On(index);
    }
    public void ResetGame()
    {
        // Wipes progress: score and the first-start flag, all six pools back to defaults, the
        // store colour, BuyTimer's buy flag in the free version, and the NewText markers.
        score = 0;
        firstStart = 0;
        ReadDefault(6);
        _Store.GetComponent<Store>().SetStartColor(0);
        if (!FullVersion)
        {
            BuyTimerObj.GetComponent<BuyTimer>().buy = false;
            BuyTimerObj.GetComponent<BuyTimer>().Apply();
        }
        for (int i = 0; i < 3; i++)
        {
            // Each marker is re-flagged, applied and saved.
            newTexts[i].GetComponent<NewText>().status = true;
            newTexts[i].GetComponent<NewText>().Apply();
            newTexts[i].GetComponent<NewText>().SaveGame();
        }
    }

    private void AwardsGeneration()
    {
        // Shows the rewarded tip button after 3 seconds unless it is already visible.
        if (!rewardedTip.activeSelf)
        {
            StartCoroutine(rewardedActiveButton());
        }
    }
    public void ConfirmationAward(string value)
    {
        // open draws the tip to award, leaving out fifty or audience when used on this question:
        // three choices if one was used, two if both, four otherwise. numberTip records the pick
        // as 1 switch, 2 x2, 3 audience, 4 fifty.
        if (value.StartsWith("open"))
        {
            if (this50x50 == true && thisAudience == false)
            {
                switch (UnityEngine.Random.Range(0, 3))
                {
                    case 0:
                        rewardetNameTip.text = "Замена вопроса";
                        rewardedTipImage.overrideSprite = tipImages[0];
                        rewardNameTip.text = "Замена вопроса";
                        rewardTipImage.overrideSprite = tipImages[0];
                        numberTip = 1;
                        break;
                    case 1:
                        rewardetNameTip.text = "Право на ошибку";
                        rewardedTipImage.overrideSprite = tipImages[1];
                        rewardNameTip.text = "Право на ошибку";
                        rewardTipImage.overrideSprite = tipImages[1];
                        numberTip = 2;
                        break;
                    case 2:
                        rewardetNameTip.text = "Помощь зала";
                        rewardedTipImage.overrideSprite = tipImages[2];
                        rewardNameTip.text = "Помощь зала";
                        rewardTipImage.overrideSprite = tipImages[2];
                        numberTip = 3;
                        break;
                }
            }
            else if (thisAudience == true && this50x50 == false)
            {
                switch (UnityEngine.Random.Range(0, 3))
                {
                    case 0:
                        rewardetNameTip.text = "Замена вопроса";
                        rewardedTipImage.overrideSprite = tipImages[0];
                        rewardNameTip.text = "Замена вопроса";
                        rewardTipImage.overrideSprite = tipImages[0];
                        numberTip = 1;
                        break;
                    case 1:
                        rewardetNameTip.text = "Право на ошибку";
                        rewardedTipImage.overrideSprite = tipImages[1];
                        rewardNameTip.text = "Право на ошибку";
                        rewardTipImage.overrideSprite = tipImages[1];
                        numberTip = 2;
                        break;
                    case 2:
                        rewardetNameTip.text = "50 на 50";
                        rewardedTipImage.overrideSprite = tipImages[3];
                        rewardNameTip.text = "50 на 50";
                        rewardTipImage.overrideSprite = tipImages[3];
                        numberTip = 4;
                        break;
                }
            }
            else if (this50x50 == true && thisAudience == true)
            {
                switch (UnityEngine.Random.Range(0, 2))
                {
                    case 0:
                        rewardetNameTip.text = "Замена вопроса";
                        rewardedTipImage.overrideSprite = tipImages[0];
                        rewardNameTip.text = "Замена вопроса";
                        rewardTipImage.overrideSprite = tipImages[0];
                        numberTip = 1;
                        break;
                    case 1:
                        rewardetNameTip.text = "Право на ошибку";
                        rewardedTipImage.overrideSprite = tipImages[1];
                        rewardNameTip.text = "Право на ошибку";
                        rewardTipImage.overrideSprite = tipImages[1];
                        numberTip = 2;
                        break;
                }
            }
            else
            {
                switch (UnityEngine.Random.Range(0, 4))
                {
                    case 0:
                        rewardetNameTip.text = "Замена вопроса";
                        rewardedTipImage.overrideSprite = tipImages[0];
                        rewardNameTip.text = "Замена вопроса";
                        rewardTipImage.overrideSprite = tipImages[0];
                        numberTip = 1;
                        break;
                    case 1:
                        rewardetNameTip.text = "Право на ошибку";
                        rewardedTipImage.overrideSprite = tipImages[1];
                        rewardNameTip.text = "Право на ошибку";
                        rewardTipImage.overrideSprite = tipImages[1];
                        numberTip = 2;
                        break;
                    case 2:
                        rewardetNameTip.text = "Помощь зала";
                        rewardedTipImage.overrideSprite = tipImages[2];
                        rewardNameTip.text = "Помощь зала";
                        rewardTipImage.overrideSprite = tipImages[2];
                        numberTip = 3;
                        break;
                    case 3:
                        rewardetNameTip.text = "50 на 50";
                        rewardedTipImage.overrideSprite = tipImages[3];
                        rewardNameTip.text = "50 на 50";
                        rewardTipImage.overrideSprite = tipImages[3];
                        numberTip = 4;
                        break;
                }
            }
            // The offer button hides while the panel shows the drawn tip.
            rewardedTip.SetActive(false);
            rewardedPanel.SetActive(true);
        }
        // yes pauses the mode 3 timer and shows the video; the tip is granted in ShowVideo.
        if (value.StartsWith("yes"))
        {
            if (mode == 3)
            {
                GetComponent<Timer>().PauseTimer(true);
            }
            StartCoroutine(ShowVideo());
        }
        // no closes the offer and forgets the drawn tip; questionConstr may show the button again
        // on a later question.
        if (value.StartsWith("no"))
        {
            StartCoroutine(rewardedWindowClosed());
            numberTip = 0;
        }
        // use applies the tip through Tips with useRewardTip set, so the regular button stays
        // available; the regular button is dimmed for this question only and questionConstr
        // restores it.
        if (value.StartsWith("use"))
        {
            if (numberTip == 1)
            {
                Tips("switch");
            }
            else if (numberTip == 2)
            {
                Tips("x2");
                tipsButton[3].GetComponent<Image>().raycastTarget = false;
                tipsButton[3].GetComponent<Image>().color = new Vector4(1, 1, 1, 0.5f);
            }
            else if (numberTip == 3)
            {
                Tips("audience");
                tipsButton[2].GetComponent<Image>().raycastTarget = false;
                tipsButton[2].GetComponent<Image>().color = new Vector4(1, 1, 1, 0.5f);
            }
            else if (numberTip == 4)
            {
                Tips("fifty");
                tipsButton[0].GetComponent<Image>().raycastTarget = false;
                tipsButton[0].GetComponent<Image>().color = new Vector4(1, 1, 1, 0.5f);
                // Fifty does not restart a paused timer itself, so in mode 3 the timer and the
                // track of the question on screen restart here unless freeze is active.
                if (mode == 3 && timerFreezeTip == false)
                {
                    if (numberQuestion <= 5)
                    {
                        GetComponent<Timer>().StartTimer(15);
                    }
                    else if (numberQuestion > 5 && numberQuestion <= 10)
                    {
                        GetComponent<Timer>().StartTimer(30);
                    }
                    else if (numberQuestion > 10 && numberQuestion < 15)
                    {
                        GetComponent<Timer>().StartTimer(45);
                    }
                    else
                    {
                        GetComponent<Timer>().StartTimer(60);
                    }
                    SoundManager.StopMusic();
                    if (numberQuestion < 6)
                    {
                        SoundManager.PlayMusic("time_quest_1-5");
                    }
                    else if (numberQuestion == 6)
                    {
                        SoundManager.PlayMusic("time_quest_6");
                    }
                    else if (numberQuestion == 7)
                    {
                        SoundManager.PlayMusic("time_quest_7");
                    }
                    else if (numberQuestion == 8)
                    {
                        SoundManager.PlayMusic("time_quest_8");
                    }
                    else if (numberQuestion == 9)
                    {
                        SoundManager.PlayMusic("time_quest_9");
                    }
                    else if (numberQuestion == 10)
                    {
                        SoundManager.PlayMusic("time_quest_10");
                    }
                    else if (numberQuestion == 11)
                    {
                        SoundManager.PlayMusic("time_quest_11");
                    }
                    else if (numberQuestion == 12)
                    {
                        SoundManager.PlayMusic("time_quest_12");
                    }
                    else if (numberQuestion == 13)
                    {
                        SoundManager.PlayMusic("time_quest_13");
                    }
                    else if (numberQuestion == 14)
                    {
                        SoundManager.PlayMusic("time_quest_14");
                    }
                    else if (numberQuestion == 15)
                    {
                        SoundManager.PlayMusic("time_quest_15");
                    }
                }
            }
            // 10 blocks further reward offers this game.
            numberTip = 10;
            reward.SetActive(false);
        }
    }
    IEnumerator ShowVideo()
    {
        // Shows the video, marks the next tip as a reward tip and opens the use dialog after a
        // 1-second loading screen.
        dialogReward.SetActive(false);
        rewardedPanel.SetActive(false);
        Advertisement.Show();
        videoisload = false;
        useRewardTip = true;
        reward.SetActive(true);
        loadingReward.SetActive(true);
        yield return new WaitForSeconds(1f);
        loadingReward.SetActive(false);
        dialogReward.SetActive(true);
    }
    IEnumerator rewardedWindowClosed()
    {
        // The delay lets the closing animation play before the panel is hidden.
        yield return new WaitForSeconds(0.6f);
        rewardedPanel.SetActive(false);
    }
    IEnumerator rewardedActiveButton()
    {
        yield return new WaitForSeconds(3f);
        rewardedTip.SetActive(true);
    }
    //Подсказки вне игры
    public void ConfirmationAddTip(string value)
    {
        // Full-version twin of ConfirmationAward with the same exclusion rules and numberTip
        // codes; the choice is made at open and revealed after the Loading animation.
        if (value.StartsWith("open"))
        {
            if (this50x50 == true && thisAudience == false)
            {
                switch (UnityEngine.Random.Range(0, 3))
                {
                    case 0:
                        addNameTip.text = "Замена вопроса";
                        addTipImage.overrideSprite = tipImages[0];
                        numberTip = 1;
                        break;
                    case 1:
                        addNameTip.text = "Право на ошибку";
                        addTipImage.overrideSprite = tipImages[1];
                        numberTip = 2;
                        break;
                    case 2:
                        addNameTip.text = "Помощь зала";
                        addTipImage.overrideSprite = tipImages[2];
                        numberTip = 3;
                        break;
                }
            }
            else if (thisAudience == true && this50x50 == false)
            {
                switch (UnityEngine.Random.Range(0, 3))
                {
                    case 0:
                        addNameTip.text = "Замена вопроса";
                        addTipImage.overrideSprite = tipImages[0];
                        numberTip = 1;
                        break;
                    case 1:
                        addNameTip.text = "Право на ошибку";
                        addTipImage.overrideSprite = tipImages[1];
                        numberTip = 2;
                        break;
                    case 2:
                        addNameTip.text = "50 на 50";
                        addTipImage.overrideSprite = tipImages[3];
                        numberTip = 4;
                        break;
                }
            }
            else if (this50x50 == true && thisAudience == true)
            {
                switch (UnityEngine.Random.Range(0, 2))
                {
                    case 0:
                        addNameTip.text = "Замена вопроса";
                        addTipImage.overrideSprite = tipImages[0];
                        numberTip = 1;
                        break;
                    case 1:
                        addNameTip.text = "Право на ошибку";
                        addTipImage.overrideSprite = tipImages[1];
                        numberTip = 2;
                        break;
                }
            }
            else
            {
                switch (UnityEngine.Random.Range(0, 4))
                {
                    case 0:
                        addNameTip.text = "Замена вопроса";
                        addTipImage.overrideSprite = tipImages[0];
                        numberTip = 1;
                        break;
                    case 1:
                        addNameTip.text = "Право на ошибку";
                        addTipImage.overrideSprite = tipImages[1];
                        numberTip = 2;
                        break;
                    case 2:
                        addNameTip.text = "Помощь зала";
                        addTipImage.overrideSprite = tipImages[2];
                        numberTip = 3;
                        break;
                    case 3:
                        addNameTip.text = "50 на 50";
                        addTipImage.overrideSprite = tipImages[3];
                        numberTip = 4;
                        break;
                }
            }
            addTipPanel.SetActive(true);
        }
        if (value.StartsWith("yes"))
        {
            // Hides the in-game button so the tip is taken once per game; DefaultStartPanel and
            // Restart show it again.
            StartCoroutine(Loading());
            addTipInGameFull.SetActive(false);
        }
        if (value.StartsWith("no"))
        {
            StartCoroutine(AddTipWindowClosed());
            numberTip = 0;
        }
        if (value.StartsWith("use"))
        {
            // The same use flow as ConfirmationAward, ending with numberTip 10 and the use panel
            // closed.
            if (numberTip == 1)
            {
                Tips("switch");
            }
            else if (numberTip == 2)
            {
                Tips("x2");
                tipsButton[3].GetComponent<Image>().raycastTarget = false;
                tipsButton[3].GetComponent<Image>().color = new Vector4(1, 1, 1, 0.5f);
            }
            else if (numberTip == 3)
            {
                Tips("audience");
                tipsButton[2].GetComponent<Image>().raycastTarget = false;
                tipsButton[2].GetComponent<Image>().color = new Vector4(1, 1, 1, 0.5f);
            }
            else if (numberTip == 4)
            {
                Tips("fifty");
                tipsButton[0].GetComponent<Image>().raycastTarget = false;
                tipsButton[0].GetComponent<Image>().color = new Vector4(1, 1, 1, 0.5f);
                if (mode == 3 && timerFreezeTip == false)
                {
                    if (numberQuestion <= 5)
                    {
                        GetComponent<Timer>().StartTimer(15);
                    }
                    else if (numberQuestion > 5 && numberQuestion <= 10)
                    {
                        GetComponent<Timer>().StartTimer(30);
                    }
                    else if (numberQuestion > 10 && numberQuestion < 15)
                    {
                        GetComponent<Timer>().StartTimer(45);
                    }
                    else
                    {
                        GetComponent<Timer>().StartTimer(60);
                    }
                    SoundManager.StopMusic();
                    if (numberQuestion < 6)
                    {
                        SoundManager.PlayMusic("time_quest_1-5");
                    }
                    else if (numberQuestion == 6)
                    {
                        SoundManager.PlayMusic("time_quest_6");
                    }
                    else if (numberQuestion == 7)
                    {
                        SoundManager.PlayMusic("time_quest_7");
                    }
                    else if (numberQuestion == 8)
                    {
                        SoundManager.PlayMusic("time_quest_8");
                    }
                    else if (numberQuestion == 9)
                    {
                        SoundManager.PlayMusic("time_quest_9");
                    }
                    else if (numberQuestion == 10)
                    {
                        SoundManager.PlayMusic("time_quest_10");
                    }
                    else if (numberQuestion == 11)
                    {
                        SoundManager.PlayMusic("time_quest_11");
                    }
                    else if (numberQuestion == 12)
                    {
                        SoundManager.PlayMusic("time_quest_12");
                    }
                    else if (numberQuestion == 13)
                    {
                        SoundManager.PlayMusic("time_quest_13");
                    }
                    else if (numberQuestion == 14)
                    {
                        SoundManager.PlayMusic("time_quest_14");
                    }
                    else if (numberQuestion == 15)
                    {
                        SoundManager.PlayMusic("time_quest_15");
                    }
                }
            }
            numberTip = 10;
            addTipUsePanel.SetActive(false);
        }
    }
    IEnumerator Loading()
    {
        // Pauses the timer, then cycles the four tip images, 0.05 seconds each and then 0.1
        // seconds each, 0.6 seconds in all, before the dialog.
        GetComponent<Timer>().PauseTimer(true);
        dialogAddTip.SetActive(false);
        addTipPanel.SetActive(false);
        useRewardTip = true;
        addTipUsePanel.SetActive(true);
        loadingAddTip.SetActive(true);
        for (int i = 0; i < 8; i++)
        {
            if (i < 4)
            {
                addTipImageRand.overrideSprite = tipImages[i];
                yield return new WaitForSeconds(0.05f);
            }
            else
            {
                addTipImageRand.overrideSprite = tipImages[i - 4];
                yield return new WaitForSeconds(0.1f);
            }
        }
        loadingAddTip.SetActive(false);
        dialogAddTip.SetActive(true);
    }
    IEnumerator AddTipWindowClosed()
    {
        yield return new WaitForSeconds(0.6f);
        addTipPanel.SetActive(false);
    }
    public void RateGame()
    {
        // Opens the store page of the game.
        Application.OpenURL("market://details?id=com.example.quizgame");
    }
    public void GroupVK()
    {
        Application.OpenURL("https://vk.com/example_quiz_group"); //ссылка на группу
    }
    public void BuyWindow(string value)
    {
        // open and close toggle the buy panel; buy opens the full version's store page.
        if (value.StartsWith("open"))
        {
            buyPanel.SetActive(true);
        }
        else if (value.StartsWith("buy"))
        {
            Application.OpenURL("market://details?id=com.example.quizgame.full");
        }
        else if (value.StartsWith("close"))
        {
            buyPanel.SetActive(false);
        }
    }
    //отдельный сброс игры
    public void Restart()
    {
        // Starts a new game from the results screen in the same mode without the main menu: resets
        // rung, panels, tips and labels, then draws a question.
        numberQuestion = 1;
        treeSelBool = true;
        questionPanel.SetActive(false);
        resultsPanel.SetActive(false);
        allBtn_Off_On(1); confetti.SetActive(false); finalEffect.SetActive(false);
        numberTip = 0;
        infoPanel.SetActive(false);
        GetComponent<MyAnimation>().mainPanel.SetActive(true);
        GetComponent<MyAnimation>().Dot("allOff");
        ManyListDefault();
        GetComponent<MyAnimation>().resultsButton.SetActive(false);
        // All tip buttons become usable again for the new game.
        for (int i = 0; i < tipsButton.Length; i++)
            tipsButton[i].interactable = true;
        Background.GetComponent<Animator>().SetTrigger("in");

        Statistic.Change("games");
        if (mode == 1)
        {
            switchTip.SetActive(false);
            // The same safe-rung marking and colour capture as StartGame, in the same order.
            selectManyListDef[fireproofSum].GetComponent<Text>().color = new Color32(255, 255, 255, 255);
            tempColorList = selectManyListDef[0].GetComponent<Text>().color;
            selectManyListDef[0].GetComponent<Text>().color = new Color32(0, 0, 0, 255);
        }
        else if (mode == 3)
        {
            // Mode 3 resets the timer.
            GetComponent<Timer>().ResetTimer();
        }
        // Turning LightSystem off and on restarts its state before the start background.
        Background.GetComponent<Background>().LightSystem.SetActive(false);
        Background.GetComponent<Background>().LightSystem.SetActive(true);
        Background.GetComponent<Background>().Set("start");
        GetComponent<MyAnimation>().QuestionPanel("in");
        rewardedTip.SetActive(false);
        numberTip = 0;
        questionGenerate();
        FiftyTipBool = false;
        SoundManager.StopMusic();
        SoundManager.StopAllPausableSounds();
        SoundManager.PlaySoundUI("start").SetVolume(0.8f);
        if (FullVersion)
            addTipInGameFull.SetActive(true);
    }
    public void ChangeMode(int value)
    {
        // Acts only on a real change: shows that mode's ladder and moves the selector. Mode 1
        // disables Play unless bpSelector is active; modes 2 and 3 enable it.
        if (value == 1 && mode != value)
        {
            originalTree.SetActive(true);
            classicTree.SetActive(false);
            timerTree.SetActive(false);
            modeSelector.transform.localPosition = new Vector3(modeSelector.transform.localPosition.x, 95, modeSelector.transform.localPosition.z);
            mode = value;
            if (!fireproofPanel.GetComponent<fireproof>().bpSelector.activeSelf)
                fireproofPanel.GetComponent<fireproof>().playButton.interactable = false;
        }
        else if (value == 2 && mode != value)
        {
            originalTree.SetActive(false);
            classicTree.SetActive(true);
            timerTree.SetActive(false);
            modeSelector.transform.localPosition = new Vector3(modeSelector.transform.localPosition.x, 0, modeSelector.transform.localPosition.z);
            mode = value;
            fireproofPanel.GetComponent<fireproof>().PlayButtonOn();
        }
        else if (value == 3 && mode != value)
        {
            originalTree.SetActive(false);
            classicTree.SetActive(false);
            timerTree.SetActive(true);
            modeSelector.transform.localPosition = new Vector3(modeSelector.transform.localPosition.x, -95, modeSelector.transform.localPosition.z);
            mode = value;
            fireproofPanel.GetComponent<fireproof>().PlayButtonOn();
        }
    }

    void OnApplicationQuit()
    {
        // Saves counts and writes remaining questions; both are needed because Read sizes the
        // arrays from the counts.
        SaveGame();
        Write();
    }

    void OnApplicationPause(bool pause)
    {
        // On Android a pause also writes the save, flushes PlayerPrefs to disk and rewrites the
        // question files.
        if (pause == true)
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                SaveGame();
                PlayerPrefs.Save();
                Write();
            }
        }
    }


    public void SaveGame()
    {
        // The counts stored here become the amount passed to Read on the next launch and must
        // match the questions Write puts in each file.
        sv.firstStart = firstStart;
        sv.score = score;
        sv.amountEasy1 = qListEasy_1.Count;
        sv.amountEasy2 = qListEasy_2.Count;
        sv.amountMedium1 = qListMedium_1.Count;
        sv.amountMedium2 = qListMedium_2.Count;
        sv.amountHard = qListHard.Count;
        sv.amountFinal = qListFinal.Count;
        PlayerPrefs.SetString("SV", JsonUtility.ToJson(sv));
    }
    void ReadDefault(int numList)
    {
        // numList 0-5 reloads one pool from its default file; any other value, such as the 6
        // passed by Start and ResetGame, reloads all six. The numbers passed are the array sizes
        // for each file.
        if (Application.platform == RuntimePlatform.WindowsEditor)
        {
            if (numList == 0)
            {
                ReadFilePC(180, 0, true);
            }
            else if (numList == 1)
            {
                ReadFilePC(170, 1, true);
            }
            else if (numList == 2)
            {
                ReadFilePC(257, 2, true);
            }
            else if (numList == 3)
            {
                ReadFilePC(158, 3, true);
            }
            else if (numList == 4)
            {
                ReadFilePC(98, 4, true);
            }
            else if (numList == 5)
            {
                ReadFilePC(30, 5, true);
            }
            else
            {
                ReadFilePC(180, 0, true);
                ReadFilePC(170, 1, true);
                ReadFilePC(257, 2, true);
                ReadFilePC(158, 3, true);
                ReadFilePC(98, 4, true);
                ReadFilePC(30, 5, true);
            }
        }
        else
        if (Application.platform == RuntimePlatform.Android)
        {
            // Android reads defaults from the app's assets asynchronously through androidPath.
            if (numList == 0)
            {
                androidPath("d_easy_1.txt", 181, 0);
            }
            else if (numList == 1)
            {
                androidPath("d_easy_2.txt", 171, 1);
            }
            else if (numList == 2)
            {
                androidPath("d_medium_1.txt", 257, 2);
            }
            else if (numList == 3)
            {
                androidPath("d_medium_2.txt", 158, 3);
            }
            else if (numList == 4)
            {
                androidPath("d_hard.txt", 98, 4);
            }
            else if (numList == 5)
            {
                androidPath("d_final.txt", 30, 5);
            }
            else
            {
                androidPath("d_easy_1.txt", 181, 0);
                androidPath("d_easy_2.txt", 171, 1);
                androidPath("d_medium_1.txt", 257, 2);
                androidPath("d_medium_2.txt", 158, 3);
                androidPath("d_hard.txt", 98, 4);
                androidPath("d_final.txt", 30, 5);
            }
        }
    }
    void Read(string value, int amount)
    {
        // Uses the saved file for a pool when it exists and the defaults otherwise; amount comes
        // from the save. Only the Windows editor and Android are handled.
        if (Application.platform == RuntimePlatform.WindowsEditor)
        {
            if (value.StartsWith("easy1"))
            {
                if (System.IO.File.Exists(Application.dataPath + "/Resources/SystemData/easy_1.sa"))
                {
                    ReadFilePC(amount, 0, false);
                }
                else
                {
                    ReadDefault(0);
                }
            }
            else if (value.StartsWith("easy2"))
            {
                if (System.IO.File.Exists(Application.dataPath + "/Resources/SystemData/easy_2.sa"))
                {
                    ReadFilePC(amount, 1, false);
                }
                else
                {
                    ReadDefault(1);
                }
            }
            else if (value.StartsWith("medium1"))
            {
                if (System.IO.File.Exists(Application.dataPath + "/Resources/SystemData/medium_1.sa"))
                {
                    ReadFilePC(amount, 2, false);
                }
                else
                {
                    ReadDefault(2);
                }
            }
            else if (value.StartsWith("medium2"))
            {
                if (System.IO.File.Exists(Application.dataPath + "/Resources/SystemData/medium_2.sa"))
                {
                    ReadFilePC(amount, 3, false);
                }
                else
                {
                    ReadDefault(3);
                }
            }
            else if (value.StartsWith("hard"))
            {
                if (System.IO.File.Exists(Application.dataPath + "/Resources/SystemData/hard.sa"))
                {
                    ReadFilePC(amount, 4, false);
                }
                else
                {
                    ReadDefault(4);
                }
            }
            else if (value.StartsWith("final"))
            {
                if (System.IO.File.Exists(Application.dataPath + "/Resources/SystemData/final.sa"))
                {
                    ReadFilePC(amount, 5, false);
                }
                else
                {
                    ReadDefault(5);
                }
            }
        }
        else
        if (Application.platform == RuntimePlatform.Android)
        {
            if (value.StartsWith("easy1"))
            {
                // Saved pools live in persistentDataPath, the same files WriteToFileAndroid
                // creates.
                string path = Application.persistentDataPath + "/easy_1.txt";
                if (!System.IO.File.Exists(path))
                {
                    ReadDefault(0);
                }
                else
                {
                    ReadFileAndroid(path, amount, 0);
                }
            }
            else if (value.StartsWith("easy2"))
            {
                string path = Application.persistentDataPath + "/easy_2.txt";
                if (!System.IO.File.Exists(path))
                {
                    ReadDefault(1);
                }
                else
                {
                    ReadFileAndroid(path, amount, 1);
                }
            }
            else if (value.StartsWith("medium1"))
            {
                string path = Application.persistentDataPath + "/medium_1.txt";
                if (!System.IO.File.Exists(path))
                {
                    ReadDefault(2);
                }
                else
                {
                    ReadFileAndroid(path, amount, 2);
                }
            }
            else if (value.StartsWith("medium2"))
            {
                string path = Application.persistentDataPath + "/medium_2.txt";
                if (!System.IO.File.Exists(path))
                {
                    ReadDefault(3);
                }
                else
                {
                    ReadFileAndroid(path, amount, 3);
                }
            }
            else if (value.StartsWith("hard"))
            {
                string path = Application.persistentDataPath + "/hard.txt";
                if (!System.IO.File.Exists(path))
                {
                    ReadDefault(4);
                }
                else
                {
                    ReadFileAndroid(path, amount, 4);
                }
            }
            else if (value.StartsWith("final"))
            {
                string path = Application.persistentDataPath + "/final.txt";
                if (!System.IO.File.Exists(path))
                {
                    ReadDefault(5);
                }
                else
                {
                    ReadFileAndroid(path, amount, 5);
                }
            }
        }
    }
    public void ReadFilePC(int amount, int num, bool defaultBool)
    {
        // defaultBool picks the d_ default files over the saved ones; only path[num] is read.
        string[] path = new string[6];
        if (defaultBool)
        {
            for (int i = 0; i < 6; i++)
            {
                if (i == 0)
                {
                    path[i] = "/Resources/SystemData/d_easy_1.sa";
                }
                if (i == 1)
                {
                    path[i] = "/Resources/SystemData/d_easy_2.sa";
                }
                if (i == 2)
                {
                    path[i] = "/Resources/SystemData/d_medium_1.sa";
                }
                if (i == 3)
                {
                    path[i] = "/Resources/SystemData/d_medium_2.sa";
                }
                if (i == 4)
                {
                    path[i] = "/Resources/SystemData/d_hard.sa";
                }
                if (i == 5)
                {
                    path[i] = "/Resources/SystemData/d_final.sa";
                }
            }
        }
        else
        {
            for (int i = 0; i < 6; i++)
            {
                if (i == 0)
                {
                    path[i] = "/Resources/SystemData/easy_1.sa";
                }
                if (i == 1)
                {
                    path[i] = "/Resources/SystemData/easy_2.sa";
                }
                if (i == 2)
                {
                    path[i] = "/Resources/SystemData/medium_1.sa";
                }
                if (i == 3)
                {
                    path[i] = "/Resources/SystemData/medium_2.sa";
                }
                if (i == 4)
                {
                    path[i] = "/Resources/SystemData/hard.sa";
                }
                if (i == 5)
                {
                    path[i] = "/Resources/SystemData/final.sa";
                }
            }
        }
        // The target array is sized to amount before parsing; a file with more questions than that
        // throws and falls back to defaults.
        if (num == 0)
        {
            questionsEasy_1 = new QuestionList[amount];
        }
        if (num == 1)
        {
            questionsEasy_2 = new QuestionList[amount];
        }
        if (num == 2)
        {
            questionsMedium_1 = new QuestionList[amount];
        }
        if (num == 3)
        {
            questionsMedium_2 = new QuestionList[amount];
        }
        if (num == 4)
        {
            questionsHard = new QuestionList[amount];
        }
        if (num == 5)
        {
            questionsFinal = new QuestionList[amount];
        }
        int r = 0;
        // Encoding.Default matches what WriteToFile uses, so saved files read back with the same
        // characters.
        string[] lines = System.IO.File.ReadAllLines(Application.dataPath + path[num], System.Text.Encoding.Default);
        try
        {
            // Format: a question line #text# followed by four answer lines =text=, the first
            // answer being the correct one. Lines without # between questions are skipped.
            for (int i = 0; i < lines.Length; ++i)
            {
                QuestionList q = new QuestionList();
                if (lines[i].Contains("#"))
                {
                    r = r + 1;
                    int startF = lines[i].IndexOf("#");
                    int endF = lines[i].LastIndexOf("#");
                    int length = endF - startF - 1;
                    // Substring starts at 1, so the opening delimiter must be the first character;
                    // #Q?# gives IndexOf 0, LastIndexOf 3, length 2 and the text Q?.
                    q.question = lines[i].Substring(1, length);
                    // Advances i past the four answer lines; a question too close to the end runs
                    // past the array and the catch reloads defaults.
                    for (int j = 0; j < 4; j++)
                    {
                        i = i + 1;
                        startF = lines[i].IndexOf("=");
                        endF = lines[i].LastIndexOf("=");
                        length = endF - startF - 1;
                        q.answers[j] = lines[i].Substring(1, length);
                    }
                    if (num == 0)
                    {
                        // r counts questions from 1, so the array slot is r - 1.
                        questionsEasy_1[r - 1] = q;
                    }
                    if (num == 1)
                    {
                        questionsEasy_2[r - 1] = q;
                    }
                    if (num == 2)
                    {
                        questionsMedium_1[r - 1] = q;
                    }
                    if (num == 3)
                    {
                        questionsMedium_2[r - 1] = q;
                    }
                    if (num == 4)
                    {
                        questionsHard[r - 1] = q;
                    }
                    if (num == 5)
                    {
                        questionsFinal[r - 1] = q;
                    }
                }
            }
            // The lists are built only after the whole file parsed, so a failed parse leaves the
            // previous list in place until the defaults replace it.
            if (num == 0)
            {
                qListEasy_1 = new List<object>(questionsEasy_1);
            }
            if (num == 1)
            {
                qListEasy_2 = new List<object>(questionsEasy_2);
            }
            if (num == 2)
            {
                qListMedium_1 = new List<object>(questionsMedium_1);
            }
            if (num == 3)
            {
                qListMedium_2 = new List<object>(questionsMedium_2);
            }
            if (num == 4)
            {
                qListHard = new List<object>(questionsHard);
            }
            if (num == 5)
            {
                qListFinal = new List<object>(questionsFinal);
            }
        }
        catch (System.IndexOutOfRangeException)
        {
            // Any index or substring failure, such as a line with one delimiter giving length -1,
            // discards this file and loads the pool's defaults.
            ReadDefault(num);
        }
        catch (System.ArgumentOutOfRangeException)
        {
            ReadDefault(num);
        }
    }
    void androidPath(string path, int amount, int num)
    {
        // jar:file URL into the assets folder inside the app package, which WWW can read.
        string filePath = "jar:file://" + Application.dataPath + "!/assets/" + path;
        StartCoroutine(LoadFile(filePath, amount, num));
    }
    IEnumerator LoadFile(string filePath, int amount, int num)
    {
        // Yields until WWW finishes, then parses the text.
        WWW www = new WWW(filePath);
        yield return www;
        string fileText = www.text;
        ReadFileAndroidDef(fileText, amount, num);
    }
    public void ReadFileAndroidDef(string fileText, int amount, int num)
    {
        // Same sizing and parsing as ReadFilePC, on text already loaded.
        if (num == 0)
        {
            questionsEasy_1 = new QuestionList[amount];
        }
        if (num == 1)
        {
            questionsEasy_2 = new QuestionList[amount];
        }
        if (num == 2)
        {
            questionsMedium_1 = new QuestionList[amount];
        }
        if (num == 3)
        {
            questionsMedium_2 = new QuestionList[amount];
        }
        if (num == 4)
        {
            questionsHard = new QuestionList[amount];
        }
        if (num == 5)
        {
            questionsFinal = new QuestionList[amount];
        }
        int r = 0;
        // Splitting on newline can leave a carriage return at line ends; it sits after the closing
        // delimiter, so LastIndexOf keeps it out of the text.
        string[] lines = fileText.Split('\n');
        try
        {
            for (int i = 0; i < lines.Length; ++i)
            {
                QuestionList q = new QuestionList();
                if (lines[i].Contains("#"))
                {
                    r = r + 1;
                    int startF = lines[i].IndexOf("#");
                    int endF = lines[i].LastIndexOf("#");
                    int length = endF - startF - 1;
                    q.question = lines[i].Substring(1, length);
                    for (int j = 0; j < 4; j++)
                    {
                        i = i + 1;
                        startF = lines[i].IndexOf("=");
                        endF = lines[i].LastIndexOf("=");
                        length = endF - startF - 1;
                        q.answers[j] = lines[i].Substring(1, length);
                    }
                    if (num == 0)
                    {
                        questionsEasy_1[r - 1] = q;
                    }
                    if (num == 1)
                    {
                        questionsEasy_2[r - 1] = q;
                    }
                    if (num == 2)
                    {
                        questionsMedium_1[r - 1] = q;
                    }
                    if (num == 3)
                    {
                        questionsMedium_2[r - 1] = q;
                    }
                    if (num == 4)
                    {
                        questionsHard[r - 1] = q;
                    }
                    if (num == 5)
                    {
                        questionsFinal[r - 1] = q;
                    }
                }
            }
            if (num == 0)
            {
                qListEasy_1 = new List<object>(questionsEasy_1);
            }
            if (num == 1)
            {
                qListEasy_2 = new List<object>(questionsEasy_2);
            }
            if (num == 2)
            {
                qListMedium_1 = new List<object>(questionsMedium_1);
            }
            if (num == 3)
            {
                qListMedium_2 = new List<object>(questionsMedium_2);
            }
            if (num == 4)
            {
                qListHard = new List<object>(questionsHard);
            }
            if (num == 5)
            {
                qListFinal = new List<object>(questionsFinal);
            }
        }
        catch (System.IndexOutOfRangeException)
        {
            ReadDefault(num);
        }
        catch (System.ArgumentOutOfRangeException)
        {
            ReadDefault(num);
        }
    }
    public void ReadFileAndroid(string strPath, int amount, int num)
    {
        // Same parsing as ReadFilePC, reading a saved file from persistentDataPath.
        if (num == 0)
        {
            questionsEasy_1 = new QuestionList[amount];
        }
        if (num == 1)
        {
            questionsEasy_2 = new QuestionList[amount];
        }
        if (num == 2)
        {
            questionsMedium_1 = new QuestionList[amount];
        }
        if (num == 3)
        {
            questionsMedium_2 = new QuestionList[amount];
        }
        if (num == 4)
        {
            questionsHard = new QuestionList[amount];
        }
        if (num == 5)
        {
            questionsFinal = new QuestionList[amount];
        }
        int r = 0;
        string[] lines = System.IO.File.ReadAllLines(strPath, System.Text.Encoding.Default);
        try
        {
            for (int i = 0; i < lines.Length; ++i)
            {
                QuestionList q = new QuestionList();
                if (lines[i].Contains("#"))
                {
                    r = r + 1;
                    int startF = lines[i].IndexOf("#");
                    int endF = lines[i].LastIndexOf("#");
                    int length = endF - startF - 1;
                    q.question = lines[i].Substring(1, length);
                    for (int j = 0; j < 4; j++)
                    {
                        i = i + 1;
                        startF = lines[i].IndexOf("=");
                        endF = lines[i].LastIndexOf("=");
                        length = endF - startF - 1;
                        q.answers[j] = lines[i].Substring(1, length);
                    }
                    if (num == 0)
                    {
                        questionsEasy_1[r - 1] = q;
                    }
                    if (num == 1)
                    {
                        questionsEasy_2[r - 1] = q;
                    }
                    if (num == 2)
                    {
                        questionsMedium_1[r - 1] = q;
                    }
                    if (num == 3)
                    {
                        questionsMedium_2[r - 1] = q;
                    }
                    if (num == 4)
                    {
                        questionsHard[r - 1] = q;
                    }
                    if (num == 5)
                    {
                        questionsFinal[r - 1] = q;
                    }
                }
            }
            if (num == 0)
            {
                qListEasy_1 = new List<object>(questionsEasy_1);
            }
            if (num == 1)
            {
                qListEasy_2 = new List<object>(questionsEasy_2);
            }
            if (num == 2)
            {
                qListMedium_1 = new List<object>(questionsMedium_1);
            }
            if (num == 3)
            {
                qListMedium_2 = new List<object>(questionsMedium_2);
            }
            if (num == 4)
            {
                qListHard = new List<object>(questionsHard);
            }
            if (num == 5)
            {
                qListFinal = new List<object>(questionsFinal);
            }
        }
        catch (System.IndexOutOfRangeException)
        {
            ReadDefault(num);
        }
        catch (System.ArgumentOutOfRangeException)
        {
            ReadDefault(num);
        }
    }
    void Write()
    {
        // Writes the remaining questions of each pool: into the project's Resources/SystemData in
        // the editor, into persistentDataPath on Android.
        if (Application.platform == RuntimePlatform.WindowsEditor)
        {
            WriteToFile(qListEasy_1, 0);
            WriteToFile(qListEasy_2, 1);
            WriteToFile(qListMedium_1, 2);
            WriteToFile(qListMedium_2, 3);
            WriteToFile(qListHard, 4);
            WriteToFile(qListFinal, 5);
        }
        else
        if (Application.platform == RuntimePlatform.Android)
        {
            WriteToFileAndroid(qListEasy_1, 0);
            WriteToFileAndroid(qListEasy_2, 1);
            WriteToFileAndroid(qListMedium_1, 2);
            WriteToFileAndroid(qListMedium_2, 3);
            WriteToFileAndroid(qListHard, 4);
            WriteToFileAndroid(qListFinal, 5);
        }
    }
    void WriteToFile(List<object> tempList, int num)
    {
        // The path order matches pool index num 0-5.
        string[] path = {"/Resources/SystemData/easy_1.sa", "/Resources/SystemData/easy_2.sa", "/Resources/SystemData/medium_1.sa",
            "/Resources/SystemData/medium_2.sa", "/Resources/SystemData/hard.sa","/Resources/SystemData/final.sa"};
        // Overwrites the file (append false) in the format the readers parse.
        StreamWriter writer = new StreamWriter(Application.dataPath + path[num], false, System.Text.Encoding.Default);
        for (int i = 0; i < tempList.Count; i++)
        {
            QuestionList q = tempList[i] as QuestionList;
            // #question# then four =answer= lines in stored order, so answers[0] stays the correct
            // one.
            writer.WriteLine("#" + q.question + "#");
            for (int j = 0; j < 4; j++)
            {
                writer.WriteLine("=" + q.answers[j] + "=");
            }
        }
        writer.Close();
    }
    void WriteToFileAndroid(List<object> tempList, int num)
    {
        // The same format into persistentDataPath, the files Read looks for on Android.
        string[] path = {Application.persistentDataPath + "/easy_1.txt", Application.persistentDataPath + "/easy_2.txt", Application.persistentDataPath + "/medium_1.txt",
            Application.persistentDataPath + "/medium_2.txt", Application.persistentDataPath + "/hard.txt",Application.persistentDataPath + "/final.txt"};
        StreamWriter writer = new StreamWriter(path[num], false, System.Text.Encoding.Default);
        for (int i = 0; i < tempList.Count; i++)
        {
            QuestionList q = tempList[i] as QuestionList;
            writer.WriteLine("#" + q.question + "#");
            for (int j = 0; j < 4; j++)
            {
                writer.WriteLine("=" + q.answers[j] + "=");
            }
        }
        writer.Close();
    }
}
