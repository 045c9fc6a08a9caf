using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using System;
using UnityEngine.SocialPlatforms;
using TMPro;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using Photon;
using GoogleMobileAds.Api;
using GoogleMobileAds;
public class UIController : MonoBehaviour
{
    public GameObject GamePanel,MenuPanel,SplashPanel,LoginPanel,LevelCompletePanel,LevelFailedPanel,ChallengeCompletePanel,QuitPanel,
        SettingsPanel,ContactUsPanel,CreditsPanel,PopupPanel,GetRewardPanel,ModesPanel,WatchAdsPanel,LevelsPanel,freeCoins,FbLeaderboardPanel,EnterLoginPanel,
        signInGO,signoutGO,LobbyPanel,DailyRewardPanel,LevelTypeSelectPanel,AdFailedPanel,NoAdsButton,shopPanel;
    public Text t;
    public TextMeshProUGUI scoreMain, shopCoinsText;
    public InputField email,username;
    UserData userdata;
    private ILeaderboard lb;
    public GameObject MultiPlayerFinish;
    public Text[] HighScores;
    private int CurrentPlanet;
    public Sprite[] PlanetsImg;
    public TextMeshProUGUI PlanetName;
    public Image PlanetImg;
    public Text PlanetDescription;
    private SolvavanDictionary Diction;
    private DateTime RewardTime;
    private int ConsecutiveDays, RewardBatch,CoinsToCollect;
    public Transform JarPanel;
    public GameObject CoinsMove, AdBar, EnjoyRewardPanel;
    private bool ShowingBanner;
    public GameObject NoSoundButtonSlash;
    public TextMeshProUGUI StageNoInfo, UnlockedInStageInfo;
    public Sprite ChestOpen,ChestClosed;
    public Text AddCoinsText;
    public GameObject OpeningAnimation,CoinSprite;
    public Color MaskNormal, MaskSelected, BGNormal, BGSelected, TextSelected;
    public GameObject RewardCoinsDeactivate, ComeBackText;
    private BannerView banner;
    private bool Collected;
    private float LastCollectSound;

    private void Awake()
    {
        userdata = GetComponent<UserData>();
        Diction = GetComponent<SolvavanDictionary>();

    }
    // Start is called before the first frame update
    void Start()
    {
        CoinsMove.SetActive(false);
        if (PlayerPrefs.HasKey("RewardTime"))
        {
            RewardTime = DateTime.Parse(PlayerPrefs.GetString("RewardTime"));
            ConsecutiveDays = PlayerPrefs.GetInt("Days");
            RewardBatch = PlayerPrefs.GetInt("RewardBatch");
        }
        else
        {
            RewardTime = DateTime.Now;
            ConsecutiveDays = 0;
            RewardBatch = 0;
        }
        for (int a = 11; a < Diction.WorldInfo.Count; a++)
        {
            PlanetsImg[a] = PlanetsImg[10];
        }
        NoSoundButtonSlash.SetActive(PlayerPrefs.GetInt("Sound",1) == 1);
        SetSound(NoSoundButtonSlash);
        shopPanel.SetActive(false);
        Login();
        GameMenu();
    }

