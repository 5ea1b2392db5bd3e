using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class GameScene : MonoBehaviour
{
    public static GameScene instance;
    public Character characterInstance;
    public GameObject m_rootSpawnLocation;
    public List<ShopBird> m_listShopBirds;
    public Text m_textDescription;
    public Text m_textButton;
    public float m_upwardForce;
    public float m_sidewardForce;
    public int m_score;
    public int m_bestScore;
    Ray ray;
    RaycastHit hit;
    Vector2 m_lateInitialTouch;
    Vector2 m_initialTouch;
    Vector2 m_touchReleased;

    public GameObject m_objectMasterFidget;
    public GameObject m_fidgetSpinner;
    public bool m_isSwipe;
    Vector3 m_mouseDelta;
    public GameObject m_objectParticle;
    public GameObject m_objectParticleBlood;
    public GameObject m_objectParticleExplode;
    public GameObject m_prefabArrow;
    public GameObject m_prefabRocket;
    public GameObject m_prefabBird;
    public GameObject m_prefabBirdBig;
    public GameObject m_objectMainMenu;
    public GameObject m_objectMiniLogo;
    public GameObject m_objectOtherButtons;
    public GameObject m_objectSuccessParticle;
    public GameObject m_objectCelebrationParticle;
    public GameObject m_objectThrowsGroup;
    public GameObject m_objectTutorial;
    public GameObject m_objectFingerTrail;
    public GameObject m_objectTopGroup;

    public Text m_textScore;
    public Text m_textBestScore;
    public Text m_textTutorial;
    public Text m_textQuote;
    public Text m_textScoresNeeded;
    public Text m_textRankTitle;

    public Image m_imgTopbar;
    public Image m_imgTrophy;
    public Image m_imgTrophyBar;
    public Image m_imgThrowBg;
    public Image m_imgRankBg;
    public bool m_forcedReleaseTouch;
    public bool m_isFirstTouch;
    public bool m_isInTransition;
    public bool m_isCharacterUnlocked;

    public Color m_colorYellow;
    public Color m_darkColor;
    public Color m_fleshColor;
    public Color m_bestColor;
    public Color m_inGameColor;
    float m_timeScale;
    public int m_curLevel;
    public List<Color> m_listOfTrophyColor = new List<Color>();
    public List<int> m_listOfLevelNeeded = new List<int>();
    public List<string> m_listOfRankTitle = new List<string>();
    int m_modesIndex = 0;
    float m_minCenterSwipe = 0.25f;
    public string m_curGameMode;
    public int m_randkIndex = 0; //player rank index
    public int m_tapRankIndex = 0; //player rank index
    public int m_levelRankIndex = 0; //player rank index

    public GameObject m_objectMiss;
    public GameObject m_objectSuccess;
    public GameObject m_m_objectTutorial;
    public GameObject m_objectTopBar;
    public GameObject m_objectHitParticle;
    public GameObject m_objectBest;
    public GameObject m_objectWatchVideo;
    public GameObject m_objectEarned;
    public GameObject m_objectNoInternet;
    public GameObject m_objectHeadshot;
    public GameObject m_objectReplay;
    public GameObject m_objectWatch;
    public GameObject m_objectStick;
    public GameObject m_prefabFishball;
    public GameObject m_objectTusokTip;
    public GameObject m_objectGuide;
    public GameObject m_objectNewBest;
    public GameObject m_objectBar;
    public GameObject m_splashImage;

    public GameObject m_rootUnlock;
    public GameObject m_objectShareUnlock;
    public GameObject m_objectGift;
    public GameObject m_objectUnlockPlayButton;
    public List<GameObject> m_listButtons;
    public GameObject m_rootResults;
    public GameObject m_rootUnlockObject;
    public GameObject m_fixedTopBar;
    public GameObject m_unlockBackgroundImage;
    public GameObject m_objectPanindaButton;

    public GameObject m_objectBackgroundObject;
    public SFXHandler m_sfxHit;
    float goingLess = 0.3f;
    public ZCameraMgr m_scriptCamera;
    public AudioClip m_audioShoot;
    public AudioClip m_audioDie;
    public AudioClip m_audioMiss;
    public AudioClip m_audioMiss1;
    public AudioClip m_audioMiss2;
    public AudioClip m_audioSuccess;
    public AudioClip m_audioBow;
    public AudioClip m_audioButton;
    public AudioClip m_audioHeadshot;
    public AudioClip m_audioSwoosh;
    public AudioClip m_audioWinSpacey;
    public AudioClip m_audioPowerup;

    public List<Sprite> m_listPlates;
    public Color m_colorTextCorrect;
    public Color m_colorTextMiss;
    public Color m_colorTextSuccess;
    public Camera m_cameraMain;
    public List<Color> m_listBackground;
    public List<Color> m_listBackgroundProgress;

    public Text m_textLevel;
    public Text m_textHit;
    public Text m_textHit2;
    public Text m_textMiss;
    public Text m_textModes;
    public Text m_textModes2;
    public Text m_textTitle;
    public Text m_textPlateTitle;
    public Text m_textCharAvail;
    public Text m_textLevelNumber;
    public Text m_textPaninda;
    public Text m_textUnlockText;
    public Image m_imagePlate;
    public SpriteRenderer m_rendererBG;
    public List<Sprite> m_listBGSprites;
    public List<int> m_listPrices;
    public List<string> m_listModes;

    public SFXHandler m_sfxMiss;
    public SFXHandler m_sfxBomb;
    public AudioClip m_audioBazookaTakeoff;

    public GAME_STATE m_eState;
    public List<GameObject> m_listBirds;
    public List<int> m_listPurchaseOrder;

    Vector3 m_startPosition;

    Vector2 m_positionTouch;
    int m_currentLevel;
    int m_currentScore;
    int m_currentAds;
    int m_currentHits;
    int m_currentMode;
    int m_currentBird;
    int m_currentAttempts;
    int m_currentPurchaseCount;
    int m_currentRubberBandTries;
    float m_currentIncentifiedAdsTime;
    public bool isThrusting;
    public bool isStick;
    private bool m_isAnimateRankbar = false;
    private bool m_isHighScore = false;
    private float m_progressUpdateTimer = 0.0f;
    private int rewardedSource;
    private Sprite m_currentUnlockImage;
    private int m_currentItemToUnlock;
    private float m_currentFishBall;
    private string m_currentUnlockedName = string.Empty;
    public string ScreenshotName = "archereagle_screenshot.png";

    private string m_screenshotText;
    private string m_screenshotPath;

    public GameObject m_objectShop;
    public GameObject m_objectAward;
    private float m_currentX;
    private int m_currentSortingLayerID;
    private int m_currentBackgroundCount;

    private void Awake()
    {
       
        instance = this;
        Application.targetFrameRate = 60;

        //set default values
        if (!PlayerPrefs.HasKey("classic"))
        {
            PlayerPrefs.SetInt("classic", 0);
        }

        if (!PlayerPrefs.HasKey("LevelQuick"))
        {
            PlayerPrefs.SetInt("LevelQuick", 1);
        }

        if (!PlayerPrefs.HasKey("LevelEndless"))
        {
            PlayerPrefs.SetInt("LevelEndless", 1);
        }

        if (!PlayerPrefs.HasKey("LevelBazooka"))
        {
            PlayerPrefs.SetInt("LevelBazooka", 1);
        }

        if (!PlayerPrefs.HasKey("Hit"))
        {
            PlayerPrefs.SetInt("Hit", 0);
        }

        if (!PlayerPrefs.HasKey("Mode"))
        {
            PlayerPrefs.SetInt("Mode", 0);
        }

        if (!PlayerPrefs.HasKey("Removeads"))
        {
            PlayerPrefs.SetInt("Removeads", 0);
        }

        if (!PlayerPrefs.HasKey("currentBird"))
        {
            PlayerPrefs.SetInt("currentBird", 0);
        }

        if (!PlayerPrefs.HasKey("attempts"))
        {
            PlayerPrefs.SetInt("attempts", 0);
        }

        if (!PlayerPrefs.HasKey("rubberbandtries"))
        {
            PlayerPrefs.SetInt("rubberbandtries", 0);
            m_currentRubberBandTries = 0;
        }

        if (!PlayerPrefs.HasKey("currentPurchaseCount"))
        {
            PlayerPrefs.SetInt("currentPurchaseCount", 0);
        }

        if (!PlayerPrefs.HasKey("BestScore"))
        {
            PlayerPrefs.SetInt("BestScore", 0);
        }

        if (!PlayerPrefs.HasKey("BestScoreTap"))
        {
            PlayerPrefs.SetInt("BestScoreTap", 0);
        }

        if (!PlayerPrefs.HasKey("CurrentLevel"))
        {
            PlayerPrefs.SetInt("CurrentLevel", 1);
        }

        if (!PlayerPrefs.HasKey("EndlessTimesPlayed"))
        {
            PlayerPrefs.SetInt("EndlessTimesPlayed", 0);
        }

        if (!PlayerPrefs.HasKey("LevelTimesPlayed"))
        {
            PlayerPrefs.SetInt("LevelTimesPlayed", 0);
        }

        if (!PlayerPrefs.HasKey("TapTimesPlayed"))
        {
            PlayerPrefs.SetInt("TapTimesPlayed", 0);
        }


        if (!PlayerPrefs.HasKey("endless_division"))
        {
            PlayerPrefs.SetInt("endless_division", 0);
        }
        else if (!PlayerPrefs.HasKey("level_division"))
        {
            PlayerPrefs.SetInt("level_division", 0);
        }
        else if (!PlayerPrefs.HasKey("tap_division"))
        {
            PlayerPrefs.SetInt("tap_division", 0);
        }


        for (int i = 0; i < 12; i++)
        {
            if (i == 0)
            {
                if (!PlayerPrefs.HasKey("birdbought" + i))
                {
                    PlayerPrefs.SetInt("birdbought" + i, 1);
                }
            }
            else
            {
                if (!PlayerPrefs.HasKey("birdbought" + i))
                {
                    PlayerPrefs.SetInt("birdbought" + i, 0);
                }
            }
        }

        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");

        ResetGame();

        PlayerPrefs.Save();

        ZSingleton<ZAudioMgr>.Instance.enabled = true;
        ZSingleton<ZAdsMgr>.Instance.enabled = true;
        ZSingleton<ZIAPMgr>.Instance.enabled = true;
        ZSingleton<ZPlatformCenterMgr>.Instance.enabled = true;
    }

    void Start()
    {
        ZSingleton<ZAdsMgr>.Instance.ShowBanner(BANNER_TYPE.BOTTOM_BANNER);
        ZSingleton<ZPlatformCenterMgr>.Instance.Login();
        m_currentPurchaseCount = PlayerPrefs.GetInt("currentPurchaseCount");
        m_currentHits = PlayerPrefs.GetInt("Hit");
        m_textHit.text = m_currentHits + "/" + GetCurrentShopPrice() + " THROWS";
        m_currentBird = PlayerPrefs.GetInt("currentBird");
        m_bestScore = PlayerPrefs.GetInt("BestScore");

        m_objectMasterFidget.GetComponent<FidgetSpinner>().SetSpinner(m_currentBird);

        if (m_currentHits >= 100)
        {
            m_imgTopbar.fillAmount = 100;
        }
        else
        {
            m_imgTopbar.fillAmount = remapValue(m_currentHits, 0, GetCurrentShopPrice(), 0, 1.0f);
        }

        m_currentMode = PlayerPrefs.GetInt("Mode");
        m_curGameMode = m_listModes[m_currentMode];
        m_currentAttempts = PlayerPrefs.GetInt("attempts");
        m_curLevel = PlayerPrefs.GetInt("CurrentLevel");

        m_splashImage.GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        LeanTween.alpha(m_splashImage, 0.0f, 0.4f);

        m_currentIncentifiedAdsTime = 60;
        m_objectWatchVideo.SetActive(false);
        m_objectNoInternet.SetActive(false);
        m_objectEarned.SetActive(false);
        m_objectShareUnlock.SetActive(false);
        m_textQuote.gameObject.SetActive(false);
        m_objectMiniLogo.gameObject.SetActive(false);
        m_minCenterSwipe = 0.25f;
        m_textModes.text = m_listModes[m_currentMode] + " MODE";
        m_textModes.gameObject.SetActive(false);


        LoadData();
        UpdateTopBar();
        m_currentAds = 0;
        m_fixedTopBar.GetComponent<Image>().color = Color.white;
        m_objectMasterFidget.GetComponent<FidgetSpinner>().ResetSpinner();
        UpdateRankBar();

        float currentScore = GetCurrentScore();
        float currentRank = GetCurrentRankToBeat();
        float animatedPercentage = 0.0f;

        animatedPercentage = remapValue(currentScore, 0.0f, currentRank, 0.0f, 1.0f);
        m_imgTrophyBar.fillAmount = animatedPercentage;

        UpdateTopBar();
        m_eState = GAME_STATE.MAIN_MENU;

    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (ZSingleton<ZCrossPromotionManager>.Instance.isAdShowing)
            {
                return;
            }
            else if (m_objectShop.activeSelf)
            {
                m_objectShop.SetActive(false);
                ZSingleton<ZAudioMgr>.Instance.PlaySFX(m_audioButton);
            }
            else
            {
                Application.Quit();
            }
        }

#if UNITY_EDITOR
        if( Input.GetKeyDown(KeyCode.A) )
        {
            PlayerPrefs.DeleteAll();
        }
#endif

        if( ZGameMgr.instance.isPause) {
            return;
        }

        switch(m_eState)
        {
            case GAME_STATE.MAIN_MENU:
            break;

            case GAME_STATE.START:
            {
                if( m_isCharacterUnlocked == true)
                {
                    return;
                }

                if (m_isAnimateRankbar )
                {
                    AnimateRankBar();
                    return;
                }
                StartControls();
                break;
            }

            case GAME_STATE.GAME:
            OnMouseButtonDown();
            OnMouseButton();
            OnMouseButtonUp();
            break;


            case GAME_STATE.SHOP:
            {
                break;
            }

            case GAME_STATE.AWARDS:
            {
                break;
            }


            case GAME_STATE.END:
            ShowResultsScreen2();
            break;

        }

      
        m_currentIncentifiedAdsTime -= Time.deltaTime;
    }

    public void ShowSuccessText()
    {
        float randomWord = Random.Range(0, 5);
        string wordToShow = string.Empty;
        if (randomWord == 0.0f)
        {
            wordToShow = "GOOD JOB!";
        }
        else if (randomWord == 1.0f)
        {
            wordToShow = "GREAT!";
        }
        else if (randomWord == 2.0f)
        {
            wordToShow = "AMAZING!";
        }
        else if (randomWord == 3.0f)
        {
            wordToShow = "WOOOW!";
        }
        else if (randomWord == 4.0f)
        {
            wordToShow = "INCREDIBLE!";
        }

        
        m_textQuote.gameObject.SetActive(true);
        m_textQuote.text = wordToShow;
        LeanTween.scale(m_textQuote.gameObject, new Vector3(1.2f, 1.2f, 1.2f), 0.1f).setEase(LeanTweenType.easeInOutCubic).setLoopCount(2).setLoopPingPong();
    }

    public void ShowFailText()
    {
        float randomWord = Random.Range(0, 5);
        string wordToShow = string.Empty;
        if (randomWord == 0.0f)
        {
            wordToShow = "TOO BAD!";
        }
        else if (randomWord == 1.0f)
        {
            wordToShow = "WHOOPS!";
        }
        else if (randomWord == 2.0f)
        {
            wordToShow = "ARGGGH!";
        }
        else if (randomWord == 3.0f)
        {
            wordToShow = "NOOO!!";
        }
        else if (randomWord == 4.0f)
        {
            wordToShow = "OW!";
        }
        m_textScore.color = m_darkColor;
        m_textQuote.gameObject.SetActive(true);
        m_textQuote.text = wordToShow;
        LeanTween.scale(m_textQuote.gameObject, new Vector3(1.2f, 1.2f, 1.2f), 0.1f).setEase(LeanTweenType.easeInOutCubic).setLoopCount(2).setLoopPingPong();
    }

    public void StartGame()
    {

        Debug.Log("Start Game");
        m_objectMainMenu.gameObject.SetActive(false);
        m_textBestScore.gameObject.SetActive(true);

        m_textQuote.gameObject.SetActive(false);
        m_objectTopBar.gameObject.SetActive(true);

        switch (m_curGameMode)
        {
            case "ENDLESS":
                m_textBestScore.text = "BEST";
                m_textScore.text = string.Empty + PlayerPrefs.GetInt("BestScore");
                m_textModes.text = "ENDLESS MODE";
                m_textTutorial.text = "HOLD\nSWIPE UP\nCATCH";
                m_objectTutorial.GetComponent<Animator>().Play("tutorial");
                m_bestScore = PlayerPrefs.GetInt("BestScore");
                m_score = 0;
                break;
            case "LEVEL":
                m_textBestScore.text = "LEVEL";
                m_textScore.text = string.Empty + PlayerPrefs.GetInt("CurrentLevel");
                m_textTutorial.text = "HOLD\nSWIPE UP\nCATCH";
                m_objectTutorial.GetComponent<Animator>().Play("tutorial");
                m_curLevel = PlayerPrefs.GetInt("CurrentLevel");
                m_textModes.text = "LEVEL MODE";
                break;
            case "TAP":
                m_textBestScore.text = "BEST";
                m_textScore.text = string.Empty + PlayerPrefs.GetInt("BestScoreTap");
                m_bestScore = PlayerPrefs.GetInt("BestScoreTap");
                m_textTutorial.text = "\nTAP!";
                m_objectTutorial.GetComponent<Animator>().Play("tap_tutorial");
                m_textModes.text = "TAP MODE";
                m_score = 0;
                break;
        }
        m_textScore.color = m_bestColor;

        Physics.gravity = new Vector3(0f, -100f, 0f);
        m_objectTutorial.gameObject.SetActive(true);
        m_textTutorial.gameObject.SetActive(true);
        m_textModes.gameObject.SetActive(true);

        m_objectCelebrationParticle.gameObject.SetActive(false);
        m_objectMiniLogo.gameObject.SetActive(true);
        m_objectMasterFidget.gameObject.SetActive(true);
        m_textScore.gameObject.SetActive(true);
        m_textBestScore.gameObject.SetActive(true);
        m_minCenterSwipe = 0.25f;

        m_imgRankBg.color = m_colorYellow;
        m_imgThrowBg.color = m_colorYellow;

        ZSingleton<ZAudioMgr>.Instance.PlaySFX(m_audioButton);
        FidgetScaleIn();

        m_isFirstTouch = false;
        ResetCamera();
        UpdateRankBar();
        SetState(GAME_STATE.START);

    }

    void DelayTest()
    {
        int tempListVal = 0;
        if( m_curGameMode == "LEVEL" )
        {
            tempListVal = m_curLevel;
        }
        else
        {
            tempListVal = m_bestScore;
        }
            
        ZSingleton<DivisionManager>.Instance.Refresh(m_curGameMode, tempListVal);
        SetState(GAME_STATE.START);
    }

    void FidgetScaleIn()
    {
        ZSingleton<ZAudioMgr>.Instance.PlaySFX(m_audioButton);
        m_objectMasterFidget.transform.position = new Vector3(0.0f, -3.0f, 0.0f);
        LeanTween.cancel(m_objectMasterFidget);
        LeanTween.scale(m_objectMasterFidget.gameObject, new Vector3(0.9f, 0.9f, 0.9f), 0.2f).setEase(LeanTweenType.easeInOutCubic).setLoopCount(2).setLoopPingPong();
    }

    public void SetState(GAME_STATE p_newState)
    {
        m_eState = p_newState;
    }

    public void ResetGame()
    {
        m_objectMainMenu.gameObject.SetActive(true);
        m_objectOtherButtons.gameObject.SetActive(true);
        m_textScore.gameObject.SetActive(false);
        m_textBestScore.gameObject.SetActive(false);
    }

    bool IsLowerPartOfScreen()
    {
        float lowerPartHeight = Screen.height * 0.65f;
        if (lowerPartHeight > Input.mousePosition.y) //lower part
        {
            return true;
        }
        return false;
    }

    void StartControls()
    {

        if (ZSingleton<ZCrossPromotionManager>.Instance.isAdShowing)
        {
            return;
        }
        OnMouseButtonDown();

        if (m_fidgetSpinner != null)
        {

            m_fidgetSpinner.GetComponent<FidgetSpinner>().SetSpinValue();

            m_objectMiniLogo.gameObject.SetActive(true);
            m_textBestScore.gameObject.SetActive(false);
            m_textScore.color = m_inGameColor;

            m_imgRankBg.color = m_fleshColor;
            m_imgThrowBg.color = m_fleshColor;

            if (m_curGameMode == "ENDLESS")
            {
                m_textScore.text = "0";
            }
            else if (m_curGameMode == "LEVEL")
            {
                m_textScore.text = string.Empty + PlayerPrefs.GetInt("CurrentLevel");
            }
            else if (m_curGameMode == "TAP")
            {
                m_textScore.text = "0";
            }

            m_objectTutorial.gameObject.SetActive(false);
            m_textTutorial.gameObject.SetActive(false);
            SetState(GAME_STATE.GAME);



        }

    }

    void OnMouseButtonDown()
    {
        ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        if (Physics.Raycast(ray, out hit, 10000) && Input.GetMouseButtonDown(0))
        {
            if (hit.collider.tag != "Spinner")
            {
                return;
            }
            ZRewardsMgr.instance.m_objectButtons.SetActive(false);
            m_textModes.gameObject.SetActive(false);
            if (m_curGameMode == "ENDLESS" || m_curGameMode == "LEVEL")
            {
                if (!hit.collider.GetComponent<FidgetSpinner>().IsTouchable(m_isFirstTouch))
                {
                    return;
                }

                if (!m_isFirstTouch)
                {
                    m_isFirstTouch = true;
                }
                else
                {
                    UpdateScore(1);
                    m_objectSuccessParticle.gameObject.SetActive(false);
                    m_objectSuccessParticle.gameObject.SetActive(true);
                    m_objectSuccessParticle.transform.position = hit.collider.transform.position;
                }

                if (!IsLowerPartOfScreen())
                {
                    return;
                }
                m_fidgetSpinner = hit.collider.gameObject;
                m_fidgetSpinner.GetComponent<Rigidbody>().useGravity = false;
                m_initialTouch = hit.point;
                m_mouseDelta = Vector3.zero;
                m_objectMasterFidget.GetComponent<FidgetSpinner>().SetIsHolding(true);
            } 
            else if( m_curGameMode == "TAP" )
           {
                if (!m_isFirstTouch)
                {
                    m_isFirstTouch = true;
                }
                else
                {
                    UpdateScore(1);
                    m_objectSuccessParticle.gameObject.SetActive(false);
                    m_objectSuccessParticle.gameObject.SetActive(true);
                    m_objectSuccessParticle.transform.position = hit.collider.transform.position;
                }
                m_fidgetSpinner = hit.collider.gameObject;
                m_fidgetSpinner.GetComponent<Rigidbody>().useGravity = true;
                m_fidgetSpinner.GetComponent<Rigidbody>().velocity = Vector3.zero;
                float upForce = Random.Range(1500, m_upwardForce);
                if( hit.point.x > m_fidgetSpinner.GetComponent<Collider>().bounds.center.x + 0.15f )
                {
                    m_fidgetSpinner.GetComponent<Rigidbody>().AddForce(Vector3.up * (upForce));
                    m_fidgetSpinner.GetComponent<Rigidbody>().AddForce(-Vector3.right * (m_sidewardForce* 0.5f));
                }
                else if( hit.point.x < m_fidgetSpinner.GetComponent<Collider>().bounds.center.x - 0.15f)
                {
                    m_fidgetSpinner.GetComponent<Rigidbody>().AddForce(Vector3.up * (upForce));
                    m_fidgetSpinner.GetComponent<Rigidbody>().AddForce(Vector3.right * (m_sidewardForce * 0.5f));
                }
                else
                {
                    m_fidgetSpinner.GetComponent<Rigidbody>().AddForce(Vector3.up * (upForce)); 
                }


                m_objectMasterFidget.GetComponent<FidgetSpinner>().SetIsHolding(false);
            }
        }
    }

    void OnMouseButton()
    {

        if(m_curGameMode == "TAP" )
        {
            return;
        }
        if (Input.GetMouseButton(0))
        {
            m_touchReleased = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            m_objectFingerTrail.transform.position = m_touchReleased;
            if (m_forcedReleaseTouch == true)
            {

                m_forcedReleaseTouch = false;

                m_fidgetSpinner.GetComponent<Rigidbody>().useGravity = true;
                m_fidgetSpinner.GetComponent<Rigidbody>().velocity = Vector3.zero;
                m_fidgetSpinner = null;
                return;
            }

            if (m_isInTransition)
            {
                m_isInTransition = false;
                if (m_fidgetSpinner == null)
                {
                    return;
                }
                m_fidgetSpinner.GetComponent<Rigidbody>().useGravity = false;
                m_fidgetSpinner.GetComponent<Rigidbody>().velocity = Vector3.zero;
                m_fidgetSpinner = null;
            }

            if (m_fidgetSpinner == null)
            {
                return;
            }

            Vector3 tempCurrentMouseDelta = m_touchReleased - m_initialTouch;
            if (tempCurrentMouseDelta.magnitude > .01f) //Swipe
            {
                m_isSwipe = true;
                m_mouseDelta = tempCurrentMouseDelta;
            }
            else //Just a tap
            {
                m_isSwipe = false;
                m_lateInitialTouch = m_touchReleased;
            }

            m_fidgetSpinner.transform.position = m_touchReleased;
            m_initialTouch = m_touchReleased;
        }
    }
    void OnMouseButtonUp()
    {

        if( m_curGameMode == "TAP")
        {
            m_fidgetSpinner = null;
            return;
        }

        if (Input.GetMouseButtonUp(0))
        {
            if (m_fidgetSpinner == null)
            {
                return;
            }


            m_fidgetSpinner.GetComponent<Rigidbody>().useGravity = true;
            m_fidgetSpinner.GetComponent<Rigidbody>().velocity = Vector3.zero;

            float force = Mathf.Abs(m_mouseDelta.magnitude);
            if (force > 1)
            {
                force = 1;
            }

            if (m_isSwipe)
            {
                ZSingleton<ZAudioMgr>.Instance.PlaySFX(m_audioSwoosh);

                if (m_touchReleased.x > m_lateInitialTouch.x + m_minCenterSwipe)
                {
                    m_fidgetSpinner.GetComponent<Rigidbody>().AddForce(Vector3.up * (m_upwardForce * force * 1.2f));
                    m_fidgetSpinner.GetComponent<Rigidbody>().AddForce(Vector3.right * (m_sidewardForce * 0.35f));

                }
                else if (m_touchReleased.x < m_lateInitialTouch.x - m_minCenterSwipe)
                {
                    m_fidgetSpinner.GetComponent<Rigidbody>().AddForce(Vector3.up * (m_upwardForce * force * 1.2f));
                    m_fidgetSpinner.GetComponent<Rigidbody>().AddForce(-Vector3.right * (m_sidewardForce * 0.35f));
                }

                else
                {
                    m_fidgetSpinner.GetComponent<Rigidbody>().AddForce(Vector3.up * (m_upwardForce * force));
                }

                m_lateInitialTouch = Vector3.zero;
                m_objectMasterFidget.GetComponent<FidgetSpinner>().SetIsHolding(false);

            }
            m_fidgetSpinner = null;

        }
    }



    void LoadData()
    {
    }

    void AdjustDifficulty()
    {
        int curBest = PlayerPrefs.GetInt("BestScore");

        if (m_score == 1)
        {
        }
        else if (m_score == 2)
        {
        }
        else if (m_score == 3)
        {
            Physics.gravity = new Vector3(0f, -110, 0f);
        }
        else if (m_score == 4)
        {
        }
        else if (m_score == 5)
        {
        }
        else if (m_score == 7)
        {
            Physics.gravity = new Vector3(0f, -130, 0f);
        }
        else if (m_score == 10)
        {
        }
        else if (m_score == 13)
        {
            Physics.gravity = new Vector3(0f, -170, 0f);
        }
        else if (m_score >= 14)
        {

            Physics.gravity = new Vector3(0f, Random.Range(-100f, -170f), 0f);
        }

        if (curBest <= 6)
        {
        }
        else if (curBest >= 7)
        {
            if (m_score > 3 && m_minCenterSwipe > 0.15f)
            {
                m_minCenterSwipe -= 0.03f;
                Debug.Log("CenterVal: " + m_minCenterSwipe);
            }
        }

    }

    int GetCurrentScore()
    {
        int curRankValue = 0;

        if (m_curGameMode == "LEVEL")
        {
            curRankValue = (PlayerPrefs.GetInt("CurrentLevel") - 1);
        }
        else if (m_curGameMode == "ENDLESS")
        {
            curRankValue = PlayerPrefs.GetInt("BestScore");
        }
        else if (m_curGameMode == "TAP")
        {
            curRankValue = PlayerPrefs.GetInt("BestScoreTap");
        }

        return curRankValue;

    }

    public void UpdateRankBar()
    {
        //reset values first
        int currentScore = 0;
        int currentRank = 0;

        currentScore = GetCurrentScore();
        currentRank = GetCurrentRankToBeat();
       
        if (m_curGameMode == "TAP")
        {

            m_textScoresNeeded.text = string.Empty + currentScore + "/" + currentRank + " Score";

        }
        else
        {
            m_textScoresNeeded.text = string.Empty + currentScore + "/" + currentRank + " Score";
        }

        m_imgTrophy.color = m_listOfTrophyColor[m_randkIndex];
        m_textRankTitle.text = m_listOfRankTitle[m_randkIndex];

        //start animating rank bar

        m_isAnimateRankbar = true;
        m_progressUpdateTimer = m_imgTrophyBar.fillAmount;


    }

    void ResetCamera()
    {
        LeanTween.moveLocalY(m_cameraMain.gameObject, 0, 0.2f);
        ZCameraMgr.instance.SetOrtographicSize(12);
    }

    void AdjustCamera()
    {
        float tempOrthoValue = m_cameraMain.orthographicSize + 1;
       int progress = 0;
        if (m_curGameMode != "LEVEL")
        {
            progress = m_score;
        }
        else
        {
            progress = m_curLevel;
        }

        if (progress % 3 == 0 && tempOrthoValue < 30 && progress > 0)
        {
            ZCameraMgr.instance.SetOrtographicSize(tempOrthoValue);
            LeanTween.moveLocalY(m_cameraMain.gameObject, m_cameraMain.transform.localPosition.y + 1, 0.2f);
        }
    }
   

    public void AnimateRankBar()
    {
        int currentScore = 0;
        int currentRank = 0;
        currentScore = GetCurrentScore();
        currentRank = GetCurrentRankToBeat();

        float animatedPercentage = 0.0f;
        animatedPercentage = remapValue(currentScore, 0, currentRank, 0.0f, 1.0f);

        if (animatedPercentage > 1.0f)
        {
            animatedPercentage = 1.0f;
        }

        if (m_isHighScore)
        {
            m_progressUpdateTimer += 1.0f * Time.deltaTime;
        }
        else
        {
            m_imgTrophyBar.fillAmount = animatedPercentage;
            m_isAnimateRankbar = false;
            return;
        }

        //determine if value is less than or more than max bar per level
        if (m_progressUpdateTimer >= animatedPercentage)
        {
            m_isAnimateRankbar = false;
            m_imgTrophyBar.fillAmount = animatedPercentage;
            m_progressUpdateTimer = 0.0f;
            m_isHighScore = false;

            if (m_listOfLevelNeeded.Count <= m_randkIndex)
            {
                return;
            }

            if (GetCurrentRankToBeat() <= GetCurrentScore())
            {
                ZSingleton<ZAudioMgr>.Instance.PlaySFX(m_audioSuccess);
                ZSingleton<ZAudioMgr>.Instance.PlaySFX(m_audioButton);
                LeanTween.cancel(m_imgTrophy.gameObject);
                LeanTween.scale(m_imgTrophy.gameObject, m_imgTrophy.transform.localScale + new Vector3(0.2f, 0.2f, 0.2f), 0.3f).setEase(LeanTweenType.easeInOutCubic).setLoopCount(2).setLoopPingPong();

                m_isAnimateRankbar = true;
                m_isHighScore = true;

                //player will view new bar requirement here

                if ((m_listOfLevelNeeded.Count - 1) >= m_randkIndex)
                {

                    UpdateRank();
                }
            }
        }
        else
        {
            m_imgTrophyBar.fillAmount = m_progressUpdateTimer;
        }

        if (m_listOfLevelNeeded.Count <= m_randkIndex)
        {
            m_textScoresNeeded.text = string.Empty;
        }
        else
        {
            m_textScoresNeeded.text = string.Empty + currentScore + "/" + currentRank + " Score";
        }


        m_imgTrophy.color = m_listOfTrophyColor[m_randkIndex];
        m_textRankTitle.text = m_listOfRankTitle[m_randkIndex];
    }

    void UpdateRank()
    {
        if (GetCurrentRankToBeat() <= GetCurrentScore())
        {
            m_randkIndex++;
            if (m_curGameMode == "LEVEL")
            {
                PlayerPrefs.SetInt("level_division", m_randkIndex);
            }
            else if (m_curGameMode == "ENDLESS")
            {
                PlayerPrefs.SetInt("endless_division", m_randkIndex);
            }
            else if (m_curGameMode == "TAP")
            {
                PlayerPrefs.SetInt("tap_division", m_randkIndex);
            }

        }
    }

    public void UpdateTopBar()
    {
        PlayerPrefs.SetInt("Hit", m_currentHits);
        if (m_currentHits >= GetCurrentShopPrice())
        {
            m_imgTopbar.fillAmount = 100;
        }
        else
        {
            m_imgTopbar.fillAmount = remapValue(m_currentHits, 0, GetCurrentShopPrice(), 0, 1.0f);
        }
        m_textHit.text = m_currentHits + "/" + GetCurrentShopPrice() + " THROWS";
    }


    void UpdateScore(int p_value)
    {
        if (m_isSwipe == false && m_curGameMode != "TAP")
        {
            return;
        }

        switch (m_curGameMode)
        {
            case "ENDLESS":
                m_score += p_value;
                if (m_score > m_bestScore)
                {
                    m_bestScore = m_score;
                    PlayerPrefs.SetInt("BestScore", m_bestScore);
                    ZSingleton<ZPlatformCenterMgr>.Instance.PostScore(m_score, ZGameMgr.instance.m_listLeaderboard[m_currentMode].leaderboardAndroid);

                    m_isHighScore = true;
                }
                m_textScore.text = string.Empty + m_score;


                break;

            case "LEVEL":
                m_curLevel -= 1;
                m_textScore.text = string.Empty + m_curLevel;

                if (m_curLevel == 0)
                {
                    ZSingleton<ZAudioMgr>.Instance.PlaySFX(m_audioButton);
                    m_isInTransition = true;
                    m_objectCelebrationParticle.gameObject.SetActive(true);
                    ShowSuccessText();
                    LeanTween.delayedCall(2.0f, SuccessStep1);
                    ZSingleton<ZAudioMgr>.Instance.PlaySFX(m_audioSuccess);

                    m_isHighScore = true;
                }

                break;
            case "TAP":
                Debug.Log("UpdatingScoreInTap");
                m_score += p_value;
                if (m_score > m_bestScore)
                {
                    m_bestScore = m_score;
                    PlayerPrefs.SetInt("BestScoreTap", m_bestScore);
                    m_isHighScore = true;
                }
                m_textScore.text = string.Empty + m_score;
                ZSingleton<ZPlatformCenterMgr>.Instance.PostScore(m_score, ZGameMgr.instance.m_listLeaderboard[m_currentMode].leaderboardAndroid);

                break;
        }

        LeanTween.cancel(m_textScore.gameObject);
        LeanTween.scale(m_textScore.gameObject, new Vector3(0.8f, 0.8f, 0.8f), 0.2f).setEase(LeanTweenType.easeInOutCubic).setLoopCount(2).setLoopPingPong().setOnComplete(HitHeadshotRoutine);
        ZSingleton<ZAudioMgr>.Instance.PlaySFX(m_audioPowerup);
        m_currentHits++;
        AdjustCamera();
        UpdateTopBar();

        AdjustDifficulty();
        m_isSwipe = false;
    }

    void SuccessStep1()
    {
        m_textBestScore.gameObject.SetActive(true);
        m_textScore.text = string.Empty + PlayerPrefs.GetInt("CurrentLevel");
        m_textScore.color = m_bestColor;
        m_textQuote.gameObject.SetActive(false);
        LeanTween.delayedCall(1.0f, SuccessStep2);
        m_objectMasterFidget.GetComponent<FidgetSpinner>().ResetSpinner();
        ZSingleton<ZAudioMgr>.Instance.PlaySFX(m_audioButton);
    }

    void SuccessStep2()
    {
        int curLevelValue = PlayerPrefs.GetInt("CurrentLevel");
        m_curLevel = curLevelValue + 1;
        m_textScore.text = string.Empty + m_curLevel;
        PlayerPrefs.SetInt("CurrentLevel", m_curLevel);
        ZSingleton<ZPlatformCenterMgr>.Instance.PostScore(m_curLevel, ZGameMgr.instance.m_listLeaderboard[m_currentMode].leaderboardAndroid);
        m_objectMasterFidget.GetComponent<Rigidbody>().useGravity = false;
        StartGame();
        ZSingleton<ZAudioMgr>.Instance.PlaySFX(m_audioButton);
    }

    void SuccessStep3() {
    }

    public void Hit(Vector3 position)
    {
        if (m_eState == GAME_STATE.RESULTS)
        {
            return;
        }
        m_objectHitParticle.GetComponent<ParticleSystem>().Clear();
        m_objectHitParticle.transform.position = position;
        m_objectHitParticle.SetActive(true);
        m_objectHitParticle.GetComponent<ParticleSystem>().Play();
        m_sfxHit.PlaySFX();
        m_eState = GAME_STATE.IDLE;
    }

    public void HitExplode(Vector3 position)
    {
        if (m_eState == GAME_STATE.RESULTS)
        {
            return;
        }
        m_objectParticleExplode.GetComponent<ParticleSystem>().Clear();
        m_objectParticleExplode.transform.position = position;
        m_objectParticleExplode.SetActive(true);
        m_objectParticleExplode.GetComponent<ParticleSystem>().Play();
        m_sfxBomb.PlaySFX();
        m_eState = GAME_STATE.IDLE;
        m_currentHits += 1;
    }

    public void HitHeadshot(Vector3 position)
    {
        m_objectParticleBlood.GetComponent<ParticleSystem>().Clear();
        m_objectParticleBlood.transform.position = position;
        m_objectParticleBlood.SetActive(true);
        m_objectParticleBlood.GetComponent<ParticleSystem>().Play();
        m_objectHeadshot.SetActive(true);
        LeanTween.scale(m_objectHeadshot, new Vector3(1.2f, 1.2f, 1.2f), 0.4f).setEase(LeanTweenType.easeInOutCubic).setLoopCount(2).setLoopPingPong().setOnComplete(HitHeadshotRoutine);
        ZSingleton<ZAudioMgr>.Instance.PlaySFX(m_audioHeadshot);
    }

    void HitHeadshotRoutine()
    {
        m_objectHeadshot.SetActive(false);
    }

    public void Die()
    {

        if (m_eState == GAME_STATE.RESULTS)
        {
            return;
        }

        if (m_eState == GAME_STATE.SHIFT)
        {
            return;
        }

        StopCoroutine("SpawnEnemyLoop");
        m_textScore.color = m_colorTextMiss;
        m_objectGuide.SetActive(false);

        m_textTitle.text = string.Empty;
        LeanTween.scale(m_textTitle.gameObject, new Vector3(0.55f, 0.55f, 0.55f), 0.2f).setEase(LeanTweenType.easeInOutCubic).setLoopCount(2).setLoopPingPong();
        m_textTitle.gameObject.SetActive(true);

        int rand1 = Random.Range(0, 8);

        switch (rand1)
        {
            case 0:
                m_textTitle.text = "Hay Naku!";
                break;

            case 1:
                m_textTitle.text = "Ay Mintis!";
                break;

            case 2:
                m_textTitle.text = "Miss Kuya!";
                break;

            case 3:
                m_textTitle.text = "Para sa Ekonomiya!";
                break;
            default:
                m_textTitle.text = "Miss!";
                break;

        }
        ZSingleton<ZAudioMgr>.Instance.PlaySFX(m_audioDie);
        m_currentAttempts += 1;
        PlayerPrefs.SetInt("attempts", m_currentAttempts);
        ZSingleton<ZAnalytics>.Instance.SendLevelFail("mode" + m_currentMode, m_currentLevel, m_currentAttempts);
        m_textScore.text = string.Empty + m_currentScore + " PCS";
        LeanTween.delayedCall(1.5f, ShowResultsScreen);
        Time.timeScale = 1.0f;
        m_sfxMiss.PlaySFX();
        m_eState = GAME_STATE.RESULTS;

        foreach (GameObject bird in m_listBirds)
        {
            bird.GetComponent<Rigidbody2D>().velocity = new Vector2(-10.0f, 0.0f);
        }

        PlayerPrefs.SetInt("Hit", m_currentHits);
        m_textHit.text = m_currentHits + "/" + GetCurrentShopPrice() + " Tusoks";
        m_textHit2.text = m_currentHits + "/" + GetCurrentShopPrice() + " Tusoks";

        if (m_currentMode == 0)
        {
            if (m_currentScore > PlayerPrefs.GetInt("classic"))
            {
                PlayerPrefs.SetInt("classic", m_currentScore);
                m_currentLevel = m_currentScore;
                m_objectNewBest.SetActive(true);
                PlayerPrefs.SetInt("rubberbandtries", 0);
                m_currentRubberBandTries = 0;
            }
            else
            {
                m_currentRubberBandTries = PlayerPrefs.GetInt("rubberbandtries") + 1;
                PlayerPrefs.SetInt("rubberbandtries", m_currentRubberBandTries);
            }
        }

        if (m_currentMode == 0)
        {
            ZSingleton<ZPlatformCenterMgr>.Instance.PostScore(m_currentScore, ZGameMgr.instance.m_listLeaderboard[m_currentMode].leaderboardAndroid);
        }
    }

    void UpdateBar()
    {
        float tempScale = (float)m_currentHits / GetCurrentShopPrice();
        if (tempScale >= 1.0f)
        {
            tempScale = 1.0f;
        }

        m_objectBar.transform.localScale = new Vector3(tempScale, 1.0f, 1.0f);
        m_textLevelNumber.text = string.Empty + (m_currentPurchaseCount + 1);
    }

    void ShowReward() {
        ZRewardsMgr.instance.ShowReward();
        ZSingleton<ZAudioMgr>.Instance.PlaySFX(m_audioButton);
    }

    void DieForce() { }

    public void Score(int score = 1)
    {

        if (m_currentMode == 0)
        {
            m_currentScore += score;
            m_textScore.text = string.Empty + m_currentScore + " PCS";
        }
        else
        {
            m_currentScore -= score;
            m_textScore.text = string.Empty + m_currentScore + " PCS";
            if (m_currentScore <= 0)
            {
                Success();
            }

        }
        AddCoins(1);
        int bgIndex = Mathf.FloorToInt(m_currentScore / 10f);
        if (bgIndex >= (m_listBackgroundProgress.Count - 1))
        {
            bgIndex = (m_listBackgroundProgress.Count - 1);
        }
        if (m_currentScore > 0 && m_currentScore % 10 == 0 && m_currentScore < m_listBackground.Count * 10)
        {
            LeanTween.color(m_objectBackgroundObject, m_listBackgroundProgress[bgIndex], 0.3f);
            m_fixedTopBar.GetComponent<Image>().color = m_listBackgroundProgress[bgIndex];
            ZSingleton<ZAudioMgr>.Instance.PlaySFX(m_audioPowerup);
        }
    }

    void Success()
    {
        if (m_eState == GAME_STATE.RESULTS)
        {
            return;
        }
        ZSingleton<ZAnalytics>.Instance.SendLevelComplete("mode" + m_currentMode, m_currentLevel, m_currentAttempts);
        m_currentAttempts = 0;
        PlayerPrefs.SetInt("attempts", m_currentAttempts);
        ZSingleton<ZAnalytics>.Instance.SendCurrentCoins(m_currentHits);
        m_textScore.color = m_colorTextSuccess;
        m_textLevel.color = m_colorTextSuccess;
        ZSingleton<ZAudioMgr>.Instance.PlaySFX(m_audioDie);
        m_objectSuccess.SetActive(true);
        m_objectParticle.SetActive(true);
        StopCoroutine("SpawnEnemyLoop");
        LeanTween.delayedCall(3.5f, ShowResultsScreen);
        m_eState = GAME_STATE.RESULTS;
        PlayerPrefs.SetInt("Hit", m_currentHits);
        m_textHit.text = m_currentHits + "/" + GetCurrentShopPrice() + " Tusoks";
        m_textHit2.text = m_currentHits + "/" + GetCurrentShopPrice() + " Tusoks";
        ZSingleton<ZAudioMgr>.Instance.PlaySFX(m_audioSuccess);

        int rand1 = Random.Range(0, 7);

        switch (rand1)
        {
            case 0:
                m_objectSuccess.GetComponent<Text>().text = "Rah rah rah!";
                break;

            case 1:
                m_objectSuccess.GetComponent<Text>().text = "Green White Fight!";
                break;

            case 2:
                m_objectSuccess.GetComponent<Text>().text = "Rektikano";
                break;

            case 3:
                m_objectSuccess.GetComponent<Text>().text = "Derecho!";
                break;

            default:
                m_objectSuccess.GetComponent<Text>().text = "Animo!";
                break;

        }

        if (m_currentMode == 1)
        {
            foreach (GameObject bird in m_listBirds)
            {
                bird.GetComponent<Rigidbody2D>().velocity = new Vector2(-10.0f, 0.0f);
            }
        }
        m_currentAds += 1;

    }
    public void ShowResultsScreen()
    {
        if (characterInstance.m_objectTusokTip.transform.localPosition.y >= -8.4f)
        {
            LeanTween.moveLocal(m_objectStick, new Vector3(0.0f, 11.9f, 0.0f), 0.2f);
        }
        else if (characterInstance.m_objectTusokTip.transform.localPosition.y >= -10.4f)
        {
            LeanTween.moveLocal(m_objectStick, new Vector3(0.0f, 13f, 0.0f), 0.2f);
        }
        else
        {
            LeanTween.moveLocal(m_objectStick, new Vector3(0.0f, 14.5f, 0.0f), 0.2f);
        }

        m_objectBest.SetActive(true);
        m_textTitle.gameObject.SetActive(true);
        LeanTween.scale(m_textTitle.gameObject, new Vector3(0.55f, 0.55f, 0.55f), 0.2f).setEase(LeanTweenType.easeInOutCubic).setLoopCount(2).setLoopPingPong();
        m_textMiss.text = string.Empty;

        int rand1 = Random.Range(0, 8);

        if (m_currentScore > 25)
        {
            switch (rand1)
            {
                case 0:
                    m_textTitle.text = "IMBA!";
                    break;

                case 1:
                    m_textTitle.text = "LAKAS!";
                    break;

                case 2:
                    m_textTitle.text = "YOUR THE BOSS!";
                    break;

                case 3:
                    m_textTitle.text = "THE BEST!";
                    break;

                case 4:
                    m_textTitle.text = "MISMO!";
                    break;

                case 5:
                    m_textTitle.text = "IDOL KITA!";
                    break;

                case 6:
                    m_textTitle.text = "MASTERCHEF KA SIR!";
                    break;

                default:
                    m_textTitle.text = "GG!";
                    break;

            }
        }
        else
        {
            switch (rand1)
            {
                case 0:
                    m_textTitle.text = "LOVE KO TO";
                    break;

                case 1:
                    m_textTitle.text = "SO GOOD";
                    break;

                case 2:
                    m_textTitle.text = "GANERN SA SARAP";
                    break;

                case 3:
                    m_textTitle.text = "FISHBALLICIOUS";
                    break;

                case 4:
                    m_textTitle.text = "NASAYO NA ANG LAHAT";
                    break;

                case 5:
                    m_textTitle.text = "KEEP CALM AND MAKE TUSOK";
                    break;

                case 6:
                    m_textTitle.text = "BOOM PANES";
                    break;

                default:
                    m_textTitle.text = "SARAP";
                    break;

            }
        }

        ZSingleton<ZAudioMgr>.Instance.PlaySFX(m_audioButton);
        SetupPlate();
        LeanTween.delayedCall(1.5f, ShowResultsScreen2);
    }

    void ShowResultsScreen2()
    {

        Debug.Log("Show results2");

        if (m_currentHits >= GetCurrentShopPrice() && m_currentPurchaseCount < (m_listShopBirds.Count-1) && ZRewardsMgr.instance.WillShowShopButton())
        {
            m_objectMiss.SetActive(false);
            m_textCharAvail.gameObject.SetActive(true);
            m_isCharacterUnlocked = true;
            ZSingleton<ZAudioMgr>.Instance.PlaySFX(m_audioWinSpacey);
            LeanTween.scale(m_imgTopbar.gameObject, new Vector3(0.3f, 0.3f, 0.3f), 0.2f).setEase(LeanTweenType.easeInOutCubic).setLoopCount(2).setLoopPingPong();
            LeanTween.delayedCall(1.75f, ShowUnlock);
            LeanTween.delayedCall(1.6f, ShowUnlockBackgroundBG);
            StartGame();
            Debug.Log("Start 1");

        }
        else if (m_currentAds > 7 && ZSingleton<ZAdsMgr>.Instance.IsInterstitialAvailable())
        {
            ZSingleton<ZAdsMgr>.Instance.ShowInsterstitial();
            m_currentAds = 0;
            ShowResultsScreen3();
            StartGame();
            Debug.Log("Start 2");



        }
        else if (ZRewardsMgr.instance.WillShowReward())
        {
            ShowReward();
            m_objectWatch.SetActive(true);
            LeanTween.delayedCall(1.0f, ShowResultsScreen3);
            ZSingleton<ZAudioMgr>.Instance.PlaySFX(m_audioWinSpacey);
            LeanTween.delayedCall(0.75f, StartGame);
            Debug.Log("Start 3");

        }
        else if (ZRewardsMgr.instance.WillShowRewardSuccess())
        {
            ZRewardsMgr.instance.ShowRewardSuccess();
            m_objectWatch.SetActive(true);
            LeanTween.delayedCall(1.0f, ShowResultsScreen3);
            ZSingleton<ZAudioMgr>.Instance.PlaySFX(m_audioWinSpacey);
            LeanTween.delayedCall(0.75f, StartGame);
            Debug.Log("Start 4");
        }
        else
        {
            ShowResultsScreen3();
            StartGame();
            Debug.Log("Start 5");
        }

        m_currentAds += 1;
        SetState(GAME_STATE.START);
    }
    public void UnlockBirdAnim()
    {
        BuyBirdFromScreen();
        goingLess = 0.1f;
        m_objectGift.GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        LeanTween.alpha(m_objectGift, 0.0f, 0.75f);
        LeanTween.scale(m_rootUnlockObject, new Vector3(2.0f, 2.0f, 2.0f), 1.5f).setOnComplete(UnlockBirdAnim2).setEase(LeanTweenType.easeOutExpo);

        m_rootUnlockObject.GetComponent<Image>().sprite = m_currentUnlockImage;
        m_textPaninda.text = string.Empty;
        m_objectPanindaButton.SetActive(false);


       

        ZSingleton<ZAudioMgr>.Instance.PlaySFX(m_audioButton);
    }

    void UnlockBirdAnim2()
    {
        m_textPaninda.text = "UNLOCKED SPINNER";
        LeanTween.scale(m_textPaninda.gameObject, new Vector3(0.7f,0.7f,0.7f), 0.2f).setEase(LeanTweenType.easeInOutCubic).setLoopCount(2).setLoopPingPong();

        ZSingleton<ZAudioMgr>.Instance.PlaySFX(m_audioButton);

        LeanTween.delayedCall(3.0f, UnlockBirdAnim3);
        ZSingleton<ZAudioMgr>.Instance.PlaySFX(m_audioSuccess);
        ZSingleton<ZAudioMgr>.Instance.PlaySFX(m_audioWinSpacey);

        m_objectCelebrationParticle.gameObject.SetActive(false);
        m_objectCelebrationParticle.gameObject.SetActive(true);

    }

    void UnlockBirdAnim3()
    {
        m_objectUnlockPlayButton.SetActive(true);
        LeanTween.scale(m_objectUnlockPlayButton, new Vector3(1.2f, 1.2f, 1.2f), 0.2f).setEase(LeanTweenType.easeInOutCubic).setLoopCount(2).setLoopPingPong();
        m_objectShareUnlock.SetActive(true);
        ZSingleton<ZAudioMgr>.Instance.PlaySFX(m_audioButton);
        m_isCharacterUnlocked = false;
    }

    public void BuyBirdFromScreen()
    {
        int currentBirdIndex = m_listPurchaseOrder[m_currentPurchaseCount];
        if (m_currentHits >= m_listPrices[m_currentPurchaseCount])
        {
            m_currentHits -= m_listPrices[m_currentPurchaseCount];
            PlayerPrefs.SetInt("Hit", m_currentHits);
            PlayerPrefs.SetInt("birdbought" + currentBirdIndex, 1);
            ZSingleton<ZAnalytics>.Instance.SendSpendShopItemEvent("birdbought" + currentBirdIndex, m_listPrices[m_currentPurchaseCount]);
            m_currentPurchaseCount++;
            PlayerPrefs.SetInt("currentPurchaseCount", m_currentPurchaseCount);
            PlayerPrefs.Save();
            m_textHit.text = m_currentHits + "/" + GetCurrentShopPrice() + " Tusoks";
            m_currentItemToUnlock = currentBirdIndex;
            m_currentUnlockImage = m_listShopBirds[currentBirdIndex].spriteImage;
            m_currentUnlockedName = m_listShopBirds[currentBirdIndex].name;
            UpdateTopBar();
        }
    }

    public void PlayFromUnlock()
    {
        m_rootUnlock.SetActive(false);
        LeanTween.alpha(m_unlockBackgroundImage, 0.0f, 0.2f);
        UseBird(m_currentItemToUnlock);
        ZSingleton<ZAudioMgr>.Instance.PlaySFX(m_audioButton);
    }

    void ShowUnlockBackgroundBG()
    {
        LeanTween.alpha(m_unlockBackgroundImage, 1.0f, 0.2f);
        m_textCharAvail.gameObject.SetActive(false);
    }

    void ShowUnlock()
    {
        m_textPaninda.GetComponent<RectTransform>().anchoredPosition = new Vector2(0.0f,-117.0f);
        m_objectGift.GetComponent<SpriteRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        m_rootUnlockObject.transform.localScale = Vector3.zero;
        m_objectShareUnlock.SetActive(false);
        m_objectGift.transform.localPosition = new Vector3(0, -10f, 0);
        m_rootUnlock.SetActive(true);
        m_objectGift.transform.localPosition += new Vector3(0, 40.0f, 0.0f);

        LeanTween.moveLocal(m_objectGift, m_objectGift.transform.localPosition - new Vector3(0, 40.0f, 0.0f), 0.5f).setEase(LeanTweenType.easeOutBounce);

        
        m_textUnlockText.text = string.Empty + GetCurrentShopPrice() + " THROWS";

        m_objectUnlockPlayButton.SetActive(false);

        m_textPaninda.text = "SPINNER AVAILABLE!";
        m_objectPanindaButton.SetActive(true);

        ZSingleton<ZAudioMgr>.Instance.PlaySFX(m_audioButton);
        ZSingleton<ZAudioMgr>.Instance.PlaySFX(m_audioSwoosh);
    }

    void ShowResultsScreen3()
    {
        m_rootResults.SetActive(true);
        m_objectReplay.SetActive(true);
        m_objectTopBar.SetActive(true);
        m_textHit.gameObject.SetActive(true);
        m_objectMiss.SetActive(false);
        ZSingleton<ZAudioMgr>.Instance.PlaySFX(m_audioButton);
    }

    public void Replay()
    {
        if (m_eState == GAME_STATE.SHIFT)
        {
            return;
        }
        m_objectNewBest.SetActive(false);
        m_objectBest.SetActive(false);
        m_textTitle.gameObject.SetActive(false);
        m_rootResults.gameObject.SetActive(false);
        m_textScore.text = string.Empty;
        LeanTween.moveLocalY(m_objectStick, -6.0f, 0.4f).setOnComplete(ReplayRoutine);
        m_rootResults.SetActive(false);

        ZSingleton<ZAudioMgr>.Instance.PlaySFX(m_audioButton);
        m_objectWatch.SetActive(false);
        m_objectEarned.SetActive(false);
        m_eState = GAME_STATE.SHIFT;
    }

    void ReplayRoutine()
    {
        characterInstance.Reset();
        ZSingleton<ZObjectMgr>.Instance.ResetAll();
        LeanTween.moveLocalY(m_objectStick, 0.0f, 0.3f).setOnComplete(ReplayRoutine2);
    }

    void ReplayRoutine2()
    {
        SetupLevel();
    }

    public void ShowAdPopup(string title, string message)
    {
        if (ZSingleton<ZAdsMgr>.Instance.removeAds > 0)
        {
            return;
        }

        MobileNativeDialog dialog = new MobileNativeDialog(title, message);
        dialog.OnComplete += OnShowAdPopUpClose;
    }

    void OnShowAdPopUpClose(MNDialogResult result)
    {
    }

    public void ShowRewardedAdPopup(string title, string message)
    {
        MobileNativeDialog dialog = new MobileNativeDialog(title, message);
        dialog.OnComplete += OnShowRewardedAdPopUpClose;
    }

    void OnShowRewardedAdPopUpClose(MNDialogResult result)
    {

        if (result == MNDialogResult.YES)
        {
        }
    }

    void SuccessRoutine()
    {
        m_objectSuccess.SetActive(false);
        m_textLevel.text = "Level";
        m_textScore.text = string.Empty + m_currentLevel;
        LeanTween.delayedCall(1.0f, SuccessRoutine2);
        ZSingleton<ZAudioMgr>.Instance.PlaySFX(m_audioButton);
    }

    void SuccessRoutine2()
    {
        m_textScore.text = string.Empty + (m_currentLevel + 1);
        LeanTween.delayedCall(1.0f, SuccessRoutine3);
        ZSingleton<ZAudioMgr>.Instance.PlaySFX(m_audioButton);

        if (m_currentHits >= GetCurrentShopPrice() && m_currentPurchaseCount < m_listShopBirds.Count)
        {
            ZRewardsMgr.instance.ShowShopButton(false);
        }
        else if (m_currentLevel > 2 && ZRewardsMgr.instance.WillShowRewardSuccess())
        {
            ZRewardsMgr.instance.ShowRewardSuccess();
        }
    }

    void SuccessRoutine3()
    {
        m_objectSuccess.SetActive(false);
        m_currentLevel += 1;
        ResetScore();
        if (m_currentMode == 0) { PlayerPrefs.SetInt("Level", m_currentLevel); }
        else if (m_currentMode == 1) { PlayerPrefs.SetInt("LevelQuick", m_currentLevel); }
        else if (m_currentMode == 2) { PlayerPrefs.SetInt("LevelEndless", m_currentLevel); }
        else if (m_currentMode == 3) { PlayerPrefs.SetInt("LevelBazooka", m_currentLevel); }
        SetupLevel();
    }



    void ScoreRoutine()
    {
        SpawnEnemy();
    }

    void SpawnEnemyQuick()
    {
        if (m_eState == GAME_STATE.RESULTS)
        {
            return;
        }
        StartCoroutine("SpawnEnemyLoop");
        SpawnEnemy();
    }

    IEnumerator SpawnEnemyLoop()
    {
        while (true)
        {
            float randomValue = 0.0f;
            if (m_currentLevel > 50)
            {
                randomValue = Random.Range(5.0f, 6.0f);
            }
            else if (m_currentLevel > 25)
            {
                randomValue = Random.Range(5.0f, 6.5f);
            }
            else
            {
                randomValue = Random.Range(5.0f, 7.0f);
            }
            //Rubber Banding
            randomValue = randomValue - (2.0f * ((float)(m_currentLevel - m_currentScore) / m_currentLevel));
            yield return new WaitForSeconds(randomValue);
            SpawnEnemy();
            Debug.Log("while test working");
        }
    }

    public void Play()
    {

        m_currentFishBall = Mathf.Min(0.20f, m_currentLevel / 300.0f);

        LeanTween.delayedCall(0.75f, PlayRoutine);
        m_textScore.text = string.Empty + m_currentScore + " PCS";
        m_textLevel.text = string.Empty;
        m_textScore.color = m_colorTextCorrect;
        m_objectEarned.SetActive(false);
        m_objectNoInternet.SetActive(false);
        m_objectWatchVideo.SetActive(false);
        m_objectGuide.SetActive(true);
        m_rootResults.gameObject.SetActive(false);
        m_m_objectTutorial.SetActive(false);
        m_objectTopBar.SetActive(false);

        foreach (GameObject button in m_listButtons)
        {
            button.gameObject.SetActive(false);
        }
        m_eState = GAME_STATE.IDLE;
    }

    void PlayRoutine()
    {
        if (m_currentMode == 0 || m_currentMode == 2 || m_currentMode == 3)
        {
            SpawnEnemy();
        }
        if (m_currentMode == 1)
        {
            SpawnEnemyQuick();
        }

        if (m_currentMode == 2)
        {
            m_currentScore = 0;
            m_textScore.text = string.Empty;
        }
    }

    public void ChangeMode()
    {
        if (m_eState != GAME_STATE.START)
        {
            return;
        }
        m_currentMode += 1;
        if (m_currentMode >= m_listModes.Count) { m_currentMode = 0; }
        m_curGameMode = m_listModes[m_currentMode];
        StartGame();

        PlayerPrefs.SetInt("Mode", m_currentMode);
        ZSingleton<ZAudioMgr>.Instance.PlaySFX(m_audioButton);
    }

    void ResetModeText()
    {
        if (m_currentMode == 0)
        {
            m_textLevel.text = "Level";

        }
        else if (m_currentMode == 1)
        {
            m_textLevel.text = "Level";
        }
        else if (m_currentMode == 2)
        {
            m_textLevel.text = "Highscore";
        }
        else
        {
            m_textLevel.text = "Level";
        }
    }

    #region INAPP

    public void RemoveAds()
    {
        ZSingleton<ZIAPMgr>.Instance.PurchaseRemoveAds();
        ZSingleton<ZAudioMgr>.Instance.PlaySFX(m_audioButton);
    }

    #endregion INAPP

    #region SOCIAL


    public void FollowUs()
    {
        Application.OpenURL(ZGameMgr.instance.FOLLOWUS_URL_ANDROID);
        ZSingleton<ZAudioMgr>.Instance.PlaySFX(m_audioButton);
    }

    public void ShareScreenshotWithText(string text)
    {
        m_screenshotText = text;
        m_screenshotPath = Application.persistentDataPath + "/" + ScreenshotName;
        System.IO.File.Delete(m_screenshotPath);
        Application.CaptureScreenshot(ScreenshotName);
   
        StartCoroutine("ScreenshotWriteCheck");


    }

    IEnumerator ScreenshotWriteCheck()
    {
        while( true ) {

            if(System.IO.File.Exists(m_screenshotPath)) {

                ShareScreenshotRoutine();

                yield return null;
            }
            else
            {
                yield return new WaitForSeconds(0.5f);
            }


        }
    }

    void ShareScreenshotRoutine()
    {
        StartCoroutine(AndroidShare(m_screenshotText, m_screenshotPath, string.Empty, ZGameMgr.instance.GAME_HASHTAG));
        StopCoroutine("ScreenshotWriteCheck");
    }


    IEnumerator AndroidShare(string shareText, string imagePath, string url, string subject = "")
    {
#if UNITY_ANDROID
        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
        AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
        AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("parse", ("file://" + imagePath));
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject);
        intentObject.Call<AndroidJavaObject>("setType", "image/png");
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), shareText);

        AndroidJavaClass _UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject _currentActivity = _UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaObject _chooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, subject);
        _currentActivity.Call("startActivity", _chooser);

