using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The two levels, built in code in place of the engine's scenes: only the objects that the scripts
/// look up or are linked to, with blank placeholder sprites. Prefabs sit under an inactive holder.
/// </summary>
public static class Levels
{
    /// <summary>Level 0: start screen, bets, countdown.</summary>
    public static void Level0()
    {
        var prefabs = Inactive(Make("Prefabs")).transform;
        var betRow = Add<Item>("Item", prefabs);
        betRow.Qty = Label("Qty", betRow.transform);
        betRow.no = Label("no", betRow.transform);
        betRow.Amount = Label("Amount", betRow.transform);
        var main = Add<MainScript>("Canvas");
        List(main, "BetContent", betRow.gameObject, null);

        var display = Make("DisplayBalls").transform;
        var betpanel = Make("Betpanel").transform;
        foreach (var set in new[] { "A", "B" })
        {
            var balls = Make(set, display).transform;
            var panel = Make(set, betpanel).transform;
            for (int i = 0; i < 10; i++)
            {
                Add<Image>("ball" + i, balls).color = Color.black;
                var counter = Make((set == "A" ? "Silver" : "Gold") + (i + 1), panel);
                Label("Counter", Make("Plus", counter.transform).transform, "0");
            }
        }
        Label("Total", null, "0").gameObject.tag = "total";

        var start = Add<StartManager>("Start");
        var backGround = Make("BackGround");
        start.backGround = backGround;
        start.avatars = Enumerable.Range(0, 4).Select(i => Inactive(Make("Avatar" + i, backGround.transform))).ToArray();
        start.mans = Blank(4);
        start.guestBtn = Make("GuestBtn", backGround.transform);
        start.fbBtn = Make("FbBtn", backGround.transform);
        start.logo = Make("Logo", backGround.transform);
        start.inputField = Inactive(Make("InputField", backGround.transform));
        start.name = Label("NameText", start.inputField.transform);
        start.OKBtn = Inactive(Make("OKBtn", backGround.transform));
        start.rawImage = Inactive(Make("RawImage"));
        start.profilePic = Make("ProfilePic", start.rawImage.transform, typeof(Image));
        start.usernameText = Label("UsernameText", start.rawImage.transform);
        start.lastResultSilver = Label("LastSilver", start.rawImage.transform);
        start.lastResultGolden = Label("LastGolden", start.rawImage.transform);
        var animGirl = Add<CharacterAnimation>("AnimGirl");
        animGirl.transform.localPosition = new Vector3(-400, 0, 0);
        animGirl.speed = 200;
        start.animGirl = animGirl.gameObject;

        var fb = Add<FbScript>("Facebook");
        fb.dialogProfilepic = start.profilePic;
        fb.startPanel = backGround;
        fb.usernameText = start.usernameText;
        fb.rawImage = start.rawImage;

        var girl = Make("Girl", null, typeof(SpriteRenderer), typeof(GirlAnimation)).GetComponent<GirlAnimation>();
        girl.girls = Blank(9);
        girl.girls2 = Blank(9);
        girl.drawTimeText = Label("DrawTime");
        girl.nextDrawTimeText = Label("NextDrawTime");
        girl.remainingTimeText = Label("RemainingTime");
        girl.timeInSeconds = 600;
        girl.noMoreBets = Make("NoMoreBets", null, typeof(Image), typeof(NoBetsAnimation));
        girl.noMoreBets.GetComponent<NoBetsAnimation>().noBets = Blank(4);
        girl.noMoreBets.transform.localPosition = new Vector3(0, 600, 0);
        Inactive(girl.noMoreBets);

        Sound();

        var historyRow = Make("HistoryItem", prefabs, typeof(HistroyItem), typeof(ScrollItem));
        historyRow.GetComponent<HistroyItem>().history = Enumerable.Range(0, 6).Select(i => Label("Digit" + i, historyRow.transform)).ToArray();
        var history = Add<ScrollListViewController>("History");
        historyRow.GetComponent<ScrollItem>().indexText = Label("Index", historyRow.transform);
        historyRow.GetComponent<ScrollItem>().dynamicScrollView = history;
        List(history, "HistoryContent", historyRow, null);

        var details = Make("Details").transform;
        Label("DetailBallText", details);
        Label("DetailedQtyText", details);
        Label("DetailedPriceText", details);
        var detailContent = Make("DetailContent", details).transform;
        var selected = Blank(2);
        for (int i = 0; i < 3; i++)
        {
            var row = Make("Detail" + i, detailContent, typeof(Image), typeof(Item3)).GetComponent<Item3>();
            row.ballText = Label("Ball", row.transform);
            row.qtyText = Label("Qty", row.transform);
            row.amountText = Label("Amount", row.transform);
            row.selected = selected[0];
            row.unSelected = selected[1];
        }

        var server = Add<ServerManager>("Server");
        typeof(ServerManager).GetField("status", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(server, Label("Status"));
        Make("Blur", null, typeof(Image), typeof(blur)).GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f, 1);
    }

