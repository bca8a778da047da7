/*
 * Handles the main menu's settings and exit panels, keeping two flags that decide what Escape
 * does. Escape closes settings if they are open, otherwise it opens the exit prompt, and when the
 * prompt is already showing it dismisses it. Yes quits the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class menuManager : MonoBehaviour
{
	public GameObject exitPanel;
	public GameObject settingsPanel;
	public bool isSetting = false;
	public bool isQuit = false;
	public void Awake()
	{
		
		

	}
	
	void Start()
	{
        _ads_manager.Instance.bannerTestShowTopRight();

	}


	void Update()
	{
		// Settings take priority over the exit prompt. From the idle state, two Escape presses
		// open and then close the exit prompt.
		if (Input.GetKeyDown(KeyCode.Escape) && isSetting == true)
		{
			SettingOk();
		}


		else if (Input.GetKeyDown(KeyCode.Escape) && isSetting == false && isQuit == false )
		{
			Exit();
		}

		else if (Input.GetKeyDown(KeyCode.Escape) && isSetting == false && isQuit == true)
		{
			
			No();
		}
		


	}



	

	public void Setting()
	{
		isSetting = true;
		settingsPanel.SetActive(true);


	}
	public void More()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
	}

	public void Share()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.trafficracer.streetracing");
	}
	public void Exit()
	{

		isQuit = true;
		exitPanel.SetActive(true);



        _ads_manager.Instance.bannerTestShowTopRight();
        _ads_manager.Instance._show_unity_Ad();
        
	}

	public void SettingOk()
	{
		isSetting = false;
		settingsPanel.SetActive(false);


	}





	

	public void Yes()
	{

		// Application.Quit has no effect in the editor; the exit panel stays open because isQuit
		// is not reset here.
		Application.Quit();

	}
	public void No()
	{
		isQuit = false;
		exitPanel.SetActive(false);


	}


}
