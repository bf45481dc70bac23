/*
 * Translates the game's interface into one of eleven languages. SelectLanguage takes a language
 * name from its argument, from the saved PlayerPrefs entry or from the device's system language. A
 * switch on that name sets the table row index, writes translated text into the Text components
 * wired through the public fields, and fills public strings that other scripts combine with live
 * values. After the switch, the static message strings are copied from that row of the built-in
 * names table. Awake runs this once at load, and every branch reads GameData.instance.pet and the
 * wired labels, so those must already exist.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A Unity component whose state is almost entirely text. SelectLanguage is public, so it can run
/// again after Awake. Each call rewrites every label and string it manages, so the visible text
/// reflects the most recent call, not the language active at load.
/// </summary>
public class LanguageManager : MonoBehaviour
{
    /// <summary>
    /// Serialized reference assigned in the Inspector. SelectLanguage does not read it.
    /// </summary>
    public SocialMedia socialUrl;

    //ui styuff
    public GameObject SelectSkinPanel;

    public GameObject startGamePanel;
    /// <summary>
    /// Like every Text field that SelectLanguage writes, these two must be assigned in the
    /// Inspector. A missing one throws NullReferenceException partway through the chosen case,
    /// which leaves the later labels in their old text and skips the table lookups after the
    /// switch. The button label is upper-cased in each branch: English writes it as a capital
    /// literal, and the other branches pass a lower- or mixed-case literal through ToUpper.
    /// </summary>
    public Text startGamePanelText, startGamePanelButton;

    public GameObject witnessPanel;
    /// <summary>
    /// Every branch rewrites the title with the translated name of the witnesses' panel. Some
    /// branches keep the English "Cthulhu Witnesses" wording instead of a translation.
    /// </summary>
    public Text witnessPanelTitle, witnessPanelText;
    /// <summary>
    /// Hidden in the Inspector but still public, so it stays serialized and other scripts can read
    /// it. Each language's sentence stops open-ended; the English one ends with "Their prayers are
    /// at ", for example. Text appended to it continues the sentence, and the trailing space keeps
    /// the appended part separate.
    /// </summary>
    [HideInInspector]
    public string witnessPanelString;

    public GameObject rewardPanel;
    public Text rewardPanelText;
    /// <summary>
    /// Each language's version carries exactly two '#' markers. The first stands beside the
    /// witnesses beyond the ten kept and the second beside the pieces given for them, in that
    /// order, in every translation. A new translation must keep both markers in the same order for
    /// positional substitution to read correctly; for example, English "other # for # pieces".
    /// </summary>
    [HideInInspector]
    public string rewardPanelString;

    public GameObject startMiniGamePanel;
    public Text startMiniGamePanelText;

    public GameObject confirmPlayMiniGameButton;

    public GameObject achievementsPanel;
    public Text achievementsPanelText;

    public GameObject IAPPanel;
    public GameObject removeAdsButton;
    /// <summary>
    /// Both ad-button labels are written by every branch. The embedded "\n" splits each one over
    /// two lines, and ToUpper leaves that escape unchanged when upper-casing the rest.
    /// </summary>
    public Text removeAdsBtnEnabledText;
    public GameObject alreadyPurchasedButtonAds;
    public Text removeAdsBtnDisabledText;
    public GameObject restorePurchase;
    public Text restorePurchaseText;

    public GameObject staticsPanel;
    public Text staticsInfo;

    public GameObject helpPanel;
    public Text helpPanelTitleText;
    /// <summary>
    /// The help title and body are rewritten in every branch. Several bodies contain "\n" line
    /// breaks, so the label needs room for more than one line.
    /// </summary>
    public Text helpPanelText;

    public GameObject languagePanel;
    public Text lenguagePanelTitleText;

    public GameObject aboutPanel;
    public Text aboutPanelText;

    public GameObject settingsPanel;
    public Text settingsPanelTitleText;
    public Toggle soundsToggle, notificationToggle;

    public GameObject resetGamePanel;
    /// <summary>
    /// Every branch sets the title to the same English words "Deep Sleep". Only resetGamePanelText
    /// carries the translated explanation.
    /// </summary>
    public Text resetGameTitleText, resetGamePanelText;

    public GameObject waitForConnectionPanel;
    /// <summary>
    /// This title and body pair, like the purchase-failed and thank-you pairs below, is rewritten
    /// together in every branch, so the two halves of a dialog never show different languages after
    /// a call completes.
    /// </summary>
    public Text waitForConnectionPanelTitleText, waitForConnectionPanelText;

    public GameObject purchaseFailedPanel;
    public Text purchaseFailedPanelTitleText, purchaseFailedPanelText;

    public GameObject thanksForPurchasePanel;
    public Text thanksForPurchasePanelTitleText, thanksForPurchasePanelText;

    public GameObject loadingPanel;
    public Text loadingPanelText;

    public GameObject noMoneyPanel;
    /// <summary>
    /// Written by every branch with the message shown when pieces run short.
    /// </summary>
    public Text noMoneyPanelText;

    public GameObject renameNamePanel;
    public GameObject renameWitnessPanel;
    public InputField witnessNameOnInput;
    public int witnessSelectedID;

    public GameObject buyWitnessPanel;
    /// <summary>
    /// Every branch writes the translated verb for bringing a witness back.
    /// </summary>
    public Text buyWitnessPanelText;

    public InputField nameOnInput;
    public Text placeHolder, petName;
    public Text nameOnStatics;

    public GameObject activitiesPanel;
    public GameObject foodPanel;

    /// <summary>
    /// Stats-display fragments, all hidden in the Inspector but public. Most prefixes end with ": "
    /// and stringAges starts with a space, so they sit directly around a number. For example,
    /// English "AGE: " + 3 + " CENTURIES" gives "AGE: 3 CENTURIES". stringStageSelected is the one
    /// value here that depends on game state: it holds the name of the pet's stage at the moment
    /// SelectLanguage ran, so it goes stale if the stage changes before the next call.
    /// </summary>
    [HideInInspector]
    public string stringHealth, stringAge, stringStage, stringStageSelected, stringLevel, stringAges;
    /// <summary>
    /// Condition words for the pet. Each branch assigns all five, so no word survives from a
    /// previously chosen language.
    /// </summary>
    [HideInInspector]
    public string stringHealthy, stringSick, stringObese, stringSqualid, stringStinky;

    /// <summary>
    /// Static, so they belong to the class rather than to an instance. Any script can read them
    /// without a reference, and the latest SelectLanguage call from any instance sets their values.
    /// They hold null until the first call reaches the end of SelectLanguage, because they are
    /// assigned only after the switch. The names differ from the table's column order, so the
    /// lookup block at the end is the single place that ties them together.
    /// </summary>
    public static string ROGUELIKE_START_TEXT, STICK_START_TEXT, BOUNCY_START_TEXT, LOCK_START_TEXT, BRICKUP_START_TEXT, CIRCLE_START_TEXT,
        JUST_POOP, ALL_MESS, I_STINK, NOT_LIKE, BAD_MOOD, EAT_PEOPLE, HUNGRY, FEED_HIM, SICK, FEELS_BAD, GOOD_NEWS, LEVEL_UP;

    /// <summary>
    /// Row of the names table chosen by the switch: 0 for English through 10 for Japanese, matching
    /// the order comments in the table. Every case assigns it, and default shares the English case,
    /// so it is a valid row when the lookups run. The table below is a rectangular string[,] of 11
    /// rows by 18 columns. C# rejects a rectangular initializer whose rows differ in length, so
    /// adding a message means adding one entry to every row at the same position.
    /// </summary>
    private int langIndex;

    //language utilizes index of 2D array 'names' located below
    private string[,] names = new string[,]{
        {
            //english (order=00)
            "Win pieces by holding on as many days as you can, each movement takes energy",
            "Win pieces by flipping your minion to avoid the rocks and the spikes that kill him",
            "Win pieces by making your bridge grow until you get to cross to the next cliff",
            "I just pooped",
            "All around me is a mess, yuck!",
            "I’m stinky",
            "I don’t like it",
            "Where are you?",
            "I´m angry and ate ",
            "I'm hungry!",
            "I know you don’t want me to be angry",
            "I'm sick",
            "Something is wrong, I need an injection",
            "Good news!",
            "I leveled up!",
            "Win pieces hitting the dot when it touches the line to open the lock",
            "Win pieces by touching on the left and on the right side of the screen to move and avoid the obstacles",
            "Win pieces while avoiding obstacles by touching the screen",
        },
        {   
            //spanish (order=01)
            "Gana piezas resistiendo la mayor cantidad de días, cada movimiento gasta energía.",
            "Gana piezas invirtiendo tu esbirro evitando las rocas y los pinchos que lo matarán.",
            "Gana piezas construyendo puentes para cruzar al otro lado, debes ser preciso.",
            "Acabo de hacer caca",
            "Esto es un desastre,¡puaj!",
            "Estoy apestoso",
            "No me gusta estar así",
            "¿Dónde estás?",
            "Estoy enojado y me comí a ",
            "¡Tengo hambre!",
            "Se que no me quieres ver enojado",
            "Estoy enfermo",
            "Algo está mal, necesito una inyección",
            "¡Buenas noticias!",
            "Acabo de subir de nivel",
            "Gana piezas calculando cuando el indicador pasa por el punto para abrir el candado",
            "Gana piezas tocando la izquierda/derecha de la pantalla y evita los obstaculos",
            "Gana piezas mientras evita los obstaculos tocando la pantalla",
        },
        {
            //Romanian (order=02)
            "Câștigă fragmente rezistând cât mai multe zile. Fiecare mutare consumă energie",
            "Câștigă fragmente evitând pietrele și țepii care încearcă să vă omoare creatura",
            "Câștigă fragmente construind poduri destul de lungi astfel încât să puteți ajunge la următorul prag",
            "Mi-am făcut nevoile",
            "Este dezastru în jurul meu, yuck!",
            "Miros urât!",
            "Nu-mi place",
            "Unde ești?",
            "Sunt nervos și am mâncat ",
            "Mi-e foame!",
            "Știu că nu vrei să devin nervos",
            "Sunt bolnav",
            "Ceva nu e bine, îmi trebuie o injecție",
            "Vești bune!",
            "Am urcat un nivel!",
            "Câștigă fragmente oprind linia deasupra punctului prin atingerea ecranului pentru a descuia lacătul",
            "Câștigă fragmente atingând ecranul în partea stângă și dreaptă pentru a evita obstacolele",
            "Câștigă fragmente evitând obstacolele prin atingând ecranul",
        },
        {
            //Polish (order=03)
            "Zdobywaj monety przeżywając jak najwięcej dni,każdy ruch zabiera energię",
            "Zdobywaj monety odbijając mioniona tak aby unikać skał i kolców",
            "Zdobywaj monety budując most tak aby dostać się na kolejną platformę",
            "Zrobiłem kupkę",
            "Wokół mnie jest straszny bałagan,fuj!",
            "Śmierdzę",
            "Nie podoba mi się to",
            "Gdzie jesteś",
            "Jestem wściekły i zjadłem ",
            "Jestem głodny!",
            "Wiem,ze nie chcesz bym sie wściekał",
            "Jestem chory",
            "Coś jest nie tak, potrzebuje zastrzyku",
            "Dobre Wieści!",
            "Ewoluowałem!",
            "Zdobywaj monety trafiając w kropkę gdy dotknie jej linie aby otworzyć kłódkę",
            "Zdobywaj monety kilkając w prawą i lewą strone ekranu tak aby się poruszać i unikać przeszkód",
            "Zdobywaj monety unikajac przeszkód poprzez klikanie ekranu",
        },
        { 
            //german (order=04)
            "Gewinne Münzen indem du so viele Tage aushälst wie möglich, jede Bewegung kostet Energie.",
            "Gewinne Münzen indem du die Richtung deines Untertan wechselst um den Kometen und den Stacheln auszuweichen, die ihn töten würden.",
            "Gewinne Münzen indem du deine Brücke wachsen lässt bis sie lang genug ist um die nächste Klippe zu erreichen.",
            "I just pooped",
            "All around me is a mess, yuck!",
            "Es stinkt hier, eklig!",
            "Das mag ich nicht!",
            "Wo bist du?",
            "Ich bin sauer und habe gegessen: ",
            "Ich hab Hunger!",
            "Ich weiß das du nicht willst das ich sauer werde.",
            "Ich bin krank!",
            "Ich fühle mich nicht gut, ich brauche eine Spritze.",
            "Gute Nachrichten!",
            "Ich bin ein Level aufgestiegen!",
            "Gewinne Münzen, indem du tippst wenn die Linie den Punkt berührt um das Schloss zu öffnen",
            "Gewinne Münzen, indem du auf die rechte und linke Seite des Screens tippst um dich zu bewegen und so den Hindernissen auszuweichen.",
            "Gewinne Münzen, indem du auf den Screen tippst um dich zu bewegen und so den Hindernissen auszuweichen",
        },
        { 
            //chinese simplified (order=05)
            "赚 取 克 币：尽 可 能 更 多 天 保 持 不 要 动，每 一 次 移 动 都 会 消 耗 能 量",
            "赚 取 克 币：避 开 障 碍 物 吃 掉 圆 饼 以 赚 取 克 币",
            "赚 取 克 币：建 造 合 适 长 度 的 桥 直 到 你 可 以 越 过 沟 壑",
            "精疲力竭了",
            "我周围的一切都混乱了，真TM恶心！",
            "我好臭啊!",
            "我不喜欢",
            "你在哪儿啊?",
            "我好生气，我吃了 ",
            "我好饿啊!",
            "我知道你不想我生气的",
            "我不舒服",
            "出什么问题了，我要打针",
            "好消息!",
            "我升级了!",
            "赚 取 克 币：当 横 线 旋 转 到 圆 圈 内 时，点 击 即 可 解 锁",
            "赚 取 克 币：左 右 触 摸 屏 幕 避 开 障 碍 物",
            "可 以 通 过 触 摸 屏 幕 避 开 障 碍 以 赢 取 硬 币",
        },
        {
            //french (order=06)
            "Gagne des pièces en résistant le plus de jours possibles, chaque mouvement consomme énergie",
            "Gagne des pièces en changeant de direction pour éviter les pierres et les pics qui lui tuent",
            "Gagne des pièces en faisant grandir la distance de ton pont jusqu’à ce que tu arrives a traverser",
            "Je viens de faire caca",
            "Tout autour de moi est un désastre, beurk!",
            "Je pue",
            "Je n'aime pas sentir comme ça",
            "Où es-tu?",
            "Je suis en colère et j’ai mangé ",
            "J'ai faim",
            "Je sais que tu veux pas me voir en colère",
            "Je suis malade",
            "Quelque chose ne vas pas, j’ai besoin d’une injection",
            "Bonnes nouvelles!",
            "Je viens d’augmenter de niveau",
            "Gagne des pièces en déverrouillant la serrure! déverrouiller la serrure, vous devez appuyez sur le moment où il atteint l'indicateur",
            "Gagnez des pièces  touchant sur \u200B\u200Bla gauche et sur \u200B\u200Ble côté droit de l'écran pour déplacer et éviter les obstacles",
            "Éviter les obstacles en touchant l'écran pour gagner des pièces",
        },
        {
            //portugese (order=07)
            "Ganhe peças sobrevivendo quantos dias você puder, pois cada movimento consome energia.",
            "Ganhe peças girando seu seguidor e evitando as pedras e espinhos.",
            "Ganhe peças criando pontes com tamanho suficiente para você poder atravessar até a próxima plataforma",
            "Eu acabei de fazer cocô",
            "Está uma bagunça ao meu redor, Eca!",
            "Estou fedendo",
            "Não gosto disso",
            "Onde você está?",
            "Eu estou bravo e comi ",
            "Estou com fome",
            "Eu sei que você não quer que eu fique bravo",
            "Estou doente",
            "Algo está errado, preciso de uma injeção",
            "Boas novas!",
            "Eu subi de level",
            "Ganhe peças calculando o momento de passagem pelo ponto para abrir a tranca.",
            "Ganhe peças clicando nos lados esquerdo e direito da tela para se mover e desviar dos obstáculos",
            "Ganhe peças evitando obstáculos ao tocar a tela."
        },
        {
            //italian (order=08)
            "Ottieni monete resistendo più giorni che puoi, ogni movimento richiede energia",
            "Ottieni monete girando il tuo servitore per evitare letali rocce e spine",
            "Ottieni monete facendo crescere il tuo ponte finchè non",
            "Ho fatto i miei bisogni",
            "Tutto intorno a me è un disastro, yuck!",
            "Sono sporco",
            "Non mi piace",
            "Dove sei?",
            "Sono arrabbiato ed ho mangiato ",
            "Sono affamato!",
            "So che non vuoi vedermi arrabbiato",
            "Sono malato",
            "Qualcosa non va, ho bisogno di un’iniezione",
            "Buone notizie!",
            "Il mio livello è aumentato",
            "Ottieni monete portando l'indicatore verso il punto per aprire la serratura",
            "Ottieni monete toccando a destra e a sinistra dello schermo per evitare gli ostacoli",
            "Ottieni monete toccando lo schermo per evitare gli ostacoli",
        },
        {
            //russian (order=09)
            "Продержитесь как можно дольше, чтобы выиграть монеты. Не забывайте, каждое движение - затрата энергии.",
            "Подбрасывайте миньона, избегайте шипов и камней и зарабатывайте монеты!",
            "Получайте монеты за длину моста",
            "Я сходил в туалет",
            "Фу, вокруг такой беспорядок",
            "Я воняю",
            "Мне это не нравится",
            "Ты где?",
            "Я был зол и поел",
            "Я голоден",
            "Я знаю, ты не хочешь, чтобы я злился",
            "Я заболел",
            "Что-то не так, мне нужен укол ",
            "Отличные новости!",
            "Новый уровень!",
            "Откройте замок, чтобы получить монеты в награду.  Чтобы открыть замок, коснитесь точки в момент, когда она достигнет индикатора.",
            "Уклоняйтесь от препятствий, нажимая на левую и правую сторону экрана и получайте монетки!",
            "Win pieces avoiding obstacles by touching the screen"
        },
        {
            //japanese (order=10)
            "断 片 を も ら う 為 に 出 来 る 限 り 長 い 日 数 を 過 ご し て み て 下 さ い！ 移 動 す る 時 エ ネ ル ギ ー が 減 り ま す。",
            "断 片 を も ら う 為 に 召 使 で 石 と ス パ イ ク を 避 け て 下 さ い。",
            "断 片 を も ら う 為 に 向 か い の 崖 に た ど り 着 く ま で 橋 を 作 っ て 下 さ い",
            "うんちした",
            "ここめっちゃくっちゃだよ！嫌だ!",
            "臭いよ",
            "好きじゃないよ",
            "どこにいるの？",
            "いらいらしてるわ！誰を食べようかな。。じゃあ、 ",
            "お腹ぺこぺこ!",
            "怒って欲しくないでしょ",
            "気分が悪いよ",
            "調子が悪いから注射打って",
            "良いニュース!",
            "レベルアップ!",
            "断 片 を も ら う 為 に ロ ッ ク を 開 け て 下 さ い。 そ の た め、線 が ド ッ ト の 辺 り に 着 い た ら タ ッ チ し て 下 さ い。",
            "断 片 を も ら う 為 に 画 面 の 左 と 右 を 触 っ て 邪 魔 者 を 避 け て 下 さ い",
            "障 害 物 を 避 け な が ら 欠 片 を 集 め よ う"
        }
    }; //end names[,]

    /// <summary>
    /// Unity calls Awake once when the object is loaded, before this component's Start. Calling
    /// SelectLanguage with no argument uses the saved choice or the system language without saving
    /// anything. The labels and the static messages are therefore populated before other scripts'
    /// Start methods run, but this Awake itself needs GameData's instance and pet to be ready
    /// already.
    /// </summary>
    void Awake()
    {
        //first launch load default language
        SelectLanguage();
    }

    /// <summary>
    /// Resolves a language name and applies it to every managed label and string. A non-empty
    /// argument is stored under the "languageSelected" key and used at once. An empty call reads
    /// that key instead and falls back to the system language when the key is empty or missing.
    /// Names are compared to the SystemLanguage enum spellings, so a caller must pass exactly
    /// "ChineseSimplified" or "Japanese". Any other string, including "Chinese", "Dutch" or
    /// "english", falls into the English case.
    /// </summary>
    public void SelectLanguage(string languageSelected = "")
    {
        // Every path below replaces this value: with the argument, the saved name or the system
        // language's name, which is never empty.
        string languageReturned = string.Empty;
        // Only a non-empty argument counts as an explicit choice and gets persisted. PlayerPrefs
        // keeps the new value in memory, and Unity writes it to storage on quit or when
        // PlayerPrefs.Save is called.
        if (languageSelected != string.Empty)
        {
            languageReturned = languageSelected;
            //save language
            PlayerPrefs.SetString("languageSelected", languageReturned);
        }
        else
        {
            // The parameter is reused to hold the saved value. GetString returns an empty string
            // for a key that has never been written, which sends a first launch to the
            // system-language branch.
            languageSelected = PlayerPrefs.GetString("languageSelected");
            if (languageSelected != string.Empty)
            {
                languageReturned = languageSelected;
            }
            else
            {
                // Ask for the language
                languageReturned = Application.systemLanguage.ToString();
            }
        }


        // Each case sets langIndex, writes the shared labels and strings, and works out the stage
        // word. Labels are compared exactly and case-sensitively. Statements inside a case do not
        // read each other's results, so their order can change freely; only langIndex must be set
        // before the switch ends.
        switch (languageReturned)
        {
            // default sits on the same section as English. A device language with no case, such as
            // ChineseTraditional or Korean, shows English text and uses row 0.
            default:
            case "English":
                langIndex = 0;
                rewardPanelString = "Cthulhu want only 10 witness, he exchanges the other # for # pieces";
                // The long story text is written as one literal. Line wrapping is left to the Text
                // component's own settings.
                startGamePanelText.text = "The stars have aligned again and, thanks to the prayers of his witnesses, you can wake the great Cthulhu from his tomb to go on ruling the earth. The more witnesses alive, the faster he evolves. If you don't look after him he gets furious and eats them one by one.";
                startGamePanelButton.text = "INVOKE";
                witnessPanelTitle.text = "Witnesses of Cthulhu";
                achievementsPanelText.text = "Coming soon!";
                removeAdsBtnEnabledText.text = "REMOVE \n ADS";
                removeAdsBtnDisabledText.text = "ADS \n REMOVED";
                restorePurchaseText.text = "RESTORE PURCHASE";
                lenguagePanelTitleText.text = "Language";
                helpPanelTitleText.text = "Help link";
                helpPanelText.text = "Visit the web from the button";
                aboutPanelText.text = "We hope you enjoy this game as when you were a child. Please look after Cthulhu, Lovecraft is watching you.";
                settingsPanelTitleText.text = "Settings";
                resetGameTitleText.text = "Deep Sleep";
                resetGamePanelText.text = "Use it only if you can't look after Cthulhu. The game freezes until you open it again";
                waitForConnectionPanelTitleText.text = "One moment please";
                waitForConnectionPanelText.text = "Connecting to the store...";
                purchaseFailedPanelTitleText.text = "Purchase failed";
                purchaseFailedPanelText.text = "Please try again later";
                thanksForPurchasePanelTitleText.text = "Thanks!";
                thanksForPurchasePanelText.text = "For your support";
                loadingPanelText.text = "Loading...";
                noMoneyPanelText.text = "Sorry! You don't have enough pieces, get more playing mini games";
                buyWitnessPanelText.text = "Revive";
                // English shows the Pet.enStage member name directly, e.g. "Prime" for
                // Pet.enStage.Prime. The other branches map each stage to a translated word and
                // fall back to "none". Every branch reads GameData.instance.pet here, so if
                // GameData has not created its instance and pet before this Awake, a
                // NullReferenceException stops the method before the static strings are set.
                stringStageSelected = GameData.instance.pet.stage.ToString();
                stringAge = "AGE: ";
                stringAges = " CENTURIES";
                stringLevel = "LEVEL: ";
                stringStage = "STATE: ";
                stringHealth = "HEALTH: ";
                stringHealthy = "healthy";
                stringSick = "sick";
                stringObese = "obese";
                stringSqualid = "skinny";
                stringStinky = "stinky";
                // Assigned last in this branch but first among the witness texts elsewhere. Order
                // has no effect because nothing in the case reads it.
                witnessPanelString = "Keep your witnesses alive and he will evolve more fast. When Cthulhu eats one of them you can revive him. Their prayers are at ";
                break;
            case "Spanish":
                // Spanish takes row 1 of the table. Its ad-button strings and most labels are
                // lower-case literals passed through ToUpper.
                langIndex = 1;
                rewardPanelString = "Cthulhu solo quiere 10 testigos, el cambia los # por # piezas";
                startGamePanelText.text = "Las estrellas se han vuelto a alinear y gracias a las plegarias de sus testigos puedes despertar al gran Cthulhu de su tumba para continuar su reinado sobre la tierra. Mientras más testigos tengas vivos, más rápido evolucionará. Si no lo cuidas, se pondrá furioso y empezará a comerlos uno por uno.";
                // ToUpper follows the current culture's casing rules. Keeping literals in natural
                // case and converting them here gives capitals like those in the English branch.
                startGamePanelButton.text = "invocar".ToUpper();
                witnessPanelTitle.text = "Testigos de Cthulhu";
                witnessPanelString = "Mantén vivo a todos sus testigos y evolucionará más rápido. Cuando Cthulhu come uno de ellos, puedes revivirlos tocando su nombre. Sus plegarias estan al ";
                achievementsPanelText.text = "¡Próximamente!";
                removeAdsBtnEnabledText.text = ("quitar \n publicidad").ToUpper();
                removeAdsBtnDisabledText.text = ("quitar \n publicidad").ToUpper();
                restorePurchaseText.text = ("restaurar compra").ToUpper();
                lenguagePanelTitleText.text = "Idioma";
                helpPanelTitleText.text = "Link de ayuda";
                helpPanelText.text = "Ingresa a la web desde el botón";
                aboutPanelText.text = "Esperamos que disfrutes este juego y te diviertas como cuando eras chico. Por favor cuida a Cthulhu porque Lovecraft te está vigilando.";
                settingsPanelTitleText.text = "Ajustes";
                resetGameTitleText.text = "Deep Sleep";
                resetGamePanelText.text = "Usarlo solo si no puedes cuidar a Cthulhu. Esto congelará el juego hasta que lo abras de nuevo";
                waitForConnectionPanelTitleText.text = "Un momento por favor";
                waitForConnectionPanelText.text = "Conectándose a la tienda...";
                purchaseFailedPanelTitleText.text = "Falló la compra";
                purchaseFailedPanelText.text = "Por favor intenta más tarde";
                thanksForPurchasePanelTitleText.text = "¡Gracias!";
                thanksForPurchasePanelText.text = "Por tu apoyo";
                loadingPanelText.text = "Cargando...";
                noMoneyPanelText.text = "¡Lo siento! No tienes suficiente piezas, puedes obtener más jugando mini juegos";
                buyWitnessPanelText.text = "Resucitar";
                // The same five-case stage mapping appears in every non-English branch. A new
                // Pet.enStage member would show as "none" in these languages until each branch
                // gets a case for it, while English would show its member name through ToString.
                switch (GameData.instance.pet.stage)
                {
                    case Pet.enStage.Infancy:
                        stringStageSelected = "infante";
                        break;
                    case Pet.enStage.Adolescence:
                        stringStageSelected = "adolescente";
                        break;
                    case Pet.enStage.Prime:
                        stringStageSelected = "prime";
                        break;
                    case Pet.enStage.Elder:
                        stringStageSelected = "sabio";
                        break;
                    case Pet.enStage.God:
                        stringStageSelected = "dios";
                        break;
                    // Catches any stage value not listed above, so stringStageSelected always
                    // receives a value in this branch.
                    default:
                        stringStageSelected = "none";
                        break;
                }
                stringAge = "EDAD: ";
                stringAges = " SIGLOS";
                stringLevel = "NIVEL: ";
                stringStage = "ESTADO: ";
                stringHealth = "SALUD: ";
                stringHealthy = "saludable";
                stringSick = "enfermo";
                stringObese = "obeso";
                stringSqualid = "escuálido";
                stringStinky = "apestoso";
                break;
            // Romanian takes row 2. Its label set matches Spanish field for field, including the
            // nested stage mapping.
            case "Romanian":
                langIndex = 2;
                rewardPanelString = "Cthulhu acceptă doar 10 adepți, pe ceilalți # îi schimbă cu # monede";
                startGamePanelText.text = "Stelele s-au adunat încă o dată la rugăciunile adepților, și astfel, îl puteți scoate pe Mărețul Cthulhu din propriul mormânt pentru a-și continua domnia. Cu cât are mai mulți adepți, cu atât va crește mai repede. Iar dacă nu vei avea grijă de El, se va enerva și îi va mănâncă pe toți, unul câte unul";
                // The trailing period in the literal survives ToUpper, so the button shows
                // "INVOCĂ." with the full stop.
                startGamePanelButton.text = ("Invocă.").ToUpper();
                witnessPanelTitle.text = "Adepții lui Cthulhu";
                witnessPanelString = "Cu cât are mai mulți adepți, cu atât evoluează mai repede. Atunci când Cthulhu îl mănâncă pe unul dintre ei, îl puteți reînvia. Rugăciunile lor sunt la ";
                achievementsPanelText.text = "În curând";
                removeAdsBtnEnabledText.text = ("Îndepărtează \n reclamele").ToUpper();
                removeAdsBtnDisabledText.text = ("Îndepărtează \n reclamele").ToUpper();
                restorePurchaseText.text = ("Restabilește cumpărarea").ToUpper();
                lenguagePanelTitleText.text = ("Limbă").ToUpper();
                helpPanelTitleText.text = "Adrese utile";
                helpPanelText.text = "Joc tradus de Radu Stanciu \n  Dacă dorești să cunoași mai multe informații despre joc, verifică pagina web la ";
                aboutPanelText.text = "Sperăm să îți placă acest joc și să te distrezi ca i atunci când erai copil. Te rugăm să ai grijă de Cthulhu pentru că Lovecraft este cu ochii pe tine.";
                settingsPanelTitleText.text = "Setări";
                resetGameTitleText.text = "Deep Sleep";
                resetGamePanelText.text = "Folosiți această opțiune doar dacă nu puteți avea grijă de Cthulhu pentru o perioadă de timp. Jocul va fi înghețat și va reporni la starea inițială când veți deschide aplicația";
                waitForConnectionPanelTitleText.text = "Un moment, vă rog";
                waitForConnectionPanelText.text = "Un moment: conectare la magazin...";
                purchaseFailedPanelTitleText.text = "Tranzacție eșuată";
                purchaseFailedPanelText.text = "Vă rugăm să încercați mai târziu, mulțumim!";
                thanksForPurchasePanelTitleText.text = "Vă mulțumim";
                thanksForPurchasePanelText.text = "pentru susținere";
                loadingPanelText.text = "Se încarcă...";
                noMoneyPanelText.text = "Îmi pare rău! Nu aveți destui bani dar puteți obține mai multe monede jucând mini jocuri.";
                buyWitnessPanelText.text = "Reînvie ";
                switch (GameData.instance.pet.stage)
                {
                    case Pet.enStage.Infancy:
                        stringStageSelected = "Copil";
                        break;
                    case Pet.enStage.Adolescence:
                        stringStageSelected = "Adolescent";
                        break;
                    case Pet.enStage.Prime:
                        stringStageSelected = "Major";
                        break;
                    case Pet.enStage.Elder:
                        stringStageSelected = "Vârstnic";
                        break;
                    case Pet.enStage.God:
                        stringStageSelected = "Zeu";
                        break;
                    default:
                        stringStageSelected = "none";
                        break;
                }
                // The prefixes here follow the same ": " convention, but stringAges carries a
                // trailing space as well as a leading one, so text placed after the
                // number-plus-suffix gets an extra gap.
                stringAge = "VÂRSTĂ: ";
                stringAges = " Secole ";
                stringLevel = "NIVEL: ";
                stringStage = "STARE: ";
                stringHealth = "SĂNĂTATE:";
                stringHealthy = "Sănătos";
                stringSick = "Bolnav";
                stringObese = "Obez";
                stringSqualid = "Squalid";
                stringStinky = "Mirositor";
                break;
            // Polish takes row 3. Its nested stage switch maps the same five members to Polish
            // words.
            case "Polish":
                langIndex = 3;
                rewardPanelString = "Cthulhu chce tylko 10 wyznawców,  zmieni ich na innych # za # monet";
                // The story text contains an embedded "\n", so it forces a line break at that
                // point regardless of how the label wraps.
                startGamePanelText.text = "Po raz kolejny przybył z gwiazd i jako podziękowanie za modlitwy jego wyznawzów możesz wydostać Wielkiego Cthulhu \n z jego grobowca i przywrócić jego panowanie na ziemi. Utrzymuj swoich wyznawców przy życiu, wtedy ewoluuje szybciej. Jeśli nie będziesz sie nim opiekować wścieknie sie i pożre jednego po drugim.";
                startGamePanelButton.text = ("Przywołaj").ToUpper();
                witnessPanelTitle.text = "Wyznawcy Cthulhu";
                witnessPanelString = "Utrzymuj swoich wyznawców przy życiu, wtedy ewoluuje szybciej. Gdy Cthulhu pożre jednego z nich możesz go ożywić. Jego wyznawcy mają ";
                achievementsPanelText.text = "Wkrótce";
                removeAdsBtnEnabledText.text = ("Zliwiduj \n reklamy").ToUpper();
                removeAdsBtnDisabledText.text = ("Zliwiduj \n  reklamy").ToUpper();
                restorePurchaseText.text = ("Restore purchased").ToUpper();
                lenguagePanelTitleText.text = ("Język").ToUpper();
                helpPanelTitleText.text = "Pomoc";
                helpPanelText.text = "Game translated by Jan Kowal \n Jeśli chcesz poznać wskazówki dotyczące gry. Sprawdź naszą strone internetową ,link poniżej.";
                aboutPanelText.text = "Mamy nadzieje,ze podoba Ci się nasza gra i bawisz się tak jakbyś znów był dzieckiem.Zaopiekuj się prosze Cthulhu,Lovecraft ma na Ciebie oko";
                settingsPanelTitleText.text = "Ustawienia";
                resetGameTitleText.text = "Deep Sleep";
                resetGamePanelText.text = "Użyj tylko gdy z jakiegoś powodu nie będziesz mógł opiekować się Cthulhu. Zatrzyma to grę do czasu gdy znów ją uruchomisz";
                waitForConnectionPanelTitleText.text = "Moment";
                waitForConnectionPanelText.text = "łącze ze sklepem...";
                purchaseFailedPanelTitleText.text = "Tranzakcja nieudana";
                purchaseFailedPanelText.text = "Spróbuj później,dziękuje!";
                thanksForPurchasePanelTitleText.text = "Dziękujemy";
                thanksForPurchasePanelText.text = "za twoje wsparcie!";
                loadingPanelText.text = "Ładowanie...";
                noMoneyPanelText.text = "Masz za mało pieniędzy,możesz zdobyć wiecej grając w minigry";
                buyWitnessPanelText.text = "Ożyw";
                switch (GameData.instance.pet.stage)
                {
                    case Pet.enStage.Infancy:
                        stringStageSelected = "dziecko";
                        break;
                    case Pet.enStage.Adolescence:
                        stringStageSelected = "młody";
                        break;
                    case Pet.enStage.Prime:
                        stringStageSelected = "Dorosły";
                        break;
                    case Pet.enStage.Elder:
                        stringStageSelected = "Stary";
                        break;
                    case Pet.enStage.God:
                        stringStageSelected = "Bóg";
                        break;
                    default:
                        stringStageSelected = "none";
                        break;
                }
                stringAge = "WIEK: ";
                stringAges = " STULECIE";
                stringLevel = "LEVEL: ";
                stringStage = "Rozwój: ";
                stringHealth = "STATUS: ";
                stringHealthy = "Zdrowy";
                stringSick = "Chory";
                stringObese = "Otyły";
                stringSqualid = "wychudzony";
                stringStinky = "Smierdzący";
                break;
            // German takes row 4.
            case "German":
                langIndex = 4;
                rewardPanelString = "Cthulhu will nur 10 Zeugen, die übrigen # tauscht er gegen # Münzen";
                startGamePanelText.text = "Die Sterne reihten sich wieder auf und dank der Gebete seiner Zeugen kannst du den Mächtigen Cthulhu aus seiner Grabstätte heben und ihm helfen die Erde zu regieren. Je mehr Zeugen noch am Leben sind, desto schneller entwickelt er sich. Wenn du dich nicht um ihn kümmerst wird er sauer und frisst sie einen nach dem anderen auf.";
                startGamePanelButton.text = ("Erwecken").ToUpper();
                witnessPanelTitle.text = "Cthulhu Witnesses";
                witnessPanelString = "Je mehr Zeugen Cthulhus am Leben sind, desto schneller entwickelt er sich.Wenn Cthulhu einen von ihnen frisst kannst du ihn wiederbeleben. Ihre Gebete stehen auf ";
                achievementsPanelText.text = "In bearbeitung...";
                removeAdsBtnEnabledText.text = ("Werbung  \n  ausschalten").ToUpper();
                removeAdsBtnDisabledText.text = ("Werbung \n ausschalten").ToUpper();
                restorePurchaseText.text = ("Käufe rückgängig machen").ToUpper();
                lenguagePanelTitleText.text = ("Sprache").ToUpper();
                helpPanelTitleText.text = "Hilfe Links";
                helpPanelText.text = "Game translated by \n  Max Muster \n  Wenn du nach Hilfe oder Tipps über das Spiel suchst gibt es den Link zur Homepage hier unten.";
                aboutPanelText.text = "Wir hoffen euch gefällt dieses Spiel. Bitte kümmere dich um Cthulhu...denn Lovecraft beobachtet dich.";
                settingsPanelTitleText.text = "Einstellungen";
                resetGameTitleText.text = "Deep Sleep";
                resetGamePanelText.text = "Nur benutzen wenn du dich wirklich nicht um Cthulhu kümmern kannst! Dies wird das Spiel erst weiterlaufen lassen wenn du es wieder öffnest!";
                waitForConnectionPanelTitleText.text = "Einen Moment bitte";
                waitForConnectionPanelText.text = "Verbindung zum Store erfolgt...";
                purchaseFailedPanelTitleText.text = "Einkauf fehlgeschlagen";
                purchaseFailedPanelText.text = "Versuch es später noch einmal, danke!";
                thanksForPurchasePanelTitleText.text = "Danke!";
                thanksForPurchasePanelText.text = "für deine Unterstützung!";
                loadingPanelText.text = "Lädt...";
                noMoneyPanelText.text = "Sorry! Du hast nicht genug Münzen dafür, spiele Minispiele um mehr zu verdienen..";
                buyWitnessPanelText.text = "Wiederbeleben";
                switch (GameData.instance.pet.stage)
                {
                    case Pet.enStage.Infancy:
                        stringStageSelected = "Baby";
                        break;
                    case Pet.enStage.Adolescence:
                        stringStageSelected = "Jugendlich";
                        break;
                    case Pet.enStage.Prime:
                        stringStageSelected = "Blütezeit";
                        break;
                    case Pet.enStage.Elder:
                        stringStageSelected = "Ältester";
                        break;
                    case Pet.enStage.God:
                        stringStageSelected = "Gott";
                        break;
                    default:
                        stringStageSelected = "none";
                        break;
                }
                stringAge = "ALTER: ";
                stringAges = " JAHRHUNDERTE";
                stringLevel = "LEVEL: ";
                stringStage = "STATUS: ";
                stringHealth = "Gesundheit: ";
                stringHealthy = "Gesund";
                stringSick = "Krank";
                stringObese = "Übergewichtig";
                stringSqualid = "Dreckig";
                stringStinky = "Wütend";
                break;
            // The label must match the SystemLanguage member name. Devices reporting the generic
            // Chinese value or ChineseTraditional do not reach this case and fall to English.
            case "ChineseSimplified":
                langIndex = 5;
                // In this and the Japanese texts, characters are separated by spaces, and the '#'
                // markers keep a space on each side, so a substituted number stays separated from
                // the surrounding characters.
                rewardPanelString = "克 苏 鲁 只 要 10 个 信 徒，他 把 其 余 的 # 个 换 成 # 克 币";
                startGamePanelText.text = "一 万 年 后 , 那 波 神 秘 的 星 星 终 于 到 达 了 那 个 神 秘 的 位 置。 信 徒 们 的 祷 告 使 克 苏 鲁 解 开 了 拉 莱 耶 的 封 印 并 恢 复 了 它 对 地 球 的 主 宰。 当 它 养 活 了 更 多 克 鲁 苏 信 徒，就 进 化 得 更 快。 如 果 你 不 照 料 克 苏 鲁，它 将 会 把 信 徒 们 一 个 一 个 吃 掉";
                // Chinese characters have no case, so ToUpper returns the same text here.
                startGamePanelButton.text = ("开始祈祷").ToUpper();
                witnessPanelTitle.text = "Cthulhu Witnesses";
                witnessPanelString = "越 多 信 徒 活 着，克 苏 鲁 进 化 得 越 快   如 果 克 苏 鲁 吃 了 一 个 信 徒 你 可 以 将 其 复 活，现 在 有   的 信 徒 正 在 祷 告 ";
                achievementsPanelText.text = "马 上 回 来";
                removeAdsBtnEnabledText.text = ("移 除 广 告").ToUpper();
                removeAdsBtnDisabledText.text = ("移 除 广 告").ToUpper();
                restorePurchaseText.text = ("Restore purchased").ToUpper();
                lenguagePanelTitleText.text = ("语言").ToUpper();
                helpPanelTitleText.text = ("帮 助 链 接");
                helpPanelText.text = "Game translated by @Helper01（fb@Maria Lopez） \n 如 果 你 需 要 更 多 关 于 这 个 游 戏 的 提 示，猛 戳 下 面 的 链 接。";
                aboutPanelText.text = "玩 得 愉 快！希 望 你 能 在 克 苏 鲁 中 找 回 儿 时 的 你。我 们 建 议 你 一 定 要 照 料 好 克 苏 鲁 因 为 洛 夫 克 拉 夫 特 在 监 视 着 你！";
                settingsPanelTitleText.text = ("设置");
                resetGameTitleText.text = ("Deep Sleep");
                resetGamePanelText.text = ("当 你 不 能 再 照 顾 小 可 怜 克 苏 鲁 的 时 候 T-T，你 可 以 使 用 此 模 式 以 冻 结 游 戏 直 到 你 重 新 开 启。");
                waitForConnectionPanelTitleText.text = ("请 稍 等 一 会 儿");
                waitForConnectionPanelText.text = "正 在 连 接 到 商 店...";
                purchaseFailedPanelTitleText.text = "交 易 失 败";
                purchaseFailedPanelText.text = "克 苏 鲁 君 也 不 造 咋 地，请 稍 后 重 试，蟹 蟹！";
                thanksForPurchasePanelTitleText.text = "蟹 蟹 你 哒 支 持！";
                thanksForPurchasePanelText.text = "么 么 哒！";
                loadingPanelText.text = ("玩 命 加 载 商 店 中 。。。");
                noMoneyPanelText.text = "非 常 遗 憾！你 不 够 钱 进 行 此 操 作，你 可 以 玩 小 游 戏 来 赚 取 克 币";
                buyWitnessPanelText.text = "复 活";
                switch (GameData.instance.pet.stage)
                {
                    case Pet.enStage.Infancy:
                        stringStageSelected = "宝宝";
                        break;
                    case Pet.enStage.Adolescence:
                        stringStageSelected = "青春期";
                        break;
                    case Pet.enStage.Prime:
                        stringStageSelected = "成年";
                        break;
                    case Pet.enStage.Elder:
                        stringStageSelected = "老年";
                        break;
                    case Pet.enStage.God:
                        stringStageSelected = "神";
                        break;
                    default:
                        stringStageSelected = "none";
                        break;
                }
                stringAge = ("年龄: ");
                stringAges = " 世纪";
                stringLevel = ("等级: ");
                stringStage = ("状态: ");
                stringHealth = ("身体状况: ");
                stringHealthy = ("健康");
                stringSick = ("生病");
                stringObese = ("太胖啦");
                stringSqualid = ("瘦的");
                stringStinky = ("臭臭的");
                break;
            // French takes row 6.
            case "French":
                langIndex = 6;
                rewardPanelString = "Cthulhu veulent seulement 10 témoins, il change l'autre # pour # pièces";
                startGamePanelText.text = "Les étoiles se sont alignées et grâce aux prières de ses témoins tu peux réveiller le Grand Cthulhu pour qu’il reprenne son règne sur Terre. Garde tes cultistes en vie et il évoluera plus rapidement. Si tu ne prends pas soin de lui, il se met en colère et va les manger un par un.";
                startGamePanelButton.text = ("invoquer").ToUpper();
                witnessPanelTitle.text = "Témoins de Cthulhu";
                witnessPanelString = "Garde tes cultistes en vie et il évoluera plus rapidement. Si Cthulhu mange ses témoins, tu peux les revivre. Ses prières sont au ";
                achievementsPanelText.text = "À venir!";
                removeAdsBtnEnabledText.text = ("supprimer \n la publicité").ToUpper();
                removeAdsBtnDisabledText.text = ("supprimer \n la publicité").ToUpper();
                restorePurchaseText.text = ("restaurer achats").ToUpper();
                lenguagePanelTitleText.text = ("Langue").ToUpper();
                helpPanelTitleText.text = ("Link d'aide");
                helpPanelText.text = "Pour plus d’astuces sur le jeu, dirige-toi au site indiqué ci-dessous.";
                aboutPanelText.text = "On espère que tu aimes ce jeu et qu’il t’amuse comme quand tu étais petit. S’il te plaît prend soin de Cthulhu puisque Lovecraft te surveille.";
                settingsPanelTitleText.text = ("Réglages");
                resetGameTitleText.text = ("Deep Sleep");
                resetGamePanelText.text = ("Utilise-le si seulement si tu ne peux pas prendre soin de ton Cthulhu. Le jeu va rester tel que tu l´a laissé jusquà ce que tu revienne.");
                waitForConnectionPanelTitleText.text = ("Un moment s'il te plaît");
                waitForConnectionPanelText.text = "Essaie de connexion au marché...";
                purchaseFailedPanelTitleText.text = "Achat raté";
                purchaseFailedPanelText.text = "S’il te plaît essaie plus tard";
                thanksForPurchasePanelTitleText.text = "Merci!";
                thanksForPurchasePanelText.text = ("De nous aider");
                loadingPanelText.text = ("Chargement...");
                noMoneyPanelText.text = ("Désolé! Tu n’as pas des pièces suffisantes, tu peux les obtenir en jouant des mini jeux");
                buyWitnessPanelText.text = "Réanimer";
                switch (GameData.instance.pet.stage)
                {
                    case Pet.enStage.Infancy:
                        stringStageSelected = "enfant";
                        break;
                    case Pet.enStage.Adolescence:
                        stringStageSelected = "adolescent";
                        break;
                    case Pet.enStage.Prime:
                        stringStageSelected = "prime";
                        break;
                    case Pet.enStage.Elder:
                        stringStageSelected = "sage";
                        break;
                    case Pet.enStage.God:
                        stringStageSelected = "dieu";
                        break;
                    default:
                        stringStageSelected = "none";
                        break;
                }
                stringAge = "ÂGE: ";
                stringAges = " SIÈCLES";
                stringLevel = "NIVEAU: ";
                stringStage = "ÉTAT: ";
                stringHealth = "SANTÉ: ";
                stringHealthy = "sain";
                stringSick = "malade";
                stringObese = "obèse";
                stringSqualid = "maigre";
                stringStinky = "puant";
                break;
            // Portuguese takes row 7.
            case "Portuguese":
                langIndex = 7;
                rewardPanelString = "Cthulhu deseja apenas 10 seguidores, ele trocará os demais # por # peças";
                startGamePanelText.text = "As estrelas se alinharam novamente e graças às rezas de seus seguidores você pode retirar o Grande Cthulhu de sua tumba para prosseguir seu reino na terra. Mantenha seu cultista vivo e ele evoluirá mais rapidamente. Se você não cuidar D’ele, ele ficará bravo e os comerá um por um.";
                startGamePanelButton.text = ("invocar").ToUpper();
                witnessPanelTitle.text = "Seguidores de Cthulhu";
                witnessPanelString = "Mantenha seu cultista vivo e ele evoluirá mais rapidamente. Quanto Cthulhu come um deles você pode reviver ele. Suas rezas estão em ";
                achievementsPanelText.text = "Em breve!";
                removeAdsBtnEnabledText.text = ("remover \n anúncios").ToUpper();
                removeAdsBtnDisabledText.text = ("remover \n anúncios").ToUpper();
                restorePurchaseText.text = ("restaurar compra").ToUpper();
                lenguagePanelTitleText.text = ("Idioma").ToUpper();
                helpPanelTitleText.text = ("Link de ajuda");
                helpPanelText.text = "Jogo traduzido por Pedro Lima \n Se você deseja saber mais dicas sobre este jogo, acesse o link abaixo.";
                aboutPanelText.text = "Nós esperamos que você aproveite este jogo e se divirta como se você fosse uma criança. Por favor cuide de Cthulhu, pois Lovecraft está de olho em você.";
                settingsPanelTitleText.text = ("Configuração");
                resetGameTitleText.text = ("Deep Sleep");
                resetGamePanelText.text = ("Use-o somente se, por algum motivo, você não puder tomar conta de Cthulhu. Fazer isso irá congelar o jogo até que você o abra novamente.");
                waitForConnectionPanelTitleText.text = ("Um momento por favor");
                waitForConnectionPanelText.text = "Conectando-se a loja...";
                purchaseFailedPanelTitleText.text = "Falha de compra";
                purchaseFailedPanelText.text = "Por favor tente novamente mais tarde, obrigado";
                thanksForPurchasePanelTitleText.text = "Obrigado!";
                thanksForPurchasePanelText.text = ("Pelo seu apoio");
                loadingPanelText.text = ("Carregando...");
                noMoneyPanelText.text = ("Sinto muito! Você não possui dinheiro suficiente, você pode conseguir mais peças jogando os mini jogos");
                buyWitnessPanelText.text = "Ressuscitar";
                switch (GameData.instance.pet.stage)
                {
                    case Pet.enStage.Infancy:
                        stringStageSelected = "infância";
                        break;
                    case Pet.enStage.Adolescence:
                        stringStageSelected = "adolescente";
                        break;
                    case Pet.enStage.Prime:
                        stringStageSelected = "prime";
                        break;
                    case Pet.enStage.Elder:
                        stringStageSelected = "Ancião";
                        break;
                    case Pet.enStage.God:
                        stringStageSelected = "Deus";
                        break;
                    default:
                        stringStageSelected = "none";
                        break;
                }
                stringAge = "IDADE: ";
                stringAges = " SÉCULOS";
                stringLevel = "LEVEL: ";
                stringStage = "ESTADO: ";
                stringHealth = "SAÚDE: ";
                stringHealthy = "saudável";
                stringSick = "doente";
                stringObese = "obeso";
                stringSqualid = "miserável";
                stringStinky = "fedido";
                break;
            // Italian takes row 8.
            case "Italian":
                langIndex = 8;
                rewardPanelString = "Cthulhu vuole solo 10 fedeli, scambierà gli altri # per # monete";
                startGamePanelText.text = "Le stelle si sono allineate e grazie alle preghiere dei suoi fedeli puoi risvegliare il grande Cthulhu dalla sua tomba per riprendere il suo dominio sulla terra. Più fedeli hai, più velocemente si evolve. Se non ti prenderai cura di lui, si arrabbierà e mangerà i suoi fedeli uno dopo l’altro.";
                startGamePanelButton.text = ("invoca").ToUpper();
                witnessPanelTitle.text = "Fedeli di Cthulhu";
                witnessPanelString = "Più fedeli hai. più velocemente si evolve. Quando Cthulhu mangia uno di loro puoi rianimarlo. Le loro preghiere sono ";
                achievementsPanelText.text = "In arrivo";
                removeAdsBtnEnabledText.text = ("rimuovi \n pubblicità").ToUpper();
                removeAdsBtnDisabledText.text = ("rimuovi \n pubblicità").ToUpper();
                // In this branch the language title is assigned before the restore-purchase label,
                // the reverse of the other branches. Because the statements are independent, the
                // order changes nothing.
                lenguagePanelTitleText.text = ("Lingua").ToUpper();
                restorePurchaseText.text = ("ripristina acquisti");
                helpPanelTitleText.text = ("Link d’aiuto");
                helpPanelText.text = "Gioco tradotto da Marco Rossi \n Se desideri avere qualche consiglio su questo gioco. Seleziona il seguente link";
                aboutPanelText.text = "Speriamo che questo gioco ti piaccia e che ti faccia divertire come un bambino. Per piacere prenditi cura di Cthulhu, perché Lovecraft ti tiene d’occhio.";
                settingsPanelTitleText.text = ("Impostazioni");
                resetGameTitleText.text = ("Deep Sleep");
                resetGamePanelText.text = ("Usala solamente se per qualche motivo non puoi prenderti cura di Cthulhu. Questa modalità bloccherà il gioco finché non lo aprirai di nuovo.");
                waitForConnectionPanelTitleText.text = ("Un momento");
                waitForConnectionPanelText.text = "Ci stiamo connettendo al negozio...";
                purchaseFailedPanelTitleText.text = "Acquisto fallito";
                purchaseFailedPanelText.text = ("Per favore riprova più tardi, grazie!");
                thanksForPurchasePanelTitleText.text = ("Grazie!");
                thanksForPurchasePanelText.text = ("Per il tuo supporto");
                loadingPanelText.text = ("Caricamento...");
                noMoneyPanelText.text = ("Mi dispiace! Non hai abbastanza monete, puoi ottenerne di più giocando ai minigiochi");
                buyWitnessPanelText.text = "Rianimare";
                switch (GameData.instance.pet.stage)
                {
                    case Pet.enStage.Infancy:
                        stringStageSelected = "neonato";
                        break;
                    case Pet.enStage.Adolescence:
                        stringStageSelected = "adolescente";
                        break;
                    case Pet.enStage.Prime:
                        stringStageSelected = "prime";
                        break;
                    case Pet.enStage.Elder:
                        stringStageSelected = "anziano";
                        break;
                    case Pet.enStage.God:
                        stringStageSelected = "dio";
                        break;
                    default:
                        stringStageSelected = "none";
                        break;
                }
                stringAge = ("ETÀ: ");
                stringAges = " SECOLI";
                stringLevel = ("LIVELLO: ");
                stringStage = ("STATO: ");
                stringHealth = ("SALUTE: ");
                stringHealthy = ("IN SALUTE");
                stringSick = ("MALATO");
                stringObese = ("OBESO");
                stringSqualid = ("SQUALID");
                stringStinky = ("SPORCO");
                break;
            // Russian takes row 9. Cyrillic letters respond to ToUpper, so the button and ad
            // labels come out in capitals.
            case "Russian":
                langIndex = 9;
                rewardPanelString = "Ктулху нужно только 10 адептов, остальных можно обменять # на # монеты";
                startGamePanelText.text = "Звезды вновь заняли благоприятное положение, теперь вы в силах поднять Великого Ктулху из его могилы и восстановить Его власть на земле. Заботьтесь о Нем с мудростью, когда Он зол, Он пожирает своих cвидетелей. Если всем им будет суждено погибнуть, Он погрузится в Вечный Сон.";
                startGamePanelButton.text = ("призвать").ToUpper();
                witnessPanelTitle.text = "Адепты Ктухлу";
                witnessPanelString = "Чем больше у него адептов, тем быстрее он растет. Когда Ктулху съесть одного из них, его можно оживить. Их молитвы сильны на ";
                startMiniGamePanelText.text = ("Пошлите приспешника Ктулху раздобыть ресурсов для своего Владыки");
                achievementsPanelText.text = "Cкоро!";
                removeAdsBtnEnabledText.text = ("Oтключить \n рекламу").ToUpper();
                removeAdsBtnDisabledText.text = ("Oтключить \n рекламу").ToUpper();
                restorePurchaseText.text = ("восстановить покупки").ToUpper();
                lenguagePanelTitleText.text = ("язык").ToUpper();
                helpPanelTitleText.text = ("Справка");
                helpPanelText.text = "Перевод - Анна Петрова \n Eсли вы хотите узнать подробности об игре, пройдите по ссылке.";
                aboutPanelText.text = "Мы надеемся, что вы будете наслаждаться игрой, словно дитя. Заботьтесь о Ктулху, ибо Лавкрафт следит за вами.";
                settingsPanelTitleText.text = ("Hастройки");
                resetGameTitleText.text = ("Deep Sleep");
                resetGamePanelText.text = ("Используйте, если по какой-либо причине Вы не можете заботиться о Ктулху, это заморозит игру до тех пор, пока вы в нее не вернетесь.");
                waitForConnectionPanelTitleText.text = ("Секундочку");
                waitForConnectionPanelText.text = "Соединение с магазином...";
                purchaseFailedPanelTitleText.text = "Покупка не совершена";
                purchaseFailedPanelText.text = ("Пожалуйста, попробуйте позже");
                thanksForPurchasePanelTitleText.text = ("Спасибо!");
                thanksForPurchasePanelText.text = ("За поддержку");
                loadingPanelText.text = ("Загрузка...");
                noMoneyPanelText.text = ("О нет! У вас недостаточно денег. Заработайте их, играя в мини-игры");
                buyWitnessPanelText.text = "Воскресить";
                switch (GameData.instance.pet.stage)
                {
                    case Pet.enStage.Infancy:
                        stringStageSelected = "Детеныш";
                        break;
                    case Pet.enStage.Adolescence:
                        stringStageSelected = "Подросток";
                        break;
                    case Pet.enStage.Prime:
                        stringStageSelected = "Взрослый";
                        break;
                    case Pet.enStage.Elder:
                        stringStageSelected = "Старейшина";
                        break;
                    case Pet.enStage.God:
                        stringStageSelected = "Бог";
                        break;
                    default:
                        stringStageSelected = "none";
                        break;
                }
                stringAge = "возраст: ";
                stringAges = " века";
                stringLevel = "уровень: ";
                stringStage = "Стадия: ";
                stringHealth = "Здоровье: ";
                stringHealthy = "здоровый";
                stringSick = "больной";
                stringObese = "жирный";
                stringSqualid = "запущенный";
                stringStinky = "грязный";
                break;
            // Japanese takes row 10, the last row, so langIndex never exceeds 10 and every table
            // lookup below stays within the array's first dimension.
            case "Japanese":
                langIndex = 10;
                // The two '#' markers keep the same order as English: the first beside the
                // remaining witnesses and the second beside the coins.
                rewardPanelString = "ク ト ゥ ル フ は 召 使 を 10 人 し か 要 り ま せ ん。残 り の # 人 を # コ イ ン と 交 換 し ま す";
                startGamePanelText.text = "星 が 並 ん で き ま し た。召 使 の 祈 り の か げ 恐 怖 の 最 強 神 ク ト ゥ ル フ が 海 の 奥 に 起 き て 地 球 を 征 服 し に 来 ま す。 生 き て る 召 使 が 多 け れ ば 多 い ほ ど ク ト ゥ ル フ の 進 化 が 早 く な り ま す。 ク ト ゥ ル フ ち ゃ ん の 面 倒 を 見 な い と 召 使 が 食 べ ら れ ま す。";
                startGamePanelButton.text = ("召喚").ToUpper();
                witnessPanelTitle.text = "クトゥルフの召使";
                witnessPanelString = "生 き て る 召 使 が 多 け れ ば 多 い ほ ど 進 化 が 早 く な り ま す。 ク ト ゥ ル フ は １ 人 食 べ る と 蘇 り ま す。 只 今 の 祈 り 度 は で す";
                achievementsPanelText.text = "近 日 公 開";
                removeAdsBtnEnabledText.text = ("広告の表示を停止").ToUpper();
                removeAdsBtnDisabledText.text = ("広告の表示を停止").ToUpper();
                restorePurchaseText.text = ("購 入 済 み の 復 元").ToUpper();
                lenguagePanelTitleText.text = ("言語").ToUpper();
                helpPanelTitleText.text = ("手 助 け");
                helpPanelText.text = "Game translated by Carlos Ruiz @Translator02 \n こ の ゲ ー ム に 関 す る ヒ ン ト を 知 り た い 方 は 下 記 リ ン ク を ク リ ッ ク し て く だ さ い";
                aboutPanelText.text = "子 供 の 頃 を 思 い 出 し て 楽 し い 時 間 を 過 ご せ た で し ょ う か。ク ト ゥ ル フ ち ゃ ん の わ が ま ま を 許 し て 下 さ い！";
                settingsPanelTitleText.text = ("設 定");
                resetGameTitleText.text = ("Deep Sleep");
                resetGamePanelText.text = ("ク ト ゥ ル フ ち ゃ ん の 面 倒 を 見 れ な い 時 だ け 使 っ て く だ さ い。再 起 動 ま で ゲ ー ム が 停 止 さ れ ま す");
                waitForConnectionPanelTitleText.text = ("ス ト ア に 接 続 中");
                waitForConnectionPanelText.text = "少 々 お 待 ち く だ さ い...";
                purchaseFailedPanelTitleText.text = "購 入 に 失 敗 し ま し た。";
                purchaseFailedPanelText.text = ("も う 一 度 購 入 を し て く だ さ い。");
                thanksForPurchasePanelTitleText.text = ("ど う も");
                thanksForPurchasePanelText.text = ("ご 購 入 あ り が と う ご ざ い ま す!");
                loadingPanelText.text = ("ロ ー デ ィ ン グ...");
                noMoneyPanelText.text = ("お 金 が 足 り ま せ ん。ミ ニ ゲ ー ム を す る と コ イ ン を 集 め ら れ ま す");
                buyWitnessPanelText.text = "よみがえる";
                // Stage names for Japanese, using the same five cases and "none" fallback as the
                // other translated branches.
                switch (GameData.instance.pet.stage)
                {
                    case Pet.enStage.Infancy:
                        stringStageSelected = "赤ちゃん";
                        break;
                    case Pet.enStage.Adolescence:
                        stringStageSelected = "少年";
                        break;
                    case Pet.enStage.Prime:
                        stringStageSelected = "成人";
                        break;
                    case Pet.enStage.Elder:
                        stringStageSelected = "お年寄り";
                        break;
                    case Pet.enStage.God:
                        stringStageSelected = "神";
                        break;
                    default:
                        stringStageSelected = "none";
                        break;
                }
                stringAge = ("年齢: ");
                stringAges = " 百歳";
                stringLevel = ("レベル: ");
                stringStage = ("状態: ");
                stringHealth = ("健康: ");
                stringHealthy = ("健康");
                stringSick = ("病気");
                stringObese = ("ぼっちゃり");
                stringSqualid = ("がりがり");
                stringStinky = ("臭い");
                break;
        }


        // Copies row langIndex of the table into the static messages. Column positions are the
        // same in every row: columns 0 to 2 and 15 to 17 are mini-game start prompts, and 3 to 14
        // are the pet's speech lines. Column 1 feeds BOUNCY_START_TEXT and column 2 feeds
        // STICK_START_TEXT, which is the reverse of their declaration order, so a new column must
        // be wired by index. For example, with langIndex 1, HUNGRY becomes names[1, 9], the
        // Spanish hunger line.
        ROGUELIKE_START_TEXT = names[langIndex, 0]; //get the line string from the array
        BOUNCY_START_TEXT = names[langIndex, 1];
        STICK_START_TEXT = names[langIndex, 2];
        // Speech lines start at column 3. They are plain sentences with no markers, and they are
        // replaced wholesale on every call.
        JUST_POOP = names[langIndex, 3];
        ALL_MESS = names[langIndex, 4];
        I_STINK = names[langIndex, 5];
        NOT_LIKE = names[langIndex, 6];
        BAD_MOOD = names[langIndex, 7];
        // Most rows end this line with a space, so text appended to it stays separated; for
        // example, English ends with "ate ".
        EAT_PEOPLE = names[langIndex, 8];
        HUNGRY = names[langIndex, 9];
        FEED_HIM = names[langIndex, 10];
        SICK = names[langIndex, 11];
        FEELS_BAD = names[langIndex, 12];
        GOOD_NEWS = names[langIndex, 13];
        LEVEL_UP = names[langIndex, 14];
        // The last three prompts sit at columns 15 to 17, after the speech lines. A new message
        // column added at the end would be column 18, and the highest valid index would then be
        // 18.
        LOCK_START_TEXT = names[langIndex, 15];
        BRICKUP_START_TEXT = names[langIndex, 16];
        // Column 17 is the last column. Reading names[langIndex, 18] would throw
        // IndexOutOfRangeException unless every row first gained an entry.
        CIRCLE_START_TEXT = names[langIndex, 17];

    }

}
