using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    public static GameManager instance;
    public GameObject BusStationParent;
    public bool animpeople;
    public bool animpeople1;
    public bool animpeople2;
    public GameObject peopleprefab1;
    public GameObject Peopleprefab;
    public GameObject Text;
    public GameObject[] Trucks;
    public GameObject completePanel;
    public GameObject failPanel;
    public int levelcoins = 100;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        // peopleindex is static and would carry over from the last level.
        Move.peopleindex = 0;
        for (int i = 0; i < Trucks.Length; i++)
        {
            Trucks[i].SetActive(i == gamecomplete.currentTruck);
        }
    }

    void Update()
    {
        // The level's time, set by the menu's leveltime and raised by the time bonuses.
        if (gamecomplete.currenttimeoflevel > 0)
        {
            gamecomplete.currenttimeoflevel -= Time.deltaTime;
            if (gamecomplete.currenttimeoflevel <= 0)
            {
                levelfail();
            }
        }
    }

    public void LevelComplete()
    {
        completePanel.SetActive(true);
        Time.timeScale = 0;
        PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + levelcoins);
        // "level" counts the levels open after the first; the last of the ten opens none.
        if (gamecomplete.currentlevel < 10 && gamecomplete.currentlevel > PlayerPrefs.GetInt("level"))
        {
            PlayerPrefs.SetInt("level", gamecomplete.currentlevel);
        }
    }

    public void levelfail()
    {
        failPanel.SetActive(true);
        Time.timeScale = 0;
    }

    // The end panels' button: back to the menu's level selection.
    public void levelselect()
    {
        gamecomplete.levleselect = true;
        SceneManager.LoadScene(0);
    }
}
