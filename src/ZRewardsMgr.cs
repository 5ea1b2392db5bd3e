using UnityEngine;

public class ZRewardsMgr : MonoBehaviour
{
    public static ZRewardsMgr instance;
    public GameObject m_objectButtons;
    public int m_rewardCoins = 5;
    public int m_rewardIntervalSeconds = 300;
    public int m_rewardSuccessCoins = 10;

    void Awake()
    {
        instance = this;
    }

    // Once the reward timer, saved as the time of the next reward, has run out.
    public bool WillShowReward()
    {
        return Now() >= PlayerPrefs.GetInt("RewardTime");
    }

    public void ShowReward()
    {
        m_objectButtons.SetActive(true);
        PlayerPrefs.SetInt("RewardTime", Now() + m_rewardIntervalSeconds);
        GameScene.instance.AddCoins(m_rewardCoins);
    }

    // Once a level above the one last rewarded is reached.
    public bool WillShowRewardSuccess()
    {
        return PlayerPrefs.GetInt("CurrentLevel") > PlayerPrefs.GetInt("RewardLevel");
    }

    public void ShowRewardSuccess()
    {
        m_objectButtons.SetActive(true);
        PlayerPrefs.SetInt("RewardLevel", PlayerPrefs.GetInt("CurrentLevel"));
        GameScene.instance.AddCoins(m_rewardSuccessCoins);
    }

    // While the shop-button switch, which ShowShopButton sets, is on.
    public bool WillShowShopButton()
    {
        return PlayerPrefs.GetInt("ShopButton", 1) > 0;
    }

    public void ShowShopButton(bool p_isOn)
    {
        m_objectButtons.SetActive(true);
        PlayerPrefs.SetInt("ShopButton", p_isOn ? 1 : 0);
    }

    int Now()
    {
        return (int)System.DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    }
}
