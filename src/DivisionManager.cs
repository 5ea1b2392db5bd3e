using UnityEngine;
using System.Collections.Generic;

public class DivisionManager : ZSingleton<DivisionManager>
{
    // The mode's division is the number of needs in m_listOfLevelNeeded that p_value reaches.
    public void Refresh(string p_mode, int p_value)
    {
        List<int> listOfLevelNeeded = GameScene.instance.m_listOfLevelNeeded;
        int division = 0;
        while (division < listOfLevelNeeded.Count && listOfLevelNeeded[division] <= p_value)
        {
            division++;
        }
        PlayerPrefs.SetInt(p_mode.ToLower() + "_division", division);
    }
}
