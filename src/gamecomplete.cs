using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;
using UnityEngine.UI;

public class gamecomplete : MonoBehaviour
{
    public static int currentlevel = 1;
    MyAdsManager myAdsManager;
    public GameObject adsObject;
    CrossPromotion crossPromotion;
    public GameObject crossPromotionObject;
    public GameObject[] Locks;
    public Button[] level_Buttons; 
    public static int currentTruck;
    public GameObject playButton;
    public GameObject playButtonTruck;
    public GameObject BuyButton;
    public Text ScoreText;
    public GameObject mainPanel;
    public GameObject TruckSelectionPanel;
    public GameObject LevelSelectionPanel;
    public GameObject quitPanel;
    public GameObject settingPanel;
    public GameObject notEnoughCoinsPanel;
    public GameObject LoadingScreenPanel;
    public GameObject soundBtn;
    public List<int> TruckPrices;
    public static float currenttimeoflevel = 60.0f;
    public GameObject rightButton;
    public GameObject LeftButton;
    public int Truckindex;
    public static bool isSound;
    public AudioSource audio;
    public AudioClip Buttonaudiclip;
    public Sprite[]  musicONOff;
    public Sprite[] soundONOff;

    public GameObject lvls;

    public GameObject lockButton1, lockButton2, lockButton3;

    public GameObject[] Trucks;
    public static bool levleselect;
    
    
    public static gamecomplete instance;


    void Start()

    {


        for (int i = 0; i < PlayerPrefs.GetInt("level"); i++)
        {
            Locks[i].SetActive(false);
            level_Buttons[i].interactable = true;

        }

        Time.timeScale = 1;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        Truckindex = 0;
        if (PlayerPrefs.GetInt("Truck1") == 1)
        {
            lockButton1.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Truck2") == 1)
        {
            lockButton2.SetActive(false);
        }

        if (PlayerPrefs.GetInt("Truck3") == 1)
        {
            lockButton2.SetActive(false);
        }

        ScoreText.text = PlayerPrefs.GetInt("coins").ToString();
        isSound = (PlayerPrefs.GetInt("sound", 0) == 0);


        if (isSound)
        {
            soundBtn.GetComponent<Image>().sprite = soundONOff[0];
        }

        else
        {

            soundBtn.GetComponent<Image>().sprite = soundONOff[1];
        }


        AudioListener.pause = !isSound;



        PlayerPrefs.SetInt("Truck0", 1);
        PlayerPrefs.SetInt("Car0", 1);


            for (int i = 0; i <= PlayerPrefs.GetInt("level"); i++)
            {

                lvls.transform.GetChild(i).gameObject.GetComponent<Button>().interactable = true;
                
            }


        if (levleselect)
        {
            mainPanel.SetActive(false);
            TruckSelectionPanel.SetActive(false);
            LevelSelectionPanel.SetActive(true);
            StartCoroutine("crossLoading");
            mainPanel.SetActive(false);
            LevelSelectionPanel.SetActive(true);
            StartCoroutine("crossLoading");

        }

        else 
        {
            mainPanel.SetActive(true);
        }

        myAdsManager = adsObject.GetComponent<MyAdsManager>();
        // for show banner
        myAdsManager.showAdmobBanner();

        crossPromotion=crossPromotionObject.GetComponent<CrossPromotion>();
          crossPromotion.showCrossPromotionAfterLoading();

    }

    public  IEnumerator crossLoading()
    {
        yield return new WaitForSeconds(2.0f);
       
    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (mainPanel.activeSelf)
            {
                mainPanel.SetActive(false);
                quitPanel.SetActive(true);
            }
        }
    }
    void ActivateTruckSelection()
    {
        LoadingScreenPanel.SetActive(false);
        TruckSelectionPanel.SetActive(true);
    }

    void ActivateLevelSelection()
    {
        LoadingScreenPanel.SetActive(false);
        LevelSelectionPanel.SetActive(true);
    }

