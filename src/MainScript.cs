using System.Collections.Generic;

/// <summary>
/// The bet screen on "Canvas": the balls chosen in each set, their tickets and the bet list, whose
/// height setHeight keeps.
/// </summary>
public class MainScript : ScrollListViewController {
    public static bool isbannerAdded;
    // Ball i chosen holds i + 1, -1 where no ball is chosen.
    public static int[] selectedNumbers = new int[10];
    public static int[] selectedNumbers2 = new int[10];
    public static int[] silverCounterNumebrs = new int[10];
    public static int[] goldenCounterNumbers = new int[10];
    public static int[] silverBalls = new int[10];
    public static int[] goldenBalls = new int[10];
    public static List<SelectedNum> pairsList = new List<SelectedNum>();
    public static int totalCoin;
    public static bool coinsSet;
    public static int selectItemCounter;
    // True while bets are open; GirlAnimation closes them in the last minute.
    public static bool isNext, buyMoreCheck;
}
