// Stand-in for the platform's game services (sign-in and leaderboards). Not rebuilt: it signs a local
// player in, keeps the best score posted to each board, and prints a board when it is shown.
using System;
using System.Collections.Generic;

public static class GameServices
{
    static string s_player;
    static Dictionary<string, long> s_best = new Dictionary<string, long>();

    public static void SignIn()
    {
        s_player = "local player";
        Console.WriteLine("[game services] signed in as " + s_player);
    }

    public static void ReportScore(long p_score, string p_boardId)
    {
        if (s_player != null && (!s_best.TryGetValue(p_boardId, out long best) || p_score > best))
        {
            s_best[p_boardId] = p_score;
            Console.WriteLine("[game services] best on " + p_boardId + ": " + p_score);
        }
    }

    public static void ShowLeaderboard(string p_boardId)
    {
        string scores = s_best.TryGetValue(p_boardId, out long best) ? s_player + " " + best : "no scores";
        Console.WriteLine("[game services] board " + p_boardId + ": " + scores);
    }

    internal static void Reset()
    {
        s_player = null;
        s_best.Clear();
    }
}