    /// <summary>Level 1: the draw.</summary>
    public static void Level1()
    {
        var prefabs = Inactive(Make("Prefabs")).transform;
        var sound = Sound();
        var game = Make("Game", null, typeof(GameScript), typeof(PickBall));
        var gameScript = game.GetComponent<GameScript>();
        var pick = game.GetComponent<PickBall>();
        pick.enabled = false;

        pick.ball_Catcher = Make("Catcher");
        pick.ball_Catcher2 = Make("Catcher2");
        var mouth = Inactive(Make("Mouth"));
        pick.balls = Balls("Balls", false, gameScript, mouth, pick.ball_Catcher, Counter("Counter", gameScript, sound));
        gameScript.counterAnimator = Counter("Counter2", gameScript, sound);
        pick.balls2 = Balls("Balls2", true, gameScript, mouth, pick.ball_Catcher2, gameScript.counterAnimator);
        gameScript.balls = pick.balls2;
        gameScript.rb = pick.balls.Select(b => b.GetComponent<Rigidbody2D>()).ToArray();
        gameScript.rb2 = pick.balls2.Select(b => b.GetComponent<Rigidbody2D>()).ToArray();

        gameScript.youLost = Make("YouLost");
        gameScript.youLost2 = Make("YouLost2");
        gameScript.youLost.transform.localPosition = gameScript.youLost2.transform.localPosition = new Vector3(0, 70, 0);
        gameScript.lostPanel = Make("LostPanel");
        gameScript.lostPanel2 = Make("LostPanel2");
        gameScript.winPanel = Make("WinPanel");
        gameScript.winPanel2 = Make("WinPanel2");
        gameScript.dateText = Label("Date");
        gameScript.timeText = Label("Time");
        gameScript.numbers = Numbers("Numbers");
        gameScript.numbers2 = Numbers("Numbers2");
        gameScript.soundManager = sound.gameObject;
        gameScript.adbanner_Prefab = Make("AdBanner", prefabs);
        gameScript.leftCard = Card("LeftCard");
        gameScript.rightCard = Card("RightCard");

        var leftCurtain = Curtain("LeftCurtain", -1);
        var rightCurtain = Curtain("RightCurtain", 1);
        gameScript.leftCurtain = leftCurtain.gameObject;
        gameScript.rightCurtain = rightCurtain.gameObject;
        var welcome = Make("Welcome", null, typeof(SpriteRenderer), typeof(Welcome)).GetComponent<Welcome>();
        welcome.leftCurtain = leftCurtain.gameObject;
        welcome.rightCurtain = rightCurtain.gameObject;
        Make("Win", null, typeof(Image), typeof(WinAnimation)).GetComponent<WinAnimation>().wins = Blank(5);

        gameScript.resultBackGround = Inactive(Make("ResultBackGround"));
        gameScript.resultPanel = Inactive(Make("ResultPanel"));
        var panel = gameScript.resultPanel.transform;
        var resultRow = Add<Item2>("Item2", prefabs);
        resultRow.qty = Label("qty", resultRow.transform);
        resultRow.amount = Label("amount", resultRow.transform);
        resultRow.ball = Label("ball", resultRow.transform);
        List(gameScript, "ResultContent", resultRow.gameObject, panel);
        foreach (var name in new[] { "ResultBallNumber", "ResultQuantity", "ResultAmoutText", "HiddenText" })
            Label(name, panel);
        Make("ResultClaim", panel, typeof(Image), typeof(Button));
        var claim = Add<ClaimSpriteScript>("Claim", panel);
        claim.coinsParticles = Add<ParticleSystem>("Coins", claim.transform);
        claim.totalCoinText = Label("TotalCoins", panel);
        claim.shine = Make("Shine", claim.transform);

        Make("Wheel", null, typeof(Rigidbody2D), typeof(Wheel));
        Make("Spinner", null, typeof(RotateBall));
    }

