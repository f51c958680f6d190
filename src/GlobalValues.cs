/*
 * Holds static values shared across scenes: the daily draw schedule, the username, a picture index
 * and the last drawn silver and golden balls. getIndex rebuilds the 130 slot end times through
 * setEndTiming on each call and picks the next slot from them. The last ball numbers go to
 * PlayerPrefs as well as to the static fields, and the getters read them back from storage, so
 * they outlast a restart.
 */
using UnityEngine;
using System;

public class GlobalValues : MonoBehaviour {

    public static string[] startTiming;
    public static string[] endTiming;
    public static string[] ampmStatus;
    public static string username;
    public static int picIndex;
    public static int lastSilverBall, lastGoldenBall;
    public static int getPicIndex()
    {
        return picIndex;
    }
    public static void setPicIndex(int index)
    {
        picIndex = index;
    }

    

    public static void setUsername(string user)
    {
        username = user;
    }

    public static string getUsername()
    {
        return username;
    }

    public static void setEndTiming()
    {
        // Slots are mostly 10 minutes apart, with a 20-minute step after 3:00 AM, a 30-minute step
        // after 9:00 AM and 15-minute steps from 9:30 AM to 3:00 PM. Indexes run in time order
        // through the day, which getIndex relies on when it returns the first slot ahead.
        endTiming = new string[130];
        endTiming[0] = "12:10:00 AM";
        endTiming[1] = "12:20:00 AM";
        endTiming[2] = "12:30:00 AM";
        endTiming[3] = "12:40:00 AM";
        endTiming[4] = "12:50:00 AM";
        endTiming[5] = "1:00:00 AM";
        endTiming[6] = "1:10:00 AM";
        endTiming[7] = "1:20:00 AM";
        endTiming[8] = "1:30:00 AM";
        endTiming[9] = "1:40:00 AM";
        endTiming[10] = "1:50:00 AM";
        endTiming[11] = "2:00:00 AM";
        endTiming[12] = "2:10:00 AM";
        endTiming[13] = "2:20:00 AM";
        endTiming[14] = "2:30:00 AM";
        endTiming[15] = "2:40:00 AM";
        endTiming[16] = "2:50:00 AM";
        endTiming[17] = "3:00:00 AM";
        endTiming[18] = "3:20:00 AM";
        endTiming[19] = "3:30:00 AM";
        endTiming[20] = "3:40:00 AM";
        endTiming[21] = "3:50:00 AM";
        endTiming[22] = "4:00:00 AM";
        endTiming[23] = "4:10:00 AM";
        endTiming[24] = "4:20:00 AM";
        endTiming[25] = "4:30:00 AM";
        endTiming[26] = "4:40:00 AM";
        endTiming[27] = "4:50:00 AM";
        endTiming[28] = "5:00:00 AM";
        endTiming[29] = "5:10:00 AM";
        endTiming[30] = "5:20:00 AM";
        endTiming[31] = "5:30:00 AM";
        endTiming[32] = "5:40:00 AM";
        endTiming[33] = "5:50:00 AM";
        endTiming[34] = "6:00:00 AM";
        endTiming[35] = "6:10:00 AM";
        endTiming[36] = "6:20:00 AM";
        endTiming[37] = "6:30:00 AM";
        endTiming[38] = "6:40:00 AM";
        endTiming[39] = "6:50:00 AM";
        endTiming[40] = "7:00:00 AM";
        endTiming[41] = "7:10:00 AM";
        endTiming[42] = "7:20:00 AM";
        endTiming[43] = "7:30:00 AM";
        endTiming[44] = "7:40:00 AM";
        endTiming[45] = "7:50:00 AM";
        endTiming[46] = "8:00:00 AM";
        endTiming[47] = "8:10:00 AM";
        endTiming[48] = "8:20:00 AM";
        endTiming[49] = "8:30:00 AM";
        endTiming[50] = "8:40:00 AM";
        endTiming[51] = "8:50:00 AM";
        endTiming[52] = "9:00:00 AM";
        endTiming[53] = "9:30:00 AM";
        endTiming[54] = "9:45:00 AM";
        endTiming[55] = "10:00:00 AM";
        endTiming[56] = "10:15:00 AM";
        endTiming[57] = "10:30:00 AM";
        endTiming[58] = "10:45:00 AM";
        endTiming[59] = "11:00:00 AM";
        endTiming[60] = "11:15:00 AM";
        endTiming[61] = "11:30:00 AM";
        endTiming[62] = "11:45:00 AM";
        endTiming[63] = "12:00:00 PM";
        endTiming[64] = "12:15:00 PM";
        endTiming[65] = "12:30:00 PM";
        endTiming[66] = "12:45:00 PM";
        endTiming[67] = "1:00:00 PM";
        endTiming[68] = "1:15:00 PM";
        endTiming[69] = "1:30:00 PM";
        endTiming[70] = "1:45:00 PM";
        endTiming[71] = "2:00:00 PM";
        endTiming[72] = "2:15:00 PM";
        endTiming[73] = "2:30:00 PM";
        endTiming[74] = "2:45:00 PM";
        endTiming[75] = "3:00:00 PM";
        endTiming[76] = "3:10:00 PM";
        endTiming[77] = "3:20:00 PM";
        endTiming[78] = "3:30:00 PM";
        endTiming[79] = "3:40:00 PM";
        endTiming[80] = "3:50:00 PM";
        endTiming[81] = "4:00:00 PM";
        endTiming[82] = "4:10:00 PM";
        endTiming[83] = "4:20:00 PM";
        endTiming[84] = "4:30:00 PM";
        endTiming[85] = "4:40:00 PM";
        endTiming[86] = "4:50:00 PM";
        endTiming[87] = "5:00:00 PM";
        endTiming[88] = "5:10:00 PM";
        endTiming[89] = "5:20:00 PM";
        endTiming[90] = "5:30:00 PM";
        endTiming[91] = "5:40:00 PM";
        endTiming[92] = "5:50:00 PM";
        endTiming[93] = "6:00:00 PM";
        endTiming[94] = "6:10:00 PM";
        endTiming[95] = "6:20:00 PM";
        endTiming[96] = "6:30:00 PM";
        endTiming[97] = "6:40:00 PM";
        endTiming[98] = "6:50:00 PM";
        endTiming[99] = "7:00:00 PM";
        endTiming[100] = "7:10:00 PM";
        endTiming[101] = "7:20:00 PM";
        endTiming[102] = "7:30:00 PM";
        endTiming[103] = "7:40:00 PM";
        endTiming[104] = "7:50:00 PM";
        endTiming[105] = "8:00:00 PM";
        endTiming[106] = "8:10:00 PM";
        endTiming[107] = "8:20:00 PM";
        endTiming[108] = "8:30:00 PM";
        endTiming[109] = "8:40:00 PM";
        endTiming[110] = "8:50:00 PM";
        endTiming[111] = "9:00:00 PM";
        endTiming[112] = "9:10:00 PM";
        endTiming[113] = "9:20:00 PM";
        endTiming[114] = "9:30:00 PM";
        endTiming[115] = "9:40:00 PM";
        endTiming[116] = "9:50:00 PM";
        endTiming[117] = "10:00:00 PM";
        endTiming[118] = "10:10:00 PM";
        endTiming[119] = "10:20:00 PM";
        endTiming[120] = "10:30:00 PM";
        endTiming[121] = "10:40:00 PM";
        endTiming[122] = "10:50:00 PM";
        endTiming[123] = "11:00:00 PM";
        endTiming[124] = "11:10:00 PM";
        endTiming[125] = "11:20:00 PM";
        endTiming[126] = "11:30:00 PM";
        endTiming[127] = "11:40:00 PM";
        endTiming[128] = "11:50:00 PM";
        // This last slot is the coming midnight, so getIndex counts it as still ahead.
        endTiming[129] = "12:00:00 AM";

    }