    private void RequestBanner()
    {
        if (banner != null)
        {
            banner.Destroy();
        }
        Debug.Log("Admob LoadingBanner");
        #if UNITY_EDITOR
            string adUnitId = "unused";
        #elif UNITY_ANDROID
            string adUnitId = "ADMOB_ANDROID_BANNER_UNIT_ID";
        #elif UNITY_IPHONE
            string adUnitId = "ADMOB_IOS_BANNER_UNIT_ID";
        #else
            string adUnitId = "unexpected_platform";
        #endif

        banner = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);
        banner.LoadAd(CreateAdRequest());
        banner.OnAdLoaded += OnLoadedAd;
        banner.OnAdClosed += OnAdClosed;
        banner.OnAdFailedToLoad += delegate (object sender, AdFailedToLoadEventArgs e)
        {
            CancelInvoke("RequestBanner");
            if (ShowingBanner)
                Invoke("RequestBanner", 5);
            Debug.Log("Admob Failed");
        };
        banner.OnAdOpening += delegate (object sender, EventArgs e)
        {
            Debug.Log("Admob Is showing");
        };
    }
    private void OnLoadedAd(object s, EventArgs e)
    {
        CancelInvoke("RequestBanner");
        Debug.Log("Admob Loaded AD");
        if (ShowingBanner)
        {
            banner.Show();
        }
        else
        {
            banner.Destroy();
        }
    }
    private void OnAdClosed(object s, EventArgs e)
    {
        Debug.Log("Admob AD Closed");
    }
    private AdRequest CreateAdRequest()
    {
        return new AdRequest.Builder()
            .AddTestDevice("TEST_DEVICE_ID_1")
            .AddTestDevice("TEST_DEVICE_ID_2")
            .AddKeyword("game")
            .TagForChildDirectedTreatment(true)
            .Build();
    }
    // Update is called once per frame
    void Update()
    {
        if (DateTime.Now > RewardTime && MenuPanel.activeInHierarchy)
        {
            if(DateTime.Now > RewardTime.AddDays(1))
            {
                ConsecutiveDays = 1;
                RewardBatch = 0;
            }
            else
            {
                if (ConsecutiveDays < 9)
                {
                    ConsecutiveDays++;
                }
                else
                {
                    ConsecutiveDays = 1;
                    RewardBatch++;
                }
            }
            RewardTime = DateTime.Now.Date.AddDays(1);
            PlayerPrefs.SetString("RewardTime", RewardTime.ToString());
            PlayerPrefs.SetInt("Days", ConsecutiveDays);
            PlayerPrefs.SetInt("RewardBatch", RewardBatch);
            if (ConsecutiveDays > 0)
            {
                DailyReward();
            }
        }
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (LevelCompletePanel.activeSelf || GamePanel.activeSelf || SettingsPanel.activeSelf ||
                LevelsPanel.activeSelf || DailyRewardPanel.activeSelf || GameManager.instance.LevelCompletePanel.activeSelf)
            {
                GameMenu();
                CancelInvoke();
                GameManager.instance.CancelInvoke();
                GameManager.instance.StopAllCoroutines();
            }
            else if (MenuPanel.activeSelf)
            {
                if (LevelTypeSelectPanel.activeSelf)
                {
                    LevelTypeSelectPanel.SetActive(false);
                }
                else if (AdBar.activeSelf)
                {
                    AdBar.SetActive(false);
                }
                else if (EnjoyRewardPanel.activeSelf)
                {
                    EnjoyRewardPanel.SetActive(false);
                }
                else if (AdFailedPanel.activeSelf)
                {
                    AdFailedPanel.SetActive(false);
                }
                else if (QuitPanel.activeSelf)
                {
                    QuitPanel.SetActive(false);
                }
                else if (!shopPanel.activeSelf)
                {
                    QuitPopUp();
                }
            }
            else if(ContactUsPanel.activeSelf || CreditsPanel.activeSelf)
            {
                ShowSettings();
            }      
        }
        
        if (Input.GetKeyDown(KeyCode.Escape) && shopPanel.activeSelf)
        {
            shopPanel.SetActive(false);
        }
    }

    public void OpenAdBar()
    {
        AdBar.SetActive(true);
    }

    public void CloseAdBar()
    {
        AdBar.SetActive(false);   
    }

    public void OnFinishedAd()
    {
        EnjoyRewardPanel.SetActive(true);
        CloseAdBar();
        Invoke("TurnoffRewardEnjoy", 4);
    }

    void TurnoffRewardEnjoy()
    {
        EnjoyRewardPanel.SetActive(false);
    }

    public void OnAdFailed()
    {
        AdFailedPanel.SetActive(true);
        CloseAdBar();
        Invoke("TurnOffFaield", 4);
    }

    void TurnOffFaield()
    {
        AdFailedPanel.SetActive(false);
    }

    public void CollectCoins(GameObject button)
    {
        button.SetActive(false);
        CoinsMove.transform.position = button.transform.position;
        LeanTween.move(CoinsMove, scoreMain.transform.position, 1.5f).setOnComplete(Finished);
        CoinsMove.SetActive(true);
        Invoke("GameMenu",.5f);
    }

    void Finished()
    {
        GameManager.totalPoints += CoinsToCollect;
        CoinsMove.SetActive(false);
        scoreMain.text = GameManager.totalPoints.ToString();
        PlayerPrefs.SetInt("Coins", GameManager.totalPoints);
    }

    public void OpenCollect()
    {
        ComeBackText.SetActive(false);
        OpeningAnimation.SetActive(true);
        AddCoinsText.gameObject.SetActive(false);
        Collected = false;
        Invoke("CollectAllCoins", 3);
    }

    public void CollectAllCoins()
    {
        if (Collected)
        {
            OpeningAnimation.SetActive(false);
            GameMenu();
        }
        else
        {
            CancelInvoke("CollectAllCoins");
            Invoke("CollectAllCoins", 4);
            ComeBackText.SetActive(true);
            RewardCoinsDeactivate.GetComponentInParent<Animator>().enabled = false;
            RewardCoinsDeactivate.SetActive(false);
            Collected = true;
            List<GameObject> coins = new List<GameObject>();
            AddCoinsText.text = string.Format("+{0}", CoinsToCollect);
            AddCoinsText.gameObject.SetActive(true);
            for (int a = 0; a < CoinsToCollect; a++)
            {
                coins.Add(Instantiate(CoinSprite, Vector3.right * UnityEngine.Random.Range(-100, 100), Quaternion.identity));
            }
            Invoke("PlayCollectSound", 2);
            foreach (GameObject coin in coins)
            {
                LeanTween.move(coin, new Vector3(UnityEngine.Random.Range(-200, 200), UnityEngine.Random.Range(-200, 200)), .5f).setOnComplete(() =>
                {
                    LeanTween.move(coin, scoreMain.transform.position, UnityEngine.Random.Range(.5f, 1.5f)).setOnComplete(() =>
                    {
                        Destroy(coin);
                        GameManager.totalPoints += 1;
                        scoreMain.text = GameManager.totalPoints.ToString();
                        PlayerPrefs.SetInt("Coins", GameManager.totalPoints);
                    });
                });
            }
        }
    }

    void PlayCollectSound()
    {
        if(Time.time - LastCollectSound > 1)
        {
            LastCollectSound = Time.time;
            AudioController.Instance.PlayAudio(AudioController.Instance.Clip[7]);
        }
    }
    void DailyReward()
    {
        OpeningAnimation.SetActive(false);
        for (int i = 0;i < JarPanel.childCount;i++) 
        {
            JarPanel.GetChild(i).Find("Chest").GetChild(0).gameObject.SetActive(false) ;
            JarPanel.GetChild(i).Find("Chest").GetComponent<Image>().sprite = ChestClosed;
            JarPanel.GetChild(i).Find("Light").gameObject.SetActive(false);
            JarPanel.GetChild(i).GetComponent<Button>().interactable = false;
            JarPanel.GetChild(i).Find("Mask").GetComponent<Image>().color = MaskNormal;
            JarPanel.GetChild(i).Find("BG").GetComponent<Image>().color = BGNormal;
            JarPanel.GetChild(i).Find("NumberText").GetComponent<TextMeshProUGUI>().color = Color.white;
            JarPanel.GetChild(i).Find("Reward").gameObject.SetActive(false);
            JarPanel.GetChild(i).Find("Black").gameObject.SetActive(true);
            JarPanel.GetChild(i).Find("NumberText").GetComponent<TextMeshProUGUI>().text = string.Format("Day {0}", i+1 + RewardBatch*9);
        }
        for (int i = 0; i < ConsecutiveDays-1; i++)
        {
            JarPanel.GetChild(i).Find("Chest").GetComponent<Image>().sprite = ChestOpen;
            RectTransform reward = JarPanel.GetChild(i).Find("Reward").GetComponent<RectTransform>();
            reward.GetComponent<Text>().text = ((2 + i+RewardBatch*9) * 5).ToString();
            reward.GetComponent<Text>().fontSize = 30;
            reward.anchoredPosition = Vector3.zero;
            reward.gameObject.SetActive(true);
            reward.GetChild(0).gameObject.SetActive(true);

        }
        CoinsToCollect = ((ConsecutiveDays+1 + RewardBatch*9) * 5);
        MenuPanel.SetActive(false);
        JarPanel.GetChild(ConsecutiveDays-1).GetComponent<Button>().interactable = true;
        JarPanel.GetChild(ConsecutiveDays - 1).Find("Mask").GetComponent<Image>().color = MaskSelected;
        JarPanel.GetChild(ConsecutiveDays - 1).Find("BG").GetComponent<Image>().color = BGSelected;
        JarPanel.GetChild(ConsecutiveDays - 1).Find("Light").gameObject.SetActive(true);
        JarPanel.GetChild(ConsecutiveDays - 1).Find("Black").gameObject.SetActive(false);
        DailyRewardPanel.SetActive(true);
    }

    public void NextPlanet()
    {
        CurrentPlanet++;
        if (CurrentPlanet > Diction.WorldInfo.Count-1)
        {
            CurrentPlanet = 0;
        }
        DisplayPlanet();
    }
    public void PreviousPlanet()
    {
        CurrentPlanet--;
        if (CurrentPlanet < 0)
        {
            CurrentPlanet = Diction.WorldInfo.Count-1;
        }
        DisplayPlanet();
    }

    public void GoToLevel()
    {

        GameManager gm = FindObjectOfType<GameManager>();
        gm.SetIndex(Diction.WorldInfo[CurrentPlanet].StartIndex - 1);
        gm.StartLevel();
    }

    public void OpenShop()
    {
        shopCoinsText.text = GameManager.totalPoints.ToString();
        shopPanel.SetActive(true);
    }
    void DisplayPlanet()
    {
        StageNoInfo.text = string.Format("{0}/{1}",CurrentPlanet+1, Diction.WorldInfo.Count);
        if (Diction.WorldInfo[CurrentPlanet].StartIndex > PlayerPrefs.GetInt("HigestIndex")+1)
        {
            PlanetImg.sprite = PlanetsImg[22];
            PlanetImg.color = Color.gray;
            PlanetImg.transform.GetChild(0).gameObject.SetActive(false);
            PlanetImg.GetComponent<Button>().interactable = false;
            PlanetName.text = Diction.WorldInfo[CurrentPlanet].Name;
            PlanetDescription.text = "Locked";
            PlanetDescription.fontSize = 60;
            UnlockedInStageInfo.text = string.Format("0/{0}",Diction.WorldInfo[CurrentPlanet].LevelsInWorld);
        }
        else
        {
            PlanetImg.GetComponent<Button>().interactable = true;
            PlanetImg.color = Color.white;
            PlanetImg.sprite = PlanetsImg[CurrentPlanet];
            PlanetImg.transform.GetChild(0).gameObject.SetActive(true);
            PlanetName.text = Diction.WorldInfo[CurrentPlanet].Name;
            PlanetDescription.text = Diction.WorldInfo[CurrentPlanet].Info;
            PlanetDescription.fontSize = 35;
            int unlocked = PlayerPrefs.GetInt("HigestIndex") + 1 - Diction.WorldInfo[CurrentPlanet].StartIndex;
            UnlockedInStageInfo.text = string.Format("{0}/{1}", Diction.WorldInfo[CurrentPlanet].LevelsInWorld > unlocked ? unlocked : Diction.WorldInfo[CurrentPlanet].LevelsInWorld, Diction.WorldInfo[CurrentPlanet].LevelsInWorld);
        }
    }

    public void GameSplash()
    {
        GameManager.gameState = GAMESTATE.MENU;
        GamePanel.SetActive(false);
        MenuPanel.SetActive(false);
        LevelCompletePanel.SetActive(false);
        shopPanel.SetActive(false);
        SplashPanel.SetActive(true);
        LoginPanel.SetActive(false);
        ContactUsPanel.SetActive(false);
        SettingsPanel.SetActive(false);
        LevelFailedPanel.SetActive(false);
        ChallengeCompletePanel.SetActive(false);
        CreditsPanel.SetActive(false);
        LevelsPanel.SetActive(false);
        ModesPanel.SetActive(false);
    }

    public void SelectLevel()
    {
        LevelTypeSelectPanel.SetActive(true);
    }

    public void GameMenu()
    {
        if(banner != null)
        {
            banner.Destroy();
            banner = null;
        }
        ShowingBanner = false;
        LevelTypeSelectPanel.SetActive(false);
        GameManager.instance.LevelCompletePanel.SetActive(false);
        if (PhotonNetwork.room != null)
        {
            PhotonNetwork.LeaveRoom();
        }
        shopPanel.SetActive(false);
        AdBar.SetActive(false);
        EnjoyRewardPanel.SetActive(false);
        DailyRewardPanel.SetActive(false);
        GameManager.gameState = GAMESTATE.MENU;
        scoreMain.text = GameManager.totalPoints.ToString();
        GamePanel.SetActive(false);
        MultiPlayerFinish.SetActive(false);
        LobbyPanel.SetActive(false);
        MenuPanel.SetActive(true);
        EnterLoginPanel.SetActive(false);
        LevelCompletePanel.SetActive(false);
        SplashPanel.SetActive(false);
        LoginPanel.SetActive(false);
        ContactUsPanel.SetActive(false);
        SettingsPanel.SetActive(false);
        LevelFailedPanel.SetActive(false);
        ChallengeCompletePanel.SetActive(false);
        CreditsPanel.SetActive(false);
        LevelsPanel.SetActive(false);
        ModesPanel.SetActive(false);
    }

    public void Lobby()
    {
        GameManager.gameState = GAMESTATE.MENU;
        scoreMain.text = GameManager.totalPoints.ToString();
        GamePanel.SetActive(false);
        MultiPlayerFinish.SetActive(false);
        LobbyPanel.SetActive(true);
        MenuPanel.SetActive(false);
        EnterLoginPanel.SetActive(false);
        LevelCompletePanel.SetActive(false);
        SplashPanel.SetActive(false);
        LoginPanel.SetActive(false);
        ContactUsPanel.SetActive(false);
        SettingsPanel.SetActive(false);
        LevelFailedPanel.SetActive(false);
        ChallengeCompletePanel.SetActive(false);
        CreditsPanel.SetActive(false);
        LevelsPanel.SetActive(false);
        ModesPanel.SetActive(false);
        if (PhotonNetwork.connectionState == ConnectionState.Disconnected)
        {
            PhotonNetwork.ConnectUsingSettings("Ver1.3");
        }
    }

    public void Gamestart()
    {
        LoginPanel.SetActive(false);
        GamePanel.SetActive(true);
        LevelCompletePanel.SetActive(false);
        MenuPanel.SetActive(false);
        if (banner == null)
        {
            RequestBanner();
        }
        ShowingBanner = true;
        ContactUsPanel.SetActive(false);
        SettingsPanel.SetActive(false);
        LevelFailedPanel.SetActive(false);
        ChallengeCompletePanel.SetActive(false);
        CreditsPanel.SetActive(false);
        LevelsPanel.SetActive(false);
        ModesPanel.SetActive(false);
    }
    
    public void OpenFaceBook()
    {
        Application.OpenURL("https://www.facebook.com/examplestudio");
    }
    public void OpenTwitter()
    {
        Application.OpenURL("https://twitter.com/examplestudio");
    }

    public void GameOver()
    {
        GameManager.gameState = GAMESTATE.OVER;
        GamePanel.SetActive(false);
        LevelCompletePanel.SetActive(false);
        MenuPanel.SetActive(false);
        LoginPanel.SetActive(false);
        ContactUsPanel.SetActive(false);
        SettingsPanel.SetActive(false);
        LevelFailedPanel.SetActive(false);
        ChallengeCompletePanel.SetActive(false);
        CreditsPanel.SetActive(false);
        LevelsPanel.SetActive(false);
        ModesPanel.SetActive(false);
    }

    public void GameLogin()
    {
        GamePanel.SetActive(false);
        LoginPanel.SetActive(true);
        MenuPanel.SetActive(false);
        LevelCompletePanel.SetActive(false);
        shopPanel.SetActive(false);      
        SplashPanel.SetActive(false);
        ContactUsPanel.SetActive(false);
        SettingsPanel.SetActive(false);
        LevelFailedPanel.SetActive(false);
        ChallengeCompletePanel.SetActive(false);
        CreditsPanel.SetActive(false);
        LevelsPanel.SetActive(false);
        ModesPanel.SetActive(false);
    }
    public void LevelComplete()
    {
        GamePanel.SetActive(false);
        LevelCompletePanel.SetActive(true);
        LoginPanel.SetActive(false);
        MenuPanel.SetActive(false);
        shopPanel.SetActive(false);
        SplashPanel.SetActive(false);
        ContactUsPanel.SetActive(false);
        SettingsPanel.SetActive(false);
        LevelFailedPanel.SetActive(false);
        ChallengeCompletePanel.SetActive(false);
        CreditsPanel.SetActive(false);
        LevelsPanel.SetActive(false);
        ModesPanel.SetActive(false);
    }
    public void LevelFailed()
    {
        GamePanel.SetActive(false);
        LevelCompletePanel.SetActive(false);
        LoginPanel.SetActive(false);
        MenuPanel.SetActive(false);
        shopPanel.SetActive(false);
        SplashPanel.SetActive(false);
        ContactUsPanel.SetActive(false);
        SettingsPanel.SetActive(false);
        LevelFailedPanel.SetActive(true);
        ChallengeCompletePanel.SetActive(false);
        CreditsPanel.SetActive(false);
        LevelsPanel.SetActive(false);
        ModesPanel.SetActive(false);
    }

    public void ChallengeFinish()
    {
        GameManager.gameState = GAMESTATE.OVER;
        GamePanel.SetActive(false);
        LevelCompletePanel.SetActive(false);
        LoginPanel.SetActive(false);
        MenuPanel.SetActive(false);
        shopPanel.SetActive(false);
        SplashPanel.SetActive(false);
        ContactUsPanel.SetActive(false);
        SettingsPanel.SetActive(false);
        LevelFailedPanel.SetActive(false);
        ChallengeCompletePanel.SetActive(true);
        CreditsPanel.SetActive(false);
        LevelsPanel.SetActive(false);
        ModesPanel.SetActive(false);
        CheckAchievement();
    }

    public void MultiFinish()
    {
        GameManager.gameState = GAMESTATE.OVER;
        GamePanel.SetActive(false);
        LevelCompletePanel.SetActive(false);
        LoginPanel.SetActive(false);
        MenuPanel.SetActive(false);
        MultiPlayerFinish.SetActive(true);
        SplashPanel.SetActive(false);
        ContactUsPanel.SetActive(false);
        SettingsPanel.SetActive(false);
        LevelFailedPanel.SetActive(false);
        ChallengeCompletePanel.SetActive(false);
        CreditsPanel.SetActive(false);
        LevelsPanel.SetActive(false);
        ModesPanel.SetActive(false);
        shopPanel.SetActive(false);
    }

    public void ShowLevels()
    {
        CurrentPlanet = 0;
        DisplayPlanet();
        GamePanel.SetActive(false);
        LoginPanel.SetActive(false);
        MenuPanel.SetActive(false);
        LevelCompletePanel.SetActive(false);
        shopPanel.SetActive(false);
        SplashPanel.SetActive(false);
        ContactUsPanel.SetActive(false);
        SettingsPanel.SetActive(false);
        LevelFailedPanel.SetActive(false);
        ChallengeCompletePanel.SetActive(false);
        CreditsPanel.SetActive(false);
        LevelsPanel.SetActive(true);
        ModesPanel.SetActive(false);
    }

    public void ShowModes()
    {
        GameManager.gameState = GAMESTATE.MENU;
        if (PlayerPrefs.GetInt("rapidFire") == 0)
        {
            RapidFirePopup();
        }
        else
        {
            GamePanel.SetActive(false);
            LoginPanel.SetActive(false);
            MenuPanel.SetActive(false);
            LevelCompletePanel.SetActive(false);
            PopupPanel.SetActive(false);
            SplashPanel.SetActive(false);
            ContactUsPanel.SetActive(false);
            SettingsPanel.SetActive(false);
            LevelFailedPanel.SetActive(false);
            ChallengeCompletePanel.SetActive(false);
            CreditsPanel.SetActive(false);
            LevelsPanel.SetActive(false);
            LobbyPanel.SetActive(false);
            ModesPanel.SetActive(true);
            shopPanel.SetActive(false);
            if (PlayerPrefs.HasKey("maxKO"))
            {
                HighScores[0].text = PlayerPrefs.GetInt("maxKO").ToString();
            }
            else
            {
                HighScores[0].text = string.Empty;
            }
            for (int a = 1;a<HighScores.Length;a++)
            {
                if (PlayerPrefs.HasKey("maxKO"+a))
                {
                    HighScores[a].text = PlayerPrefs.GetInt("maxKO"+a).ToString();
                }
                else
                {
                    HighScores[a].text = string.Empty;
                }
            }
            if (PlayerPrefs.HasKey("maxKOMulti"))
            {
                HighScores[7].text = PlayerPrefs.GetInt("maxKOMulti").ToString();
            }
            else
            {
                HighScores[7].text = string.Empty;
            }
        }
    }
    

    public void ShowSettings()
    {
        GamePanel.SetActive(false);
        LoginPanel.SetActive(false);
        MenuPanel.SetActive(false);
        LevelCompletePanel.SetActive(false);
        shopPanel.SetActive(false);
        SplashPanel.SetActive(false);
        ContactUsPanel.SetActive(false);
        SettingsPanel.SetActive(true);
        LevelFailedPanel.SetActive(false);
        ChallengeCompletePanel.SetActive(false);
        CreditsPanel.SetActive(false);
        LevelsPanel.SetActive(false);
        ModesPanel.SetActive(false);
        if (Social.Active.localUser.authenticated)
        {
            signoutGO.SetActive(true);
            signInGO.SetActive(false);
        }
        else
        {
            signoutGO.SetActive(false);
            signInGO.SetActive(true);
        }

    }

    public void ShowCredits()
    {
        GamePanel.SetActive(false);
        LoginPanel.SetActive(false);
        MenuPanel.SetActive(false);
        LevelCompletePanel.SetActive(false);
        ModesPanel.SetActive(false);
        SplashPanel.SetActive(false);
        ContactUsPanel.SetActive(false);
        SettingsPanel.SetActive(false);
        LevelFailedPanel.SetActive(false);
        ChallengeCompletePanel.SetActive(false);
        CreditsPanel.SetActive(true);
        LevelsPanel.SetActive(false);
    }

    public void ContactUs()
    {
        GamePanel.SetActive(false);
        LoginPanel.SetActive(false);
        MenuPanel.SetActive(false);
        LevelCompletePanel.SetActive(false);
        ModesPanel.SetActive(false);
        SplashPanel.SetActive(false);
        ContactUsPanel.SetActive(true);
        SettingsPanel.SetActive(false);
        LevelFailedPanel.SetActive(false);
        ChallengeCompletePanel.SetActive(false);
        CreditsPanel.SetActive(false);
        LevelsPanel.SetActive(false);
    }

    public void ButtonClickSound()
    {
        AudioController.Instance.PlayAudio();
    }

    public void RewardPopUp()
    {
        WatchAdsPanel.SetActive(true);
    }

    public void GetReward()
    {
        GetRewardPanel.SetActive(true);
    }

    public void RapidFirePopup()
    {
        PopupPanel.SetActive(true);
        PopupPanel.transform.Find("noCoin").gameObject.SetActive(false);
    }

    public void QuitPopUp()
    {
        QuitPanel.SetActive(true);
    }
    
    public void ClosePopUp(GameObject g)
    {
        g.SetActive(false);
    }
    public void SetSound(GameObject g)
    {
        if (g.activeSelf)
        {
            AudioController.Instance.audio.enabled = true;
            g.SetActive(false);
            Camera.main.GetComponent<AudioListener>().enabled = true;
            GameManager.sound = true;
            PlayerPrefs.SetInt("Sound", 1);
        }
        else
        {
            AudioController.Instance.audio.enabled = false;
            g.SetActive(true);
            Camera.main.GetComponent<AudioListener>().enabled = false;
            GameManager.sound = false;
            PlayerPrefs.SetInt("Sound",0);
        }
    }

    public void NoAdsCallBack()
    {
        PlayerPrefs.SetInt("NoAds",1);
        NoAdsButton.SetActive(false);
        if(banner != null)
        {
            banner.Destroy();
        }
    }

    public void ShowAchievements()
    {
        Social.ShowAchievementsUI();
    }

    public void SendEmail()
    {
        string email = "support@studio.example";
        string subject = MyEscapeURL("Support Word Hunt");
        string body = MyEscapeURL("");
        Application.OpenURL("mailto:" + email + "?subject=" + subject + "&body=" + body);
    }

    string MyEscapeURL(string url)
    {
        return WWW.EscapeURL(url).Replace("+", "%20");
    }

    public void WatchAd()
    {
        if (PhotonNetwork.room == null)
        {
            UnityEngine.Advertisements.ShowOptions options = new UnityEngine.Advertisements.ShowOptions();
            options.resultCallback = RewardAdditionalCoins;
            UnityEngine.Advertisements.Advertisement.Show("rewardedVideo", options);
            Debug.Log("Unity reward ad");
            UnityEngine.Analytics.Analytics.CustomEvent("WatchFreeAd", new Dictionary<string, object> { { "coins", GameManager.totalPoints } });
        }
        
    }

    public void RewardAdditionalCoins(UnityEngine.Advertisements.ShowResult result)
    {
        switch (result)
        {
            case UnityEngine.Advertisements.ShowResult.Finished:
                GetReward();
                GameManager.totalPoints += 25;
                PlayerPrefs.SetInt("Coins", GameManager.totalPoints);
                scoreMain.text = GameManager.totalPoints.ToString();
                shopCoinsText.text = GameManager.totalPoints.ToString();
                break;
            case UnityEngine.Advertisements.ShowResult.Failed:
                Debug.Log("Unity reward ad failed");
                break;
            case UnityEngine.Advertisements.ShowResult.Skipped:
                Debug.Log("Unity reward ad skipped");
                break;

        }
    }

    public void LoginPopUp()
    {
        EnterLoginPanel.SetActive(true);
    }
    public void QuitGame()
    {
        Application.Quit();
    }

    public void Login()
    {
        PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder().Build();
        PlayGamesPlatform.InitializeInstance(config);
        PlayGamesPlatform.DebugLogEnabled = true;
        PlayGamesPlatform.Activate();
        Social.localUser.Authenticate((bool success) => {
            if (success)
            {
                Debug.Log("Login Sucess");
                signoutGO.SetActive(true);
                signInGO.SetActive(false);
                PlayerPrefs.SetString("name", Social.Active.localUser.userName);
                GameManager.UserName = PlayerPrefs.GetString("name");
                GameManager.UserID = Social.Active.localUser.id;
                Texture2D texture = Social.Active.localUser.image;
                GameManager.UserImage = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), Vector2.zero);


            }
            else
            {
                signoutGO.SetActive(false);
                signInGO.SetActive(true);
            }
        });


    }
    public void CheckAchievement()
    {
        string[] userIDs = new string[1];
        userIDs[0] = Social.localUser.id;
        lb = Social.CreateLeaderboard();
        lb.id = "LEADERBOARD_ID_PLACEHOLDER";
        lb.SetUserFilter(userIDs);
        lb.LoadScores(onLeaderboardLoadComplete);
    }
    void onLeaderboardLoadComplete(bool success)
    {
        Debug.Log("onLeaderboardLoadComplete: " + success);
        if (success)
        {
            Debug.Log("rank == " + lb.localUserScore.rank);
            if (lb.localUserScore.rank == 1)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER", 100.0, null);
            }
        }
    }
    public void OnAddScoreToLeaderBorad(int lbscore, string lbID)
    {
        if (Social.localUser.authenticated)
        {
            Social.ReportScore(lbscore, lbID, (bool success) => {
                if (success)
                {
                    Debug.Log("Update Score Success");


                }
                else
                {
                    Debug.Log("Update Score Fail");
                }


            });
        }
    }

    public void ShowLeaderboard()
    {
        FbLeaderboardPanel.SetActive(true);
    }

    public void ShowLeaderboards()
    {
        Social.Active.ShowLeaderboardUI();
    }

    public void OnLogOut()
    {
        PlayGamesPlatform.Instance.SignOut();
        signoutGO.SetActive(false);
        signInGO.SetActive(true);
    }
}