    public void Buttons(string btn_name)
    {
        Debug.Log("Myads : Buttons ");
        if (btn_name == "play")
        {
            GetComponent<AudioSource>().PlayOneShot(Buttonaudiclip, 1);
            LoadingScreenPanel.SetActive(true);
            LevelSelectionPanel.SetActive(false);
            mainPanel.SetActive(false);
            Invoke("ActivateTruckSelection", 3);

            Debug.Log("Myads : Play Clicked ");
            myAdsManager.playAdBetweenInterfaces();

        }
        if (btn_name == "back")
        {
            GetComponent<AudioSource>().PlayOneShot(Buttonaudiclip, 1);
            if (mainPanel.activeSelf)
            {
                mainPanel.SetActive(false);
                quitPanel.SetActive(true);
            }

            else if (TruckSelectionPanel.activeSelf)
            {
                TruckSelectionPanel.SetActive(false);
                mainPanel.SetActive(true);
                quitPanel.SetActive(false);
            }
            else if (LevelSelectionPanel.activeSelf)
            {
                LevelSelectionPanel.SetActive(false);
                TruckSelectionPanel.SetActive(true);
                quitPanel.SetActive(false);
            }
            else if (settingPanel.activeSelf)
            {
                settingPanel.SetActive(false);
                mainPanel.SetActive(true);
            }
            myAdsManager.playAdBetweenInterfaces();

        }

        else if (btn_name == "setting")
        {
            GetComponent<AudioSource>().PlayOneShot(Buttonaudiclip, 1);
            settingPanel.SetActive(true);
            mainPanel.SetActive(false);
        }
        else if (btn_name == "quitYes")
        {
            GetComponent<AudioSource>().PlayOneShot(Buttonaudiclip, 1);
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }
        else if (btn_name == "quitNo")
        {
            GetComponent<AudioSource>().PlayOneShot(Buttonaudiclip, 1);
            quitPanel.SetActive(false);                     
            mainPanel.SetActive(true);
        }
        else if (btn_name == "Ok")
        {
            audio.PlayOneShot(Buttonaudiclip, 1);
            notEnoughCoinsPanel.SetActive(false);
            print("not enough coins closed");
        }
        else if (btn_name == "Buy") {
            audio.PlayOneShot(Buttonaudiclip, 1);
            print("Buy Button should be active");
            print(Truckindex);
            print(TruckPrices[Truckindex]);
            if (PlayerPrefs.GetInt("coins") >= TruckPrices[Truckindex])
            {
                PlayerPrefs.SetInt("coins", (PlayerPrefs.GetInt("coins") - TruckPrices[Truckindex]));
                PlayerPrefs.SetInt("Truck" + Truckindex, 1);
                ScoreText.text = PlayerPrefs.GetInt("coins").ToString();

                if (PlayerPrefs.GetInt("Truck1") == 1)
                {
                    lockButton1.SetActive(false);
                }
                if (PlayerPrefs.GetInt("Truck2") == 1)
                {


                    lockButton2.SetActive(false);
                }

                if (PlayerPrefs.GetInt("Truck3") == 1)
                {
                    lockButton2.SetActive(false);
                }


                playButtonTruck.SetActive(true);
                BuyButton.SetActive(false);
            }
            else
            {
                notEnoughCoinsPanel.SetActive(true);
                print("not enough coins pannel");
            }
        }
        else if (btn_name == "rateUs")
        {
            GetComponent<AudioSource>().PlayOneShot(Buttonaudiclip, 1);
            #if UNITY_ANDROID
            print("RateButton Pressed");
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.real.bussimilator19.bus");
            #elif UNITY_IPHONE
            Application.OpenURL("https://itunes.apple.com/us/app/example-app/id0000000000");
            #endif
        }
        else if (btn_name == "more")
        {
            GetComponent<AudioSource>().PlayOneShot(Buttonaudiclip, 1);
            print("MoreButton Pressed");
#if UNITY_ANDROID
            Application.OpenURL("https://play.google.com/store/apps/developer?id=Jalrito+studios");
#elif UNITY_IPHONE
            Application.OpenURL("https://itunes.apple.com/in/developer/name/id0000000000");
#endif
        }
        else if (btn_name == "sound")
        {
            GetComponent<AudioSource>().PlayOneShot(Buttonaudiclip, 2);
            isSound = !isSound;

            if (isSound)
            {

                PlayerPrefs.SetInt("sound", 0);

               
                soundBtn.GetComponent<Image>().sprite = soundONOff[0];
                print("sound on");
            }
            else
            {
                PlayerPrefs.SetInt("sound", 1);

               
                soundBtn.GetComponent<Image>().sprite = soundONOff[1];
                print("sound off");


            }

            AudioListener.pause = !isSound;

        }

    }


    public void leveltime(float time)
    {

        currenttimeoflevel = time;
    }
    public void levelselection(int level)
    {

        AnalyticsEvent.Custom("level_entered", new Dictionary<string, object>
        {
            { "level", level},
          
        });

        currentlevel = level;
        GetComponent<AudioSource>().PlayOneShot(Buttonaudiclip, 1);
        LoadingScreenPanel.SetActive(true);
        StartCoroutine("loadLevel");
        print(currentlevel);
        quitPanel.SetActive(false);
       
    }

    public  IEnumerator loadLevel()
    {

        SceneManager.LoadScene(1);
        yield return new WaitForSeconds(3.0f);
        LoadingScreenPanel.SetActive(false);
       
    }


    public void Truckselection()
    {
        print (Truckindex);
        audio.PlayOneShot(Buttonaudiclip, 1);
        
        currentTruck = Truckindex;

        GetComponent<AudioSource>().PlayOneShot(Buttonaudiclip, 1);
        LoadingScreenPanel.SetActive(true);
        Invoke("ActivateLevelSelection", 3);

        TruckSelectionPanel.SetActive(false);

        print(currentTruck);
        quitPanel.SetActive(false);

        myAdsManager.playAdBetweenInterfaces();

    }

    public void leftRight(string indx) {
        if (TruckSelectionPanel.activeSelf)
        {
            if (indx == "right")
            {
                
                audio.PlayOneShot(Buttonaudiclip, 1);
                Truckindex++;

            }
            else if (indx == "left")
            {
              
                audio.PlayOneShot(Buttonaudiclip, 1);
                Truckindex--;

            }

            if (Truckindex > 2)
            {
                Truckindex = 0;
            }
            else if (Truckindex < 0)
            {
                Truckindex = 2;
            }



            for (int i = 0; i < Trucks.Length; i++)
            {
                Trucks[i].SetActive(false);
            }




        }

        Trucks[Truckindex].SetActive(true);

        if (PlayerPrefs.GetInt("Truck" + Truckindex) == 1)
        {
            playButtonTruck.SetActive(true);
            BuyButton.SetActive(false);
        }
        else
        {

            BuyButton.SetActive(true);
            playButtonTruck.SetActive(false);
        


        }
}

}
