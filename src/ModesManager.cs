/*
 * Runs the mode and weather selection menus. On start it applies the saved music setting to the
 * global audio volume and asks the ads manager for a banner and an interstitial. Each mode or
 * weather click highlights its own marker, hides the others in that group and enables the matching
 * next button. The mode index is saved to PlayerPrefs only through SelectMode, which is separate
 * from the highlight handlers. Escape and ModesBack leave the scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ModesManager : MonoBehaviour
{

    public GameObject Next_btn;
    public GameObject oneWaySelected;
    public GameObject twoWaySelected;
    public GameObject timeAttackSelected;
    public GameObject bombSelected;
    public GameObject sunnySelected;
    public GameObject nightSelected;
    public GameObject rainySelected;
    public GameObject stageNextBtn;
    
    void Start()
    {        
        // Only the exact strings ON and OFF change the volume; any other stored value leaves
        // AudioListener.volume as it already was.
        if( PlayerPrefs.GetString("MusicStatus") == "ON")
        {
            AudioListener.volume = 1f;
        }
        else if( PlayerPrefs.GetString("MusicStatus") == "OFF")
        {
            AudioListener.volume = 0f;
        }

        _ads_manager.Instance.bannerTestShowTopRight();
        _ads_manager.Instance._show_admob_interstitial_Ad();
        

    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape always returns to scene 1, whichever panel is open.
            ModesBack(1);

        }

        
    }
    public void SelectMode(int _modeIndex)
    {
        // This index is the only selection this class persists, so scenes loaded later can read
        // the chosen mode from "SelectedModeIndex".
        PlayerPrefs.SetInt("SelectedModeIndex", _modeIndex);
    }
    public void oneWayClicked()
    {
        // Turns on the Next button for the first time once any mode is chosen; no handler here
        // turns it off again.
        Next_btn.GetComponent<Button>().interactable = true;
        oneWaySelected.SetActive(true);
        twoWaySelected.SetActive(false);
        timeAttackSelected.SetActive(false);
        bombSelected.SetActive(false);
    }
    public void twoWayClicked()
    {
        Next_btn.GetComponent<Button>().interactable = true;
        oneWaySelected.SetActive(false);
        twoWaySelected.SetActive(true);
        timeAttackSelected.SetActive(false);
        bombSelected.SetActive(false);
    }
    public void timeAttackClicked()
    {
        Next_btn.GetComponent<Button>().interactable = true;
        oneWaySelected.SetActive(false);
        twoWaySelected.SetActive(false);
        timeAttackSelected.SetActive(true);
        bombSelected.SetActive(false);
    }
    public void bombClicked()
    {
        Next_btn.GetComponent<Button>().interactable = true;
        oneWaySelected.SetActive(false);
        twoWaySelected.SetActive(false);
        timeAttackSelected.SetActive(false);
        bombSelected.SetActive(true);
    }
    public void ModesBack(int levelIndex)
    {

        // LoadSceneAsync returns at once, so the ad calls below run in the same frame, before the
        // new scene replaces this one.
        SceneManager.LoadSceneAsync(levelIndex);
        _ads_manager.Instance.bannerTestShowTopRight();

        _ads_manager.Instance._show_unity_Ad();
    }


    public void onClickSunny()
    {
        // stageNextBtn is activated rather than made interactable, unlike Next_btn, so it stays
        // hidden until a weather option is picked.
        stageNextBtn.SetActive(true);
        sunnySelected.SetActive(true);
        nightSelected.SetActive(false);
        rainySelected.SetActive(false);
    }
    public void onClicknight()
    {
        stageNextBtn.SetActive(true);
        sunnySelected.SetActive(false);
        nightSelected.SetActive(true);
        rainySelected.SetActive(false);
    }
    public void onClickrainy()
    {
        stageNextBtn.SetActive(true);
        sunnySelected.SetActive(false);
        nightSelected.SetActive(false);
        rainySelected.SetActive(true);
    }
}
