/// <summary>
/// Passes sign-in, score posting and leaderboard display straight to GameServices, the leaderboard
/// named by its id.
/// </summary>
public class ZPlatformCenterMgr : ZSingleton<ZPlatformCenterMgr>
{
    public void Login()
    {
        GameServices.SignIn();
    }

    public void PostScore(int p_score, string p_leaderboardId)
    {
        GameServices.ReportScore(p_score, p_leaderboardId);
    }

    public void ShowLeaderboardUI(string p_leaderboardId)
    {
        GameServices.ShowLeaderboard(p_leaderboardId);
    }
}