    /// <summary>
    /// Returns the first slot later than now on today's date; the last, midnight, is always ahead.
    /// </summary>
    public static int getIndex()
    {
         // Rebuilding on every call means getIndex works even if setEndTiming was never called
         // first.
         setEndTiming();
        for (int i = 0; i < endTiming.Length; i++)
        {
            // The date is the text before the first space of the current culture's string for now,
            // joined with the slot time and parsed back in that culture. At 10:05 AM slots 0 to 55
            // have passed and slot 56, 10:15:00 AM, is ten minutes ahead, so 56 is returned.
            string cd = System.DateTime.Now.ToString().Split(new char[] { ' ' })[0];
            string te = cd + " " + endTiming[i];
            TimeSpan tp = Convert.ToDateTime(te) - DateTime.Now;
            // A slot falling exactly on now gives zero and is skipped in favour of the next.
            if (tp.TotalMilliseconds/1000 > 0 || i == endTiming.Length - 1)
            {
                return i;
            }
        }
        return -1;

    }

    /// <summary>
    /// Receives the 1-based ball number GameScript passes.
    /// </summary>
    public static void setLastSilver(int ball)
    {
        lastSilverBall = ball;
        PlayerPrefs.SetInt("lastSilver", lastSilverBall);
    }

    public static void setLastGolden(int ball)
    {
        lastGoldenBall = ball;
        PlayerPrefs.SetInt("lastGolden", lastGoldenBall);
    }

    /// <summary>
    /// Reads PlayerPrefs on each call, so a value saved in an earlier session comes back; with
    /// nothing saved the result is 0.
    /// </summary>
    public static int getLastGolden()
    {
        lastGoldenBall = PlayerPrefs.GetInt("lastGolden");
        return lastGoldenBall;
    }

    public static int getLastSilver()
    {
        lastSilverBall = PlayerPrefs.GetInt("lastSilver");
        return lastSilverBall;
    }
}
