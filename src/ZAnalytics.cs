/// <summary>
/// Sends the game's analytics events through Analytics.LogEvent, each under a fixed snake_case
/// event name followed by its values in parameter order. The three level events share one layout of
/// mode, level and attempts, and the coin and character events carry a single number.
/// </summary>
public class ZAnalytics : ZSingleton<ZAnalytics>
{
    public void SendLevelStart(string p_mode, int p_level, int p_attempts)
    {
        Analytics.LogEvent("level_start", p_mode, p_level, p_attempts);
    }

    public void SendLevelFail(string p_mode, int p_level, int p_attempts)
    {
        Analytics.LogEvent("level_fail", p_mode, p_level, p_attempts);
    }

    public void SendLevelComplete(string p_mode, int p_level, int p_attempts)
    {
        Analytics.LogEvent("level_complete", p_mode, p_level, p_attempts);
    }

    public void SendCurrentCoins(int p_coins)
    {
        Analytics.LogEvent("current_coins", p_coins);
    }

    public void SendSpendShopItemEvent(string p_item, int p_price)
    {
        Analytics.LogEvent("spend_shop_item", p_item, p_price);
    }

    public void SendUseChar(int p_character)
    {
        Analytics.LogEvent("use_char", p_character);
    }
}
