/*
 * Holds the game's leaderboard, social-link and hashtag settings in public fields, reachable
 * through the static instance set on Awake; Scene fills one leaderboard entry per mode.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZGameMgr : MonoBehaviour
{
    [System.Serializable]
    public class Leaderboard
    {
        public string leaderboardAndroid;
    }

    public static ZGameMgr instance;
    public bool isPause;
    public List<Leaderboard> m_listLeaderboard;
    public string FOLLOWUS_URL_ANDROID;
    public string LIKEUS_URL_ANDROID;
    public string RATEUS_URL_ANDROID;
    public string MOREGAMES_URL_ANDROID;
    public string GAME_HASHTAG;

    void Awake()
    {
        instance = this;
    }
}
