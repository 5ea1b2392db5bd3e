/*
 * Shows each mode's rank title and trophy colour at that mode's index. The division is read from
 * what DivisionManager saves under the lowercased mode plus "_division", e.g. "endless_division".
 * A mode never saved reads 0, the first title.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class AwardScene : ZSingleton<AwardScene>
{
    public List<Text> m_listRankTexts;
    public List<Image> m_listTrophies;

    // Each mode's rank title and trophy colour, from its saved division.
    public void Initialize()
    {
        GameScene scene = GameScene.instance;
        for (int i = 0; i < scene.m_listModes.Count; i++)
        {
            int division = PlayerPrefs.GetInt(scene.m_listModes[i].ToLower() + "_division");
            m_listRankTexts[i].text = scene.m_listModes[i] + " " + scene.m_listOfRankTitle[division];
            m_listTrophies[i].color = scene.m_listOfTrophyColor[division];
        }
    }
}
