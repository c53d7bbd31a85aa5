using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class MainMenuController_Script : MonoBehaviour
{
    public Text scoretextlevel1;
    public Text scoretextlevel2;
    public Text scoretextlevel3;
    public Text scoretextlevel4;

    public int minutes;
	public int seconds;
	public int milliseconds;

	public string niceTime1;
	public string niceTime2;
	public string niceTime3;
	public string niceTime4;
	
	//the width and height the original design was made with
	private float originalWidth = 1024; 
	private float originalHeight = 768;
	
	//the scale of the other objects in the game
	private Vector3 scale;
    public GUISkin skin;

    public StartUpSoundController_Script startUpSoundController;
		
	//a static bool used to tell if the previous screen was GamePlay or CarGarage
	[System.NonSerialized]
	public static bool isFromGamePlay;

    public GameObject menuPanel;
    public GameObject quitPanel;
    public GameObject highscorePanel;

    //used for initialization
	void Start () 
	{
		//making sure the time is reset
		Time.timeScale = 1;
		//makes the menu music play again
		startUpSoundController = (StartUpSoundController_Script)FindObjectOfType(typeof(StartUpSoundController_Script));
		// Only the first Start after gameplay restarts the menu music; the flag is cleared so
		// later menu loads leave the music as it is.
		if(isFromGamePlay)
		{
			startUpSoundController.SendMessage("setMenuBGMusic");
			isFromGamePlay = false;
		}

        // Each menu load starts with only the main panel showing, whatever state the panels were
        // saved in.
        menuPanel.SetActive(true);
        quitPanel.SetActive(false);
        highscorePanel.SetActive(false);
    }
	
	void Update ()
	{
        // GetKeyUp fires once per release, so holding the back key does not re-toggle the panels.
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            menuPanel.SetActive(false);

            // check if quitpanel is active, than back pressed if not then open
            if (!quitPanel.activeSelf)
            {
                quitPanel.SetActive(true);
                // The "Quit" key is set to 1 each time the quit screen is opened and is never
                // cleared in this class.
                PlayerPrefs.SetInt("Quit", 1); // quit condition 1 when quitscreen appears
            }
        }
        
//------------------------------stuff about the time------------------------------

		//this is to calculate the mins, secs and ms
		minutes = Mathf.FloorToInt(PlayerPrefs.GetFloat("temp11")/60F);
		// Remainder after whole minutes: a stored 75.4 gives 75 - 60 = 15.
		seconds = Mathf.FloorToInt(PlayerPrefs.GetFloat("temp11") - minutes * 60);
		milliseconds = Mathf.FloorToInt(PlayerPrefs.GetFloat("temp11")*100%100);
		
		niceTime1 = string.Format("{0:0}:{1:00}:{2:00}", minutes, seconds, milliseconds);	
		
		//this is to calculate the mins, secs and ms
		minutes = Mathf.FloorToInt(PlayerPrefs.GetFloat("temp21")/60F);
		seconds = Mathf.FloorToInt(PlayerPrefs.GetFloat("temp21") - minutes * 60);
		milliseconds = Mathf.FloorToInt(PlayerPrefs.GetFloat("temp21")*100%100);
		
		niceTime2 = string.Format("{0:0}:{1:00}:{2:00}", minutes, seconds, milliseconds);	
		
		//this is to calculate the mins, secs and ms
		minutes = Mathf.FloorToInt(PlayerPrefs.GetFloat("temp31")/60F);
		seconds = Mathf.FloorToInt(PlayerPrefs.GetFloat("temp31") - minutes * 60);
		milliseconds = Mathf.FloorToInt(PlayerPrefs.GetFloat("temp31")*100%100);
		
		niceTime3 = string.Format("{0:0}:{1:00}:{2:00}", minutes, seconds, milliseconds);	
		
		//this is to calculate the mins, secs and ms
		minutes = Mathf.FloorToInt(PlayerPrefs.GetFloat("temp41")/60F);
		seconds = Mathf.FloorToInt(PlayerPrefs.GetFloat("temp41") - minutes * 60);
		milliseconds = Mathf.FloorToInt(PlayerPrefs.GetFloat("temp41")*100%100);
		
		niceTime4 = string.Format("{0:0}:{1:00}:{2:00}", minutes, seconds, milliseconds);	
		
//---------------setting gui text variables---------------

        scoretextlevel1.text = niceTime1;
		scoretextlevel2.text = niceTime2;
		scoretextlevel3.text = niceTime3;
		scoretextlevel4.text = niceTime4;
	}

    void OnGUI()
    {
    }

	public void MoreB()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }
    public void HelpB()
    {
        startUpSoundController.SendMessage("playButtonSound");
    }
    public void RaceB()
    {
        Application.LoadLevel("carGarageScene");
    }
    public void OptionsB()
    {
        startUpSoundController.SendMessage("playButtonSound");
        Application.LoadLevel("settingsSoundMenu");
    }
    public void RateB()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.racing.formula.tracks.cars");
    }
    public void QuitYes()
    {
        Application.Quit();
    }
    public void QuitNo()
    {
        // Restores the panels to their Start layout.
        menuPanel.SetActive(true);
        quitPanel.SetActive(false);
    }
    public void openwinpanel()
    {
        highscorePanel.SetActive(true);
    }
    public void closewinpanel()
    {
        highscorePanel.SetActive(false);
    }
    public void achievementButton()
    {
    }
    public void leaderboardButton()
    {
    }
    public bool CheckInternet()

    {

        return Network.player.ipAddress != "0.0.0.0";

    }

    public void signoutwalakam()
    {

        if (CheckInternet())
        {
            print("heyhey");

        }
        else
        {
            print("Internet Not Working");
            // The "Status" string is written only on the no-connection path; the connected path
            // leaves it unchanged.
            PlayerPrefs.SetString("Status", "Internet Issue");
            PlayerPrefs.Save();


        }

    }

    void Main()
    {
    }
}
