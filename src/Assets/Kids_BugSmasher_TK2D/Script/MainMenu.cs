/*
 * Sets up the main menu: it starts the background music if it is silent, shows the stored best
 * score, pops in the three buttons and loops two decorative bugs across the screen. Buttons only
 * become active once the play button has finished scaling in, and their releases are routed to
 * methods on the MenuObj object.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {
    
	
	// Use this for initialization
	void Start () {
        
        if (!GameObject.Find("BgSound").audio.isPlaying)
        {
            GameObject.Find("BgSound").audio.Play();

        }//if use to set bg music
        // Reads the same "BEST SCORE PREF" key the game-over dialogs show, defaulting to 0 before
        // any score has been saved.
        GameObject.Find("ScoreText").GetComponent<tk2dTextMesh>().text = string.Empty + PlayerPrefs.GetInt("BEST SCORE PREF",0);
        // Cleared here so PlayBtnUp accepts taps; while it is true, play taps are ignored.
        GameManager.Instance.b_ExitDialogEnable = false;
        ShowPlayBtn();
        StartMenuObjects();
        
	}//start method end
    public void StartMenuObjects()
    {
        MoveCockrochRtoL();
        
    }//method end
    /// <summary>
    /// MoveFrom snaps the object to the given point and tweens it back to where it was placed over
    /// 4 s. Each direction calls the other on completion, so the two bugs alternate without end.
    /// </summary>
    void MoveCockrochRtoL()
    {
        iTween.MoveFrom(GameObject.Find("AnimObjRtoL"), iTween.Hash("position", new Vector3(4.49f, -2.5f, 0),
            "easeType", iTween.EaseType.linear, "time", 4f, "oncomplete", "MoveCockrochLtoR", "oncompletetarget", gameObject));

    }//method end
    void MoveCockrochLtoR()
    {
        iTween.MoveFrom(GameObject.Find("AnimObjLtoR"), iTween.Hash("position", new Vector3(-4.9f, -3.25f, 0),
            "easeType", iTween.EaseType.linear, "time", 4f, "oncomplete", "MoveCockrochRtoL", "oncompletetarget", gameObject));

    }//method end
    /// <summary>
    /// Only BtnPlay's tween carries the callback, so all three buttons are wired in AddBtn after
    /// that 1 s tween.
    /// </summary>
    void ShowPlayBtn()
    {
        iTween.ScaleTo(GameObject.Find("BtnPlay"), iTween.Hash("scale", new Vector3(1, 1, 0), "easeType", iTween.EaseType.easeOutElastic, "time", 1f,"oncomplete","AddBtn", "oncompletetarget", gameObject));
        iTween.ScaleTo(GameObject.Find("BtnFun"), iTween.Hash("scale", new Vector3(1, 1, 0), "easeType", iTween.EaseType.easeOutElastic, "time", 1f));
        iTween.ScaleTo(GameObject.Find("BtnRate"), iTween.Hash("scale", new Vector3(1, 1, 0), "easeType", iTween.EaseType.easeOutElastic, "time", 1f));
    }//method end
    /// <summary>
    /// Each tk2dButton gets the tk2dCamera's camera and, on release, sends its ActionUp method name
    /// to MenuObj, so these names must match methods there.
    /// </summary>
    void AddBtn()
    {
        GameObject.Find("BtnFun").AddComponent<ArrowEffect>();
        GameObject.Find("BtnRate").AddComponent<ArrowEffect>();
       GameObject.Find("BtnPlay").AddComponent<ScaleBtnEffect>();
        GameObject.Find("BtnPlay").AddComponent<tk2dButton>();
        GameObject.Find("BtnPlay").GetComponent<tk2dButton>().viewCamera = tk2dCamera.Instance.camera;
        GameObject.Find("BtnPlay").GetComponent<tk2dButton>().targetObject = GameObject.Find("MenuObj");
        GameObject.Find("BtnPlay").GetComponent<tk2dButton>().ActionUp = "PlayBtnUp";

        GameObject.Find("BtnRate").AddComponent<tk2dButton>();
        GameObject.Find("BtnRate").GetComponent<tk2dButton>().viewCamera = tk2dCamera.Instance.camera;
        GameObject.Find("BtnRate").GetComponent<tk2dButton>().targetObject = GameObject.Find("MenuObj");
        GameObject.Find("BtnRate").GetComponent<tk2dButton>().ActionUp = "RateUsBtn";


        GameObject.Find("BtnFun").AddComponent<tk2dButton>();
        GameObject.Find("BtnFun").GetComponent<tk2dButton>().viewCamera = tk2dCamera.Instance.camera;
        GameObject.Find("BtnFun").GetComponent<tk2dButton>().targetObject = GameObject.Find("MenuObj");
        GameObject.Find("BtnFun").GetComponent<tk2dButton>().ActionUp = "MoreFunBtn";
    }
     /// <summary>
     /// Ignored while the exit dialog is open; otherwise it plays the click, loads the scene with
     /// build index 1 and hides the banner ad.
     /// </summary>
     void PlayBtnUp()
    {
        if(!GameManager.Instance.b_ExitDialogEnable)
        {
            GameObject.Find("Click").audio.Play();
            Application.LoadLevel(1);
            AdsHandler.Instance.HideAdmob();
        }

    }//method end
    
    void scaleSecond()
    {
          iTween.ScaleTo(GameObject.Find("PlayBtn"), iTween.Hash("y", 1f, "oncomplete", "LoadNextLevel", "oncompletetarget", gameObject));
    }//method end
    void RateUsBtn()
    {
		GameObject.Find("Click").audio.Play();
		AdsHandler.Instance.RateUs ();
    }//method end
    void MoreFunBtn()
    {
		GameObject.Find("Click").audio.Play();
		AdsHandler.Instance.LoadMoreFun ();
    }//method end
	// Update is called once per frame
	void Update () {
		
	}
}