    /// <summary>Ball1..Ball10 with their own scripts; the second set starts inactive and drops at once.</summary>
    static GameObject[] Balls(string holder, bool second, GameScript gameScript, GameObject mouth, GameObject catcher, GameObject counter)
    {
        var parent = Make(holder).transform;
        return Enumerable.Range(1, 10).Select(n =>
        {
            var ball = Make("Ball" + n, parent, typeof(Rigidbody2D), typeof(CircleCollider2D));
            ball.GetComponent<Rigidbody2D>().gravityScale = 0;
            float x = -1.62f + 0.27f * n;
            ball.transform.localPosition = new Vector3(x, 3, 0);
            dynamic script = ball.AddComponent(typeof(GameScript).Assembly.GetType("Ball" + n));
            script.speed = second ? 10f : 2f;
            script.startTarget = new Vector3(x, 0.5f, 0);
            if (n == 5)
            {
                script.mouthCollider = mouth;
                script.ballCatcher = catcher;
                script.canvas = gameScript;
                script.counter = counter;
                script.secondBall9 = second;
            }
            else
                script.finalTarget = new Vector3(x, 0.23f, 0);
            if (second)
            {
                script.delay = 0.1f * n;
                ball.SetActive(false);
            }
            return ball;
        }).ToArray();
    }

    static GameObject Counter(string name, GameScript gameScript, SoundManager sound)
    {
        var counter = Make(name, null, typeof(SpriteRenderer), typeof(CounterAnimation)).GetComponent<CounterAnimation>();
        counter.counter = Blank(3);
        counter.gameScript = gameScript;
        counter.sound = sound;
        return Inactive(counter.gameObject);
    }

    static GameObject Card(string name)
    {
        var card = Make(name, null, typeof(Image), typeof(CardDisplayAnimation));
        foreach (var field in typeof(CardDisplayAnimation).GetFields().Where(f => f.FieldType == typeof(Sprite[])))
            field.SetValue(card.GetComponent<CardDisplayAnimation>(), Blank(7));
        return Inactive(card);
    }

    static CurtainAnimation Curtain(string name, int side)
    {
        var curtain = Add<CurtainAnimation>(name);
        curtain.transform.localPosition = new Vector3(side * 2, 0, 0);
        curtain.targetPosition = new Vector3(side * 6, 0, 0);
        curtain.speed = 4;
        return curtain;
    }

    static SpriteRenderer[] Numbers(string holder)
    {
        var parent = Make(holder).transform;
        return Enumerable.Range(0, 10).Select(i =>
        {
            var number = Add<SpriteRenderer>("Number" + i, parent);
            number.color = Color.black;
            return number;
        }).ToArray();
    }

    static SoundManager Sound()
    {
        var sound = Add<SoundManager>("Sound");
        sound.back = Add<AudioSource>("Back", sound.transform);
        sound.btnClick = Add<AudioSource>("BtnClick", sound.transform);
        sound.login = Add<AudioSource>("Login", sound.transform);
        sound.characterSel = Add<AudioSource>("CharacterSel", sound.transform);
        sound.settingsBtn = Add<AudioSource>("SettingsBtn", sound.transform);
        sound.plusMinus = Add<AudioSource>("PlusMinus", sound.transform);
        sound.spinner = Add<AudioSource>("SpinnerSound", sound.transform);
        sound.historySound = Add<AudioSource>("HistorySound", sound.transform);
        sound.lotteryWin = Add<AudioSource>("LotteryWin", sound.transform);
        sound.bgm = Make("BGM", null, typeof(AudioSource));
        return sound;
    }

    /// <summary>Links a scroll list to its content (a GridLayoutGroup) and its row prefab.</summary>
    static void List(Component list, string content, GameObject item, Transform parent)
    {
        var grid = Add<GridLayoutGroup>(content, parent);
        grid.cellSize = new Vector2(400, 60);
        grid.spacing = new Vector2(0, 10);
        dynamic scroll = list;
        scroll.scrollContent = (RectTransform)grid.transform;
        scroll.gridLayout = grid;
        scroll.item = item;
    }

    static GameObject Make(string name, Transform parent = null, params Type[] components)
    {
        var made = new GameObject(name, components);
        if (parent != null)
            made.transform.parent = parent;
        return made;
    }

    static T Add<T>(string name, Transform parent = null) where T : Component => Make(name, parent, typeof(T)).GetComponent<T>();

    static Text Label(string name, Transform parent = null, string text = "")
    {
        var label = Add<Text>(name, parent);
        label.text = text;
        return label;
    }

    static GameObject Inactive(GameObject made)
    {
        made.SetActive(false);
        return made;
    }

    static Sprite[] Blank(int count) => Enumerable.Range(0, count).Select(i => Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), new Vector2())).ToArray();
}