#endif
        yield return null;

    }

    public void Share(string shareText, string imagePath, string url, string subject = "")
    {

    }

    public void SharePhoto()
    {
        ShareScreenshotWithText(string.Empty);
    }

    public void OpenLeaderboard()
    {
        if (m_eState != GAME_STATE.START)
        {
            return;
        }

        ZSingleton<ZPlatformCenterMgr>.Instance.ShowLeaderboardUI(ZGameMgr.instance.m_listLeaderboard[m_currentMode].leaderboardAndroid);
    }

    public void LikeUs()
    {
        Application.OpenURL(ZGameMgr.instance.LIKEUS_URL_ANDROID);
        ZSingleton<ZAudioMgr>.Instance.PlaySFX(m_audioButton);
    }
    #endregion SOCIAL

    #region SETTINGS

    public void ShowShop()
    {
        if (m_eState != GAME_STATE.START)
        {
            return;
        }

        m_objectShop.SetActive(true);
        ShopScene.instance.SetupScene();
        ZSingleton<ZAudioMgr>.Instance.PlaySFX(m_audioButton);
        SetState(GAME_STATE.SHOP);
    }

    public void ShowAward()
    {
        m_objectAward.gameObject.SetActive(true);
        ZSingleton<ZAudioMgr>.Instance.PlaySFX(m_audioButton);
        AwardScene.Instance.Initialize();
        SetState(GAME_STATE.SHOP);
    }

    public void RateUs()
    {
        Application.OpenURL(ZGameMgr.instance.RATEUS_URL_ANDROID);
    }

    public void BuyCoins()
    {
        ZSingleton<ZIAPMgr>.Instance.PurchaseCoins();
        ZSingleton<ZAudioMgr>.Instance.PlaySFX(m_audioButton);
    }

    public float remapValue(float p_value, float p_from1, float p_to1, float p_from2, float p_to2)
    {
        return (((p_value - p_from1) / (p_to1 - p_from1)) * (p_to2 - p_from2)) + p_from2;
    }


    public void AddCoins(int index)
    {
        Debug.Log("Add coins : " + index);
        m_currentHits += index;
        PlayerPrefs.SetInt("Hit", m_currentHits);
        m_textHit.text = m_currentHits + "/" + GetCurrentShopPrice() + " THROWS";
        UpdateBar();
        if (m_currentHits >= GetCurrentShopPrice())
        {
            m_imgTopbar.fillAmount = 1.0f;
        }
        else
        {
            m_imgTopbar.fillAmount = remapValue(m_currentHits, 0, GetCurrentShopPrice(), 0, 1.0f);
        }
    }

    public void RestoreAds()
    {
        ZSingleton<ZIAPMgr>.Instance.RestorePurchases();
        ZSingleton<ZAudioMgr>.Instance.PlaySFX(m_audioButton);
    }

    public void MoreGames()
    {
        Application.OpenURL(ZGameMgr.instance.MOREGAMES_URL_ANDROID);
        ZSingleton<ZAudioMgr>.Instance.PlaySFX(m_audioButton);
    }

    #endregion SETTINGS

    #region GAMEMODE
    void SpawnViaMode()
    {
        switch (m_currentMode)
        {
            case 0: //classic


                break;
            case 1: //speed

                break;
            case 2: //endless

                break;
        }
    }
    public void UseBird(int count)
    {
        if (PlayerPrefs.GetInt("birdbought" + count) > 0)
        {
            m_currentBird = count;
            m_objectShop.SetActive(false);
            SetState(GAME_STATE.START);
            PlayerPrefs.SetInt("currentBird", m_currentBird);
            ZSingleton<ZAudioMgr>.Instance.PlaySFX(m_audioButton);
            ZSingleton<ZAnalytics>.Instance.SendUseChar(m_currentBird);
            m_objectMasterFidget.GetComponent<FidgetSpinner>().SetSpinner(m_currentBird);
        }
        else
        {
            BuyBird(count);
            ZSingleton<ZAudioMgr>.Instance.PlaySFX(m_audioButton);
        }

    }

    public int GetCurrentRankToBeat()
    {
        if (m_curGameMode == "ENDLESS")
        {
            m_randkIndex = PlayerPrefs.GetInt("endless_division");
        }
        else if (m_curGameMode == "LEVEL")
        {
            m_randkIndex = PlayerPrefs.GetInt("level_division");
        }
        else if (m_curGameMode == "TAP")
        {
            m_randkIndex = PlayerPrefs.GetInt("tap_division");
        }

        if (m_randkIndex >= m_listOfLevelNeeded.Count)
        {
            return m_listOfLevelNeeded.Count;
        }
        Debug.Log(string.Empty);
        return m_listOfLevelNeeded[m_randkIndex];


    }

    public int GetCurrentShopPrice()
    {
        return m_listPrices[m_currentPurchaseCount];
    }

    public void BuyBird(int count)
    {
        Debug.Log("Buy Bird");
        if (m_currentHits >= m_listPrices[m_currentPurchaseCount])
        {
            if (PlayerPrefs.GetInt("birdbought" + count) == 0)
            {
                m_currentHits -= m_listPrices[m_currentPurchaseCount];
                PlayerPrefs.SetInt("Hit", m_currentHits);
                PlayerPrefs.SetInt("birdbought" + count, 1);
                ZSingleton<ZAnalytics>.Instance.SendSpendShopItemEvent("birdbought" + count, m_listPrices[m_currentPurchaseCount]);
                m_currentPurchaseCount++;
                PlayerPrefs.SetInt("currentPurchaseCount", m_currentPurchaseCount);
                PlayerPrefs.Save();
                m_textHit.text = m_currentHits + "/" + GetCurrentShopPrice() + " Tusoks";
                ShopScene.instance.SetupScene();
                UpdateTopBar();
            }
        }
    }
    #endregion GAMEMODE
     
    public void SpawnEnemy()
    {

        if (m_eState == GAME_STATE.RESULTS)
        {
            return;
        }
        GameObject newObject;
        Vector3 newPos = m_rootSpawnLocation.transform.position + new Vector3(Random.Range(-6.0f, 3.0f), 0.0f, 0.0f);

        if (m_currentX < -2.5f && newPos.x > 1.5f)
        {
            newObject = ZSingleton<ZObjectMgr>.Instance.Spawn2D(m_prefabFishball.name, m_rootSpawnLocation.transform.position);
        }
        else
        {
            newObject = ZSingleton<ZObjectMgr>.Instance.Spawn2D(m_prefabFishball.name, newPos);
        }
        newObject.transform.parent = null;

        if (m_currentX < -2.5f && newPos.x > 1.5f)
        {
            newObject.transform.localPosition = m_rootSpawnLocation.transform.position;
        }
        else
        {
            newObject.transform.localPosition = newPos;
        }
        newObject.GetComponent<Rigidbody2D>().gravityScale = Random.Range(0.8f, 2.5f);
        newObject.GetComponent<Rigidbody2D>().isKinematic = false;
        newObject.GetComponent<BoxCollider2D>().enabled = true;
        newObject.GetComponent<SpriteRenderer>().sortingOrder = m_currentSortingLayerID;
        m_currentSortingLayerID++;
        m_currentX = newPos.x;

        int curRand = Random.Range(0, 100);
        float rubberband = 0.0f;
        rubberband = m_currentRubberBandTries / 5.0f;
        if (rubberband > 5.0f)
        {
            rubberband = 5.0f;
        }

        float randScore1 = Mathf.Max(5.0f - (m_currentLevel / 5.0f) + rubberband, 3.0f);
        float randScore2 = Mathf.Max(7.0f - (m_currentLevel / 5.0f) + rubberband, 5.0f);
        float randScore3 = Mathf.Max(10.0f - (m_currentLevel / 10.0f) + rubberband, 5.0f);
        float randScore4 = Mathf.Max(20.0f - (m_currentLevel / 10.0f) + rubberband, 10.0f);
        float randScore5 = Mathf.Max(30.0f - (m_currentLevel / 10.0f) + rubberband, 20.0f);
        float randScore6 = Mathf.Max(40.0f - (m_currentLevel / 10.0f) + rubberband, 30.0f);

        if (m_currentLevel <= 5.0f)
        {
            randScore1 = 5.0f;
        }
        else if (m_currentLevel <= 7.0f)
        {
            randScore2 = 7.0f;
        }
        else if (m_currentLevel <= 10.0f)
        {
            randScore3 = 10.0f;
        }
        else if (m_currentLevel <= 20.0f)
        {
            randScore4 = 20.0f;
        }
        else if (m_currentLevel <= 30.0f)
        {
            randScore5 = 30.0f;
        }
        else if (m_currentLevel <= 40.0f)
        {
            randScore6 = 40.0f;
        }

        if (m_currentScore >= randScore6)
        {

            int changeDirection = Random.Range(0, 100);
            if (changeDirection > 66)
            {
                newObject.transform.localPosition = m_rootSpawnLocation.transform.position + new Vector3(6.0f, -2.0f);
                if (curRand > 75)
                {
                    newObject.GetComponent<Rigidbody2D>().AddForce(new Vector3(-350f, 400f));
                }
                else if (curRand > 50)
                {
                    newObject.GetComponent<Rigidbody2D>().AddForce(new Vector3(-175f, 400f));
                }
                else
                {
                    newObject.GetComponent<Rigidbody2D>().AddForce(new Vector3(Random.Range(-175f, -350f), 400f));
                }
                newObject.GetComponent<Rigidbody2D>().gravityScale = 2.0f;
            }
            else if (changeDirection > 33)
            {
                newObject.transform.localPosition = m_rootSpawnLocation.transform.position + new Vector3(-13.0f, -6.0f);
                if (curRand > 75)
                {
                    newObject.GetComponent<Rigidbody2D>().AddForce(new Vector3(190, 500f));
                }
                else if (curRand > 50)
                {
                    newObject.GetComponent<Rigidbody2D>().AddForce(new Vector3(700, 500f));
                }
                else
                {
                    newObject.GetComponent<Rigidbody2D>().AddForce(new Vector3(Random.Range(190f, 700f), 500f));
                }
                newObject.GetComponent<Rigidbody2D>().gravityScale = 2.0f;
            }
            else
            {
                if (newObject.transform.localPosition.x > -1.0f && newObject.transform.localPosition.x < 1.0f)
                {
                    if (curRand > 75)
                    {
                        newObject.GetComponent<Rigidbody2D>().AddForce(new Vector3(250f, 0));
                    }
                    else if (curRand > 50)
                    {
                        newObject.GetComponent<Rigidbody2D>().AddForce(new Vector3(-100f, 0));
                    }
                    else
                    {
                        newObject.GetComponent<Rigidbody2D>().AddForce(new Vector3(Random.Range(-100f, 250f), 0));
                    }
                }
                else if (newObject.transform.localPosition.x > -1.75f && newObject.transform.localPosition.x < 3.0f)
                {
                    newObject.GetComponent<Rigidbody2D>().AddForce(new Vector3(Random.Range(-100f, 100f), 0));
                }

            }
           
            newObject.transform.localEulerAngles = new Vector3(0.0f, 0.0f, Random.Range(0, 270));
            if (Random.Range(0, 100) > 50)
            {
                newObject.GetComponent<Rigidbody2D>().AddTorque(-120f);
            }
            else
            {
                newObject.GetComponent<Rigidbody2D>().AddTorque(120f);
            }

        }
        else if (m_currentScore > randScore5)
        {
            newObject.transform.localPosition = m_rootSpawnLocation.transform.position + new Vector3(6.0f, -2.0f);
            if (curRand > 75)
            {
                newObject.GetComponent<Rigidbody2D>().AddForce(new Vector3(-350f, 400f));
            }
            else if (curRand > 50)
            {
                newObject.GetComponent<Rigidbody2D>().AddForce(new Vector3(-175f, 400f));
            }
            else
            {
                newObject.GetComponent<Rigidbody2D>().AddForce(new Vector3(Random.Range(-175f, -350f), 400f));
            }
            newObject.GetComponent<Rigidbody2D>().gravityScale = 2.0f;
            newObject.transform.localEulerAngles = new Vector3(0.0f, 0.0f, Random.Range(0, 270));
            if (Random.Range(0, 100) > 50)
            {
                newObject.GetComponent<Rigidbody2D>().AddTorque(-100f);
            }
            else
            {
                newObject.GetComponent<Rigidbody2D>().AddTorque(100f);
            }
        }
        else if (m_currentScore > randScore4)
        {
            newObject.transform.localPosition = m_rootSpawnLocation.transform.position + new Vector3(-13.0f, -6.0f);
            if (curRand > 75)
            {
                newObject.GetComponent<Rigidbody2D>().AddForce(new Vector3(190, 500f));
            }
            else if (curRand > 50)
            {
                newObject.GetComponent<Rigidbody2D>().AddForce(new Vector3(700, 500f));
            }
            else
            {
                newObject.GetComponent<Rigidbody2D>().AddForce(new Vector3(Random.Range(190f, 700f), 500f));
            }
            newObject.GetComponent<Rigidbody2D>().gravityScale = 2.0f;

            newObject.transform.localEulerAngles = new Vector3(0.0f, 0.0f, Random.Range(0, 270));
            if (Random.Range(0, 100) > 50)
            {
                newObject.GetComponent<Rigidbody2D>().AddTorque(-75f);
            }
            else
            {
                newObject.GetComponent<Rigidbody2D>().AddTorque(75f);
            }
        }
        else if (m_currentScore > randScore3)
        {
            if (newObject.transform.localPosition.x > -1.0f && newObject.transform.localPosition.x < 1.0f)
            {
                if (curRand > 50)
                {
                    newObject.GetComponent<Rigidbody2D>().AddForce(new Vector3(Random.Range(220f, 110f), 0));
                }
                else
                {
                    newObject.GetComponent<Rigidbody2D>().AddForce(new Vector3(Random.Range(-100.0f, -50f), 0));
                }
            }
            else if (newObject.transform.localPosition.x > -1.75f && newObject.transform.localPosition.x < 3.0f)
            {
                newObject.GetComponent<Rigidbody2D>().AddForce(new Vector3(Random.Range(-100f, 100f), 0));
            }


            newObject.transform.localEulerAngles = new Vector3(0.0f, 0.0f, Random.Range(0, 270));
            if (Random.Range(0, 100) > 50)
            {
                newObject.GetComponent<Rigidbody2D>().AddTorque(-50);
            }
            else
            {
                newObject.GetComponent<Rigidbody2D>().AddTorque(50);
            }
        }
        else if (m_currentScore > randScore2)
        {
            newObject.transform.localEulerAngles = new Vector3(0.0f, 0.0f, Random.Range(0, 270));
            if (Random.Range(0, 100) > 50)
            {
                newObject.GetComponent<Rigidbody2D>().AddTorque(-25f);
            }
            else
            {
                newObject.GetComponent<Rigidbody2D>().AddTorque(25f);
            }

        }
        else if (m_currentScore > randScore1)
        {
            newObject.GetComponent<Rigidbody2D>().gravityScale = Random.Range(0.8f, 2.2f);
            newObject.transform.localEulerAngles = new Vector3(0.0f, 0.0f, -45f + Random.Range(-60f, 60f));
            if (Random.Range(0, 100) > 50)
            {
                newObject.GetComponent<Rigidbody2D>().AddTorque(-10f);
            }
            else
            {
                newObject.GetComponent<Rigidbody2D>().AddTorque(10f);
            }
        }
        else
        {


            newObject.transform.localEulerAngles = new Vector3(0.0f, 0.0f, -45f);
            newObject.GetComponent<Rigidbody2D>().gravityScale = Random.Range(0.8f, 2.0f);

        }

        Time.timeScale = Mathf.Clamp(0.9f + (m_currentFishBall / 4), 0.8f, 1.3f);
        m_currentFishBall += 0.02f;



        float randomScale = Random.Range(0.5f, 0.8f - Mathf.Min(0.4f,m_currentFishBall/2.0f) );
        newObject.transform.localScale = new Vector3(randomScale, randomScale, randomScale);

        m_currentBird = 0;
        int i = 0;
        foreach (ShopBird sb in m_listShopBirds)
        {
            if(PlayerPrefs.GetInt("birdbought" + i) > 0 )
            {
                if( Random.Range(0,100) < 30 )
                {
                    m_currentBird = i;
                }
            }
            i++;
        }

        newObject.GetComponent<SpriteRenderer>().sprite = m_listShopBirds[m_currentBird].spriteImage;
    }

    void RefreshMode()
    {
        if (m_currentMode == 0)
        {
            m_currentLevel = PlayerPrefs.GetInt("classic");
        }
        else if (m_currentMode == 1)
        {
            m_currentLevel = PlayerPrefs.GetInt("LevelQuick");
        }
        else if (m_currentMode == 2)
        {
            m_currentLevel = PlayerPrefs.GetInt("LevelEndless");
        }
        else if (m_currentMode == 3)
        {
            m_currentLevel = PlayerPrefs.GetInt("LevelBazooka");
        }
        ResetScore();
    }

    private void SetupPlate()
    {
        if (m_currentLevel >= 100) //100
        {
            m_textPlateTitle.text = "PLATINUM 100";
            m_imagePlate.overrideSprite = m_listPlates[3];
        }
        else if (m_currentLevel >= 50) //50
        {
            m_textPlateTitle.text = "GOLD 50";
            m_imagePlate.overrideSprite = m_listPlates[2];
        }
        else if (m_currentLevel >= 25) //25
        {
            m_textPlateTitle.text = "SILVER 25";
            m_imagePlate.overrideSprite = m_listPlates[1];
        }
        else
        {
            m_textPlateTitle.text = string.Empty;
            m_imagePlate.overrideSprite = m_listPlates[0];
        }

    }

    void SetupLevel()
    {
        RefreshMode();
        ResetModeText();
        m_fixedTopBar.GetComponent<Image>().color = m_listBackground[0];
        LeanTween.color(m_objectBackgroundObject, m_listBackground[0], 0.3f);
        m_textModes.text = "BEST " + m_currentLevel;
        m_textModes2.text = "BEST " + m_currentLevel;
        m_currentRubberBandTries = PlayerPrefs.GetInt("rubberbandtries");
        m_textLevel.color = m_colorTextSuccess;
        m_textScore.color = m_colorTextSuccess;
        m_objectReplay.SetActive(false);
        m_objectWatch.SetActive(false);
        m_objectMiss.SetActive(false);
        m_objectSuccess.SetActive(false);
        m_textHit.gameObject.SetActive(true);
        m_objectHeadshot.SetActive(false);
        m_objectParticle.SetActive(false);
        m_objectParticleExplode.SetActive(false);
        m_rootResults.SetActive(false);
        m_objectStick.SetActive(true);
        m_textTitle.gameObject.SetActive(false);
        m_objectGuide.SetActive(false);
        m_textCharAvail.gameObject.SetActive(false);
        m_objectNewBest.SetActive(false);
        m_objectBest.SetActive(true);
        m_objectNoInternet.SetActive(false);
        m_rootUnlock.SetActive(false);
        m_m_objectTutorial.SetActive(true);
        m_objectTopBar.SetActive(true);
        isThrusting = false;


        SetupPlate();

        m_currentX = 0.0f;
        m_currentSortingLayerID = 0;

        ZSingleton<ZAudioMgr>.Instance.PlaySFX(m_audioButton);

        characterInstance.Reset();
        ZSingleton<ZObjectMgr>.Instance.ResetAll();

        foreach (GameObject button in m_listButtons)
        {
            button.gameObject.SetActive(true);
        }
        ZSingleton<ZAnalytics>.Instance.SendLevelStart("mode" + m_currentMode, m_currentLevel, m_currentAttempts);
        m_eState = GAME_STATE.START;
        PlayerPrefs.Save();
        UpdateBar();
    }

    void ContinueLevel()
    {
        m_textLevel.text = "Continue";
        m_textScore.text = string.Empty + m_currentScore;
        m_textLevel.color = m_colorTextSuccess;
        m_textScore.color = m_colorTextSuccess;
        m_objectMiss.SetActive(false);
        m_objectSuccess.SetActive(false);
        m_textHit.gameObject.SetActive(true);
        m_objectParticle.SetActive(false);
        m_m_objectTutorial.SetActive(true);

        ZSingleton<ZAudioMgr>.Instance.PlaySFX(m_audioButton);

        m_eState = GAME_STATE.START;

    }

    void ResetScore()
    {
        m_textLevel.text = "Level";
        m_currentScore = 0;
        m_textScore.text = string.Empty;
    }

    void ShootArrow()
    {
    }

}
