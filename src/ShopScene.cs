/*
 * Fills the shop's slots from saved purchases: slot i reads "birdbought" plus i, and the chosen
 * skin comes from "currentBird". That key reads 0 when never saved, so slot 0 then says IN USE.
 * Awake stores the object in the static instance.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class ShopScene : MonoBehaviour
{
    public static ShopScene instance;
    public List<Image> m_listItemImages;
    public List<Text> m_listItemTexts;
    public Sprite m_spriteLocked;

    void Awake()
    {
        instance = this;
    }

    // Each item shows its skin when bought, else the lock and the price; the one in use says so.
    public void SetupScene()
    {
        GameScene scene = GameScene.instance;
        int currentBird = PlayerPrefs.GetInt("currentBird");
        // Loops over the text list's count, so the image list and m_listShopBirds need at least as
        // many entries.
        for (int i = 0; i < m_listItemTexts.Count; i++)
        {
            // Any saved value above zero counts as bought.
            bool isBought = PlayerPrefs.GetInt("birdbought" + i) > 0;
            m_listItemImages[i].sprite = isBought ? scene.m_listShopBirds[i].spriteImage : m_spriteLocked;
            if (i == currentBird)
            {
                m_listItemTexts[i].text = "IN USE";
            }
            else if (isBought)
            {
                m_listItemTexts[i].text = scene.m_listShopBirds[i].name;
            }
            else
            {
                // Every locked slot shows the same price, the one GetCurrentShopPrice gives now.
                m_listItemTexts[i].text = "LOCKED " + scene.GetCurrentShopPrice() + " THROWS";
            }
        }
    }
}
