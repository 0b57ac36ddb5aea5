/*
 * Drives a two-button title screen whose meaning depends on displayMode: language choice, new game
 * or continue, or a confirm step before progress is discarded. Start loads chapterNum, japanMode
 * and endFlag from PlayerPrefs, resets progress after an ending and picks the first mode, and
 * SetDisplayMode swaps the button and alert sprites to match. Each click handler reads displayMode
 * and either changes mode or saves the state and loads the Main scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TitleController : MonoBehaviour {
	/// <summary>
	/// displayMode values; the click handlers and SetDisplayMode switch on them.
	/// </summary>
	private const int BASIC_MODE = 0;
    private const int LANGUAGE_MODE = 1;
    private const int GAMESELECT_MODE = 2;

    public Button leftButton;
    public Button rightButton;

    public Scene alert;

    private Image leftButtonImage;
    private Image rightButtonImage;
    private SpriteRenderer alertImage;

    private AudioSource searchSound;

    // 冒険の進み具合
    public int chapterNum;
    // 日本語モードフラグ
    public bool japanMode;
    public bool endFlag;

    private int displayMode;

    // Use this for initialization
    void Start () {
        leftButtonImage = leftButton.GetComponent<Image>();
        rightButtonImage = rightButton.GetComponent<Image>();
        alertImage = alert.GetComponent<SpriteRenderer>();

        LoadData();

        // After an ending, progress restarts at chapter 0, which routes to language selection
        // below; the reset is stored only when SaveData next runs.
        if(endFlag){
            endFlag = false;
            chapterNum = 0;
        }

        alertImage.sprite = null;

        // chapterNum 0 means there is nothing to continue, so the player first picks a language.
        if(chapterNum == 0){
            displayMode = LANGUAGE_MODE;
            SetDisplayMode();
        }else{
            displayMode = BASIC_MODE;
            SetDisplayMode();
        }

        // The click handlers play searchSound, so this must run before any click arrives.
        SetSound();
        
	}
	
	// Update is called once per frame
	void Update () {
		

        
	}

    /// <summary>
    /// Saves first, so the current state is already in PlayerPrefs when the Main scene loads.
    /// </summary>
    private void LoadingGame(){
        SaveData();
        SceneManager.LoadScene("Main");
    }

    public void OnLeftButtonClicked(){
        searchSound.Play();
        switch(displayMode){
            case BASIC_MODE:
                // With no progress, New Game starts directly; otherwise it asks for confirmation
                // before discarding the saved chapter.
                if(chapterNum == 0){
                    SaveData();
                    LoadingGame();
                }else{
                    displayMode = GAMESELECT_MODE;
                    SetDisplayMode();
                }
                break;
            case LANGUAGE_MODE:
                japanMode = true;
                displayMode = BASIC_MODE;
                SetDisplayMode();
                break;
            case GAMESELECT_MODE:
                // Confirmed new game: progress is discarded before saving.
                chapterNum = 0;
                SaveData();
                LoadingGame();
                break;
        }
    }

    public void OnRightButtonClicked(){
        searchSound.Play();
        switch(displayMode){
            // Continue keeps the loaded chapterNum; this button is hidden when chapterNum is 0.
            case BASIC_MODE:
                SaveData();
                LoadingGame();
                break;
            case LANGUAGE_MODE:
                japanMode = false;
                displayMode = BASIC_MODE;
                SetDisplayMode();
                break;
            // Declining the confirmation returns to the basic choice without changing any state.
            case GAMESELECT_MODE:
                displayMode = BASIC_MODE;
                SetDisplayMode();
                break;
        }
    }

    private void SetDisplayMode(){

        // Every call re-shows the right button and hides the alert, so only the confirm mode ends
        // with the alert visible.
        rightButton.gameObject.SetActive(true);
        alertImage.gameObject.SetActive(false);

        switch(displayMode){
            case BASIC_MODE:
                if(japanMode){
                    // No saved chapter: the Continue button is hidden instead of being given a
                    // sprite.
                    if(chapterNum == 0){
                        rightButtonImage.sprite = null;
                        rightButton.gameObject.SetActive(false);
                    }else{
                        rightButtonImage.sprite = Resources.Load<Sprite>("Alert/Continue_J");
                    }
                    leftButtonImage.sprite = Resources.Load<Sprite>("Alert/NewGame_J");
                }else{
                    if(chapterNum == 0){
                        rightButtonImage.sprite = null;
                        rightButton.gameObject.SetActive(false);
                    }else{
                        rightButtonImage.sprite = Resources.Load<Sprite>("Alert/Continue");
                    }
                    leftButtonImage.sprite = Resources.Load<Sprite>("Alert/NewGame");
                }
                break;
            case LANGUAGE_MODE:
                // Language mode: right picks English and left picks Japanese, matching the click
                // handlers.
                rightButtonImage.sprite = Resources.Load<Sprite>("Alert/English");
                leftButtonImage.sprite = Resources.Load<Sprite>("Alert/Japanese");
                break;
            case GAMESELECT_MODE:
                if(japanMode){
                    alertImage.gameObject.SetActive(true);
                    alertImage.sprite = Resources.Load<Sprite>("Alert/Sure_J");
                    rightButtonImage.sprite = Resources.Load<Sprite>("Alert/No_J");
                    leftButtonImage.sprite = Resources.Load<Sprite>("Alert/Yes_J");
                }else{
                    alertImage.gameObject.SetActive(true);
                    alertImage.sprite = Resources.Load<Sprite>("Alert/Sure");
                    rightButtonImage.sprite = Resources.Load<Sprite>("Alert/No");
                    leftButtonImage.sprite = Resources.Load<Sprite>("Alert/Yes");
                }
                break;
        }
    }

    private void LoadData(){
        // Missing keys fall back to chapter 0 and, through StrToBool, to false.
        chapterNum = PlayerPrefs.GetInt("CHAPTERNUM", 0);
        japanMode = StrToBool(PlayerPrefs.GetString("JAPANMODE"));
        endFlag = StrToBool(PlayerPrefs.GetString("ENDFLAG"));
    }

    private void SaveData(){
        PlayerPrefs.SetInt("CHAPTERNUM", chapterNum);
        // Booleans are stored as bool.ToString() text, which StrToBool reads back.
        PlayerPrefs.SetString("JAPANMODE", japanMode.ToString());
        PlayerPrefs.SetString("ENDFLAG", endFlag.ToString());
    }

    private bool StrToBool(string str){
        // Only the exact text "True" counts; an empty or any other string gives false.
        if(str == "True"){
            return true;
        }
        return false;
    }

    private void SetSound(){
        // Takes the first AudioSource on this object; with none attached, the indexing throws.
        AudioSource[] components = GetComponents<AudioSource>();
        searchSound = components[0];
    }
}
