/*
 * Runs a round-based bug-hitting scene. Each round shuffles the launch order of three bugs, marks
 * one or two of them infected, plays a Ready/Go intro, then sends the bugs up the screen one after
 * another. SlipperBtnUp takes a bug number from 1 to 3. Hitting the running clean bug scores 200
 * and adds to a timing rating, while hitting nothing, the wrong bug or an infected bug ends the
 * game, as does a clean bug reaching the top. Rounds chain through iTween completion callbacks and
 * one coroutine (ShowReady, CallCockrochStart, StartCockroch, LevelComplete, RestartLevel), and
 * all shared state lives on GameManager.Instance.
 */
using UnityEngine;
using System.Collections;

public class GamePlay1 : MonoBehaviour
{
    /// <summary>
    /// CR1, CR2 and CR3 are treated as bugs 1, 2 and 3. SlipperBtnUp also finds them by the scene
    /// names "CR" + number, so the object names must match these fields.
    /// </summary>
    public GameObject CR1;
    public GameObject CR2;
    public GameObject CR3;
    public GameObject ScoreText;
    /// <summary>
    /// These banners are scaled from 0 to 1 and back by iTween for the round intro and for the
    /// end-of-round rating.
    /// </summary>
    public GameObject Ready;
    public GameObject Go;
    public GameObject Perfect;
    public GameObject Ok;
    public GameObject Good;

    // Start is called just before any of the Update methods is called the first time.
    void Start()
    {
        // This is the launch order: ShowReady shuffles it every round, and entries 0, 1 and 2 run
        // in that sequence.
        GameManager.Instance.Aoi_CockrochNo = new int[] { 1, 2, 3 };
        // Sets the smoke particles' sorting order to 4 so they draw over sprites with a lower
        // order.
        GameObject.Find("ParSmoke1").renderer.sortingOrder = 4;
        GameObject.Find("ParSmoke2").renderer.sortingOrder = 4;
        GameObject.Find("ParSmoke3").renderer.sortingOrder = 4;
        // Splashes start fully transparent, and MoveSlipper makes one opaque on a hit.
        GameObject.Find("Splash1").GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,0.0f);
        GameObject.Find("Splash2").GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,0.0f);
        GameObject.Find("Splash3").GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,0.0f);
        // 0 matches no bug number, and with all running flags false, a tap before the first launch
        // counts as too early.
        GameManager.Instance.i_CurrentBug = 0;
        GameManager.Instance.i_LevelCounter = 0;
        GameManager.Instance.b_IsGameOver = false;
        GameManager.Instance.b_CR1Running = false;
        GameManager.Instance.b_CR2Running = false;
        GameManager.Instance.b_CR3Running = false;
        ScoreText.GetComponent<tk2dTextMesh>().text = string.Empty + 0;
        // This is the number of seconds each bug takes to climb to y 5.8. LevelComplete shortens
        // it after each round.
        GameManager.Instance.f_TimerCr = 1.30f;
        ShowReady();
    }
    void ShowReady()
    {
        // All three flags are cleared first because the choice below only ever sets flags to true.
        CR1.GetComponent<CockrochData>().isInfected = false;
        CR2.GetComponent<CockrochData>().isInfected = false;
        CR3.GetComponent<CockrochData>().isInfected = false;
        GameManager.Instance.Shuffle(GameManager.Instance.Aoi_CockrochNo);
        GameManager.Instance.f_LevelAverage = 0.0f;
        // Range(1, 20) returns 1 to 19, so 9 of the 19 values are even. The one-infected branch is
        // therefore taken about 47% of the time.
        if (UnityEngine.Random.Range(1, 20) % 2 == 0)
        {
            // Exactly one bug is infected here, picked from any of the three order slots.
            switch (GameManager.Instance.Aoi_CockrochNo[UnityEngine.Random.Range(0,3)])
            {
                case 1:
                    CR1.GetComponent<CockrochData>().isInfected = true;
                    break;
                case 2:
                    CR2.GetComponent<CockrochData>().isInfected = true;
                    break;
                case 3:
                    CR3.GetComponent<CockrochData>().isInfected = true;
                    break;
            }
        }
        else
        {
            // Here two bugs are infected: the first to launch, plus the one in slot 1 or 2.
            // Range(1, 3) never returns 0, so the two always differ. Example: with order {2, 3,
            // 1}, CR2 is infected plus either CR3 or CR1.
            switch (GameManager.Instance.Aoi_CockrochNo[0])
            {
                case 1:
                    CR1.GetComponent<CockrochData>().isInfected = true;
                    break;
                case 2:
                    CR2.GetComponent<CockrochData>().isInfected = true;
                    break;
                case 3:
                    CR3.GetComponent<CockrochData>().isInfected = true;
                    break;
            }
            switch (GameManager.Instance.Aoi_CockrochNo[UnityEngine.Random.Range(1, 3)])
            {
                case 1:
                    CR1.GetComponent<CockrochData>().isInfected = true;
                    break;
                case 2:
                    CR2.GetComponent<CockrochData>().isInfected = true;
                    break;
                case 3:
                    CR3.GetComponent<CockrochData>().isInfected = true;
                    break;
            }
            // Each bug's still sprite is chosen from its flag, and this is done only in the
            // two-infected branch.
            if (CR1.GetComponent<CockrochData>().isInfected)
            {
                CR1.GetComponent<tk2dSprite>().SetSprite(CR1.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("infected 3"));
            }
            else
            {
                CR1.GetComponent<tk2dSprite>().SetSprite(CR1.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("character 3"));
            }
            if (CR2.GetComponent<CockrochData>().isInfected)
            {
                CR2.GetComponent<tk2dSprite>().SetSprite(CR2.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("infected 3"));
            }
            else
            {
                CR2.GetComponent<tk2dSprite>().SetSprite(CR2.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("character 3"));
            }
            if (CR3.GetComponent<CockrochData>().isInfected)
            {
                CR3.GetComponent<tk2dSprite>().SetSprite(CR3.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("infected 3"));
            }
            else
            {
                CR3.GetComponent<tk2dSprite>().SetSprite(CR3.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("character 3"));
            }

        }

        // Timeline: Ready grows over 0–0.5 s and shrinks over 0.5–1.0 s. Go grows from 1.2 s and
        // its shrink starts at 1.6 s.
        iTween.ScaleTo(Ready, iTween.Hash
           ("scale", new Vector3(1.0f, 1.0f, 1.0f),
             "time", 0.5f,
             "easetype", iTween.EaseType.easeOutElastic));
        iTween.ScaleTo(Ready, iTween.Hash
          ("scale", new Vector3(0.0f, 0.0f, 0.0f),
            "time", 0.5f,
            "easetype", iTween.EaseType.easeInElastic,
            "delay", 0.5f));
        iTween.ScaleTo(Go, iTween.Hash
          ("scale", new Vector3(1.0f, 1.0f, 1.0f),
            "time", 0.5f,
            "easetype", iTween.EaseType.easeOutElastic,
            "delay", 1.2f));
        // About 2.1 s after ShowReady, iTween sends CallCockrochStart by name to this object.
        iTween.ScaleTo(Go, iTween.Hash
         ("scale", new Vector3(0.0f, 0.0f, 0.0f),
           "time", 0.5f,
           "easetype", iTween.EaseType.easeInElastic,
           "delay", 1.6f,
           "oncomplete", "CallCockrochStart",
           "oncompletetarget", gameObject));
    }
    void CallCockrochStart()
    {
        GameObject.Find("Arrow1").GetComponent<tk2dSpriteAnimator>().Play();
        GameObject.Find("Arrow2").GetComponent<tk2dSpriteAnimator>().Play();
        GameObject.Find("Arrow3").GetComponent<tk2dSpriteAnimator>().Play();
        // Each bug's running animation is chosen from its infected flag.
        if (CR1.GetComponent<CockrochData>().isInfected)
        {
            CR1.GetComponent<tk2dSpriteAnimator>().Play("anim_icr1");
        }
        else
        {
            CR1.GetComponent<tk2dSpriteAnimator>().Play("anim_cr1");
        }
        if (CR2.GetComponent<CockrochData>().isInfected)
        {
            CR2.GetComponent<tk2dSpriteAnimator>().Play("anim_icr2");
        }
        else
        {
            CR2.GetComponent<tk2dSpriteAnimator>().Play("anim_cr2");
        }
        if (CR3.GetComponent<CockrochData>().isInfected)
        {
            CR3.GetComponent<tk2dSpriteAnimator>().Play("anim_icr3");
        }
        else
        {
            CR3.GetComponent<tk2dSpriteAnimator>().Play("anim_cr3");
        }
        StartCoroutine(StartCockroch());
    }
    IEnumerator StartCockroch()
    {
         // The counter is incremented at the start of the round, so RestartLevel sees 1 after the
         // first round and 10 after the tenth.
         GameManager.Instance.i_LevelCounter++;
        Debug.Log("i_Level Counter" + GameManager.Instance.i_LevelCounter);
        // Bugs launch at 3.0 s, 5.0 s and 6.5 s, and LevelComplete runs at 8.5 s. Each run lasts
        // f_TimerCr, which is at most 1.3 s, so a run ends before the next launch and only one bug
        // runs at a time.
        yield return new WaitForSeconds(3.0f);
        switch (GameManager.Instance.Aoi_CockrochNo[0])
        {
            case 1:
                // i_CurrentBug is set before MoveCockRoch because that method picks the running
                // flag from it. It is also the only number a tap can score on, so it always names
                // the latest launch.
                GameManager.Instance.i_CurrentBug = 1;
                MoveCockRoch(CR1);
                break;
            case 2:
                GameManager.Instance.i_CurrentBug = 2;
                MoveCockRoch(CR2);
                break;
            case 3:
                GameManager.Instance.i_CurrentBug = 3;
                MoveCockRoch(CR3);
                break;
        }
        yield return new WaitForSeconds(2.0f);
        switch (GameManager.Instance.Aoi_CockrochNo[1])
        {
            case 1:
                GameManager.Instance.i_CurrentBug = 1;
                MoveCockRoch(CR1);
                break;
            case 2:
                GameManager.Instance.i_CurrentBug = 2;
                MoveCockRoch(CR2);
                break;
            case 3:
                GameManager.Instance.i_CurrentBug = 3;
                MoveCockRoch(CR3);
                break;
        }
        yield return new WaitForSeconds(1.5f);
        switch (GameManager.Instance.Aoi_CockrochNo[2])
        {
            case 1:
                GameManager.Instance.i_CurrentBug = 1;
                MoveCockRoch(CR1);
                break;
            case 2:
                GameManager.Instance.i_CurrentBug = 2;
                MoveCockRoch(CR2);
                break;
            case 3:
                GameManager.Instance.i_CurrentBug = 3;
                MoveCockRoch(CR3);
                break;
        }
        yield return new WaitForSeconds(2.0f);
        // The coroutine keeps going after a game over, so both this check and the one in
        // MoveCockRoch stop it from acting.
        if (!GameManager.Instance.b_IsGameOver)
        {
            LevelComplete();
        }
    }
    void MoveCockRoch(GameObject pObject)
    {
        if (!GameManager.Instance.b_IsGameOver)
        {
            // This maps i_CurrentBug to its running flag. The caller sets i_CurrentBug to the bug
            // it passes in.
            switch (GameManager.Instance.i_CurrentBug)
            {
                case 1:
                    GameManager.Instance.b_CR1Running = true;
                    break;
                case 2:
                    GameManager.Instance.b_CR2Running = true;
                    break;
                case 3:
                    GameManager.Instance.b_CR3Running = true;
                    break;
            }
            // Moves only y, to 5.8, at constant speed. If no hit stops the tween first, iTween
            // calls GameOver1 on this object with the bug as its argument.
            iTween.MoveTo(pObject, iTween.Hash
            ("y", 5.8f,
             "easetype", iTween.EaseType.linear,
              "Time", GameManager.Instance.f_TimerCr,
              "oncomplete", "GameOver1",
              "oncompleteparams", pObject,
              "oncompletetarget", gameObject));
        }
    }
    void MoveSlipper(GameObject pSmoke, GameObject pSplash)
    {
        // The splash is made fully opaque; RestartLevel sets it back to transparent.
        pSplash.GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,1.0f);

        pSmoke.particleEmitter.Emit();
        // The splash's parent sprite is tinted black. RestartLevel turns the bug sprites white
        // again.
        pSplash.transform.parent.GetComponent<tk2dSprite>().color = new Color(0.0f,0.0f,0.0f,1.0f);
        pSplash.GetComponent<tk2dSpriteAnimator>().Play();

    }
    void SlipperBtnUp(int pNum)
    {
        if (!GameManager.Instance.b_IsGameOver)
        {
            // No bug is running, for example before the first launch, after a hit, or after an
            // infected bug escapes. A tap then ends the game as too early.
            if (!GameManager.Instance.b_CR1Running && !GameManager.Instance.b_CR2Running && !GameManager.Instance.b_CR3Running)
            {
                GameOverTooEarly();
            }
            // This checks the flag again because GameOverTooEarly has just set it, which skips the
            // hit logic.
            if (!GameManager.Instance.b_IsGameOver)
            {
                // Only the most recently launched bug can be hit; any other number ends the game.
                if (pNum == GameManager.Instance.i_CurrentBug)
                {
                    if (!GameObject.Find("CR" + pNum).GetComponent<CockrochData>().isInfected)
                    {

                        // The running flag is cleared so a second tap before the next launch
                        // counts as too early.
                        switch (GameManager.Instance.i_CurrentBug)
                        {
                            case 1:
                                GameManager.Instance.b_CR1Running = false;
                                break;
                            case 2:
                                GameManager.Instance.b_CR2Running = false;
                                break;
                            case 3:
                                GameManager.Instance.b_CR3Running = false;
                                break;
                        }

                        GameObject.Find("HitSound").audio.Play();
                        // Stopping the tween means GameOver1 never fires for this bug.
                        iTween.Stop(GameObject.Find("CR" + pNum));
                        GameObject.Find("CR" + pNum).GetComponent<tk2dSpriteAnimator>().Stop();
                        MoveSlipper(GameObject.Find("ParSmoke" + pNum), GameObject.Find("Splash" + pNum));
                        GameManager.Instance.i_Score += 200;
                        ScoreText.GetComponent<tk2dTextMesh>().text = string.Empty + GameManager.Instance.i_Score;
                        // Hits in the lower part of the climb are worth more: from the start at
                        // -3.86 up to -0.58 adds 10, up to 2.34 adds 6.6, and up to 5.8 adds 3.3.
                        // The first matching band wins at a boundary, so y = -0.58 adds 10.
                        if ((GameObject.Find("CR" + pNum).transform.position.y >= -3.86f) && (GameObject.Find("CR" + pNum).transform.position.y <= -0.58f))
                        {
                            GameManager.Instance.f_LevelAverage = GameManager.Instance.f_LevelAverage + 10f;
                        }
                        else if ((GameObject.Find("CR" + pNum).transform.position.y >= -0.58f) && (GameObject.Find("CR" + pNum).transform.position.y <= 2.34f))
                        {
                            GameManager.Instance.f_LevelAverage = GameManager.Instance.f_LevelAverage + 6.6f;
                        }
                        else if ((GameObject.Find("CR" + pNum).transform.position.y >= 2.34f) && (GameObject.Find("CR" + pNum).transform.position.y <= 5.8f))
                        {
                            GameManager.Instance.f_LevelAverage = GameManager.Instance.f_LevelAverage + 3.3f;
                        }
                    }
                    else
                    {

                        // Hitting an infected bug ends the game, even though it is the current
                        // one.
                        GameOverTooWrong();
                    }

                }
                else
                {
                    GameOver();
                }
            }
        }
    }
    void LevelComplete()
    {



        // The average is the sum divided by 3, and infected bugs add nothing. Two top-band hits
        // give 20 / 3 ≈ 6.67, which shows Perfect. One top-band hit gives 10 / 3 ≈ 3.33, which
        // shows Good. One middle-band hit gives 6.6 / 3 = 2.2, which shows Ok. At 0, no banner
        // shows and RestartLevel is not scheduled.
        if (GetLevelAverage() > 6.6f)
        {

            iTween.ScaleTo(Perfect, iTween.Hash
              ("scale", new Vector3(1.0f, 1.0f, 1.0f),
               "time", 0.5f,
               "easetype", iTween.EaseType.easeOutElastic));
            iTween.ScaleTo(Perfect, iTween.Hash
          ("scale", new Vector3(0.0f, 0.0f, 0.0f),
          "time", 0.5f,
          "easetype", iTween.EaseType.easeInElastic,
          "delay", 0.5f,
          "oncomplete", "RestartLevel",
          "oncompletetarget", gameObject));
        }
        else if (GetLevelAverage() > 3.3f)
        {

            iTween.ScaleTo(Good, iTween.Hash
           ("scale", new Vector3(1.0f, 1.0f, 1.0f),
             "time", 0.5f,
             "easetype", iTween.EaseType.easeOutElastic));
            iTween.ScaleTo(Good, iTween.Hash
          ("scale", new Vector3(0.0f, 0.0f, 0.0f),
             "time", 0.5f,
             "easetype", iTween.EaseType.easeInElastic,
             "delay", 0.5f,
             "oncomplete", "RestartLevel",
             "oncompletetarget", gameObject));
        }
        else if (GetLevelAverage() > 0.0f)
        {

            iTween.ScaleTo(Ok, iTween.Hash
           ("scale", new Vector3(1.0f, 1.0f, 1.0f),
              "time", 0.5f,
              "easetype", iTween.EaseType.easeOutElastic));
            iTween.ScaleTo(Ok, iTween.Hash
          ("scale", new Vector3(0.0f, 0.0f, 0.0f),
              "time", 0.5f,
              "easetype", iTween.EaseType.easeInElastic,
              "delay", 0.5f,
              "oncomplete", "RestartLevel",
              "oncompletetarget", gameObject));
        }
        // The time drops by 0.10 per round, from 1.30 through 1.20 and so on to about 0.70, then
        // to about 0.60, where it stops. It is cut before RestartLevel, so the next round already
        // runs faster.
        if (GameManager.Instance.f_TimerCr > 0.65)
        {
            GameManager.Instance.f_TimerCr -= 0.10f;
        }
    }
    void RestartLevel()
    {
        // Rounds 1–9 restart here. After the tenth round the counter is 10, so the NextLevel panel
        // slides in instead.
        if (GameManager.Instance.i_LevelCounter <= 9)
        {

            // The bugs go back to their start points, at y -3.86, the bottom of the highest
            // scoring band.
            CR1.transform.position = new Vector2(-2.11f, -3.86f);
            CR2.transform.position = new Vector2(0.0f, -3.86f);
            CR3.transform.position = new Vector2(2.14f, -3.86f);
            GameObject.Find("CR1").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            GameObject.Find("CR2").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            GameObject.Find("CR3").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            GameObject.Find("Splash1").GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,0.0f);
            GameObject.Find("Splash2").GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,0.0f);
            GameObject.Find("Splash3").GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,0.0f);
            if (!GameManager.Instance.b_IsGameOver)
            {
                ShowReady();
            }
        }
        else if (!GameManager.Instance.b_IsGameOver)
        {
             iTween.MoveTo(GameObject.Find("NextLevel"), iTween.Hash
         ("x",0.0f,
           "easetype", iTween.EaseType.linear,
           "time", 1.0f));
        }
    }
    float GetLevelAverage()
    {
        // The sum is always divided by 3, however many bugs in the round were clean.
        return GameManager.Instance.f_LevelAverage / 3.0f;
    }
    /// <summary>
    /// iTween calls this when a bug's climb finishes without a hit.
    /// </summary>
    void GameOver1(GameObject pObject)
    {
        Debug.Log("GameOVer1" );
        //a bug that runs off is no longer running
        if (pObject == CR1)
        {
            GameManager.Instance.b_CR1Running = false;
        }
        if (pObject == CR2)
        {
            GameManager.Instance.b_CR2Running = false;
        }
        if (pObject == CR3)
        {
            GameManager.Instance.b_CR3Running = false;
        }
        // An infected bug that escapes is the right outcome; its flag is cleared above and play
        // carries on.
        if (!pObject.GetComponent<CockrochData>().isInfected)
        {
         
            // The game-over sound plays only if the background music was playing.
            if (GameObject.Find("BgSound").audio.isPlaying)
            {
                GameObject.Find("BgSound").audio.Stop();
                GameObject.Find("GameOverSound").audio.Play();
            }
            GameManager.Instance.b_IsGameOver = true;

            // The dialog slides in to x = 0 over 0.4 s.
            iTween.MoveTo(GameObject.Find("GameOverDialog"), iTween.Hash
        ("x",0.0f,
          "easetype", iTween.EaseType.linear,
          "time", 0.4f));
            // All three tweens are stopped, so no other bug's completion callback fires after the
            // game ends.
            iTween.Stop(CR1);
            iTween.Stop(CR2);
            iTween.Stop(CR3);
            GameObject.Find("Arrow1").GetComponent<tk2dSpriteAnimator>().StopAndResetFrame();
            GameObject.Find("Arrow2").GetComponent<tk2dSpriteAnimator>().StopAndResetFrame();
            GameObject.Find("Arrow3").GetComponent<tk2dSpriteAnimator>().StopAndResetFrame();
            CR1.GetComponent<tk2dSpriteAnimator>().Stop();
            CR2.GetComponent<tk2dSpriteAnimator>().Stop();
            CR3.GetComponent<tk2dSpriteAnimator>().Stop();
            // The best score is read back from PlayerPrefs after CheckHighScore runs, and shows 0
            // if the key was never saved. All three dialogs' score labels are filled, whichever
            // dialog slides in.
            GameManager.Instance.CheckHighScore();
            GameObject.Find("GDTScore").GetComponent<tk2dTextMesh>().text = string.Empty + GameManager.Instance.i_Score;
            GameObject.Find("GDTHighScore").GetComponent<tk2dTextMesh>().text = string.Empty + PlayerPrefs.GetInt("BEST SCORE PREF", 0);
            GameObject.Find("EDTScore").GetComponent<tk2dTextMesh>().text = string.Empty + GameManager.Instance.i_Score;
            GameObject.Find("EDTHighScore").GetComponent<tk2dTextMesh>().text = string.Empty + PlayerPrefs.GetInt("BEST SCORE PREF", 0);
            GameObject.Find("WDTScore").GetComponent<tk2dTextMesh>().text = string.Empty + GameManager.Instance.i_Score;
            GameObject.Find("WDTHighScore").GetComponent<tk2dTextMesh>().text = string.Empty + PlayerPrefs.GetInt("BEST SCORE PREF", 0);
           AdsController.ShowAdmobInterstitialConditionaly();
        }
    }
    /// <summary>
    /// This follows the same end-of-game sequence as GameOver1 for a tap on a bug that is not the
    /// current one, but it leaves the arrow animations as they are.
    /// </summary>
    void GameOver()
    {
     
        if (GameObject.Find("BgSound").audio.isPlaying)
        {
            GameObject.Find("BgSound").audio.Stop();
            GameObject.Find("GameOverSound").audio.Play();
        }
        GameManager.Instance.b_IsGameOver = true;

        iTween.MoveTo(GameObject.Find("GameOverDialog"), iTween.Hash
    ("x",0.0f,
      "easetype", iTween.EaseType.linear,
      "time", 0.4f));
        iTween.Stop(CR1);
        iTween.Stop(CR2);
        iTween.Stop(CR3);
        CR1.GetComponent<tk2dSpriteAnimator>().Stop();
        CR2.GetComponent<tk2dSpriteAnimator>().Stop();
        CR3.GetComponent<tk2dSpriteAnimator>().Stop();
        GameManager.Instance.CheckHighScore();
        GameObject.Find("GDTScore").GetComponent<tk2dTextMesh>().text = string.Empty + GameManager.Instance.i_Score;
        GameObject.Find("GDTHighScore").GetComponent<tk2dTextMesh>().text = string.Empty + PlayerPrefs.GetInt("BEST SCORE PREF", 0);
        GameObject.Find("EDTScore").GetComponent<tk2dTextMesh>().text =  string.Empty + GameManager.Instance.i_Score;
        GameObject.Find("EDTHighScore").GetComponent<tk2dTextMesh>().text = string.Empty + PlayerPrefs.GetInt("BEST SCORE PREF", 0);
        GameObject.Find("WDTScore").GetComponent<tk2dTextMesh>().text =string.Empty + GameManager.Instance.i_Score;
        GameObject.Find("WDTHighScore").GetComponent<tk2dTextMesh>().text =string.Empty + PlayerPrefs.GetInt("BEST SCORE PREF", 0);
       AdsController.ShowAdmobInterstitialConditionaly();
    }
    /// <summary>
    /// This is the same sequence used when nothing was running at the tap, but it slides in
    /// EarlyGameOverDialog.
    /// </summary>
    void GameOverTooEarly()
    {

        if (GameObject.Find("BgSound").audio.isPlaying)
        {
            GameObject.Find("BgSound").audio.Stop();
            GameObject.Find("GameOverSound").audio.Play();
        }
        GameManager.Instance.b_IsGameOver = true;

        iTween.MoveTo(GameObject.Find("EarlyGameOverDialog"), iTween.Hash
        ("x",0.0f,
         "easetype", iTween.EaseType.linear,
         "time", 0.4f));
        iTween.Stop(CR1);
        iTween.Stop(CR2);
        iTween.Stop(CR3);
        CR1.GetComponent<tk2dSpriteAnimator>().Stop();
        CR2.GetComponent<tk2dSpriteAnimator>().Stop();
        CR3.GetComponent<tk2dSpriteAnimator>().Stop();
        GameManager.Instance.CheckHighScore();
        GameObject.Find("GDTScore").GetComponent<tk2dTextMesh>().text = string.Empty + GameManager.Instance.i_Score;
        GameObject.Find("GDTHighScore").GetComponent<tk2dTextMesh>().text =  string.Empty + PlayerPrefs.GetInt("BEST SCORE PREF", 0);
        GameObject.Find("EDTScore").GetComponent<tk2dTextMesh>().text =  string.Empty + GameManager.Instance.i_Score;
        GameObject.Find("EDTHighScore").GetComponent<tk2dTextMesh>().text =  string.Empty + PlayerPrefs.GetInt("BEST SCORE PREF", 0);
        GameObject.Find("WDTScore").GetComponent<tk2dTextMesh>().text = string.Empty + GameManager.Instance.i_Score;
        GameObject.Find("WDTHighScore").GetComponent<tk2dTextMesh>().text = string.Empty + PlayerPrefs.GetInt("BEST SCORE PREF", 0);
        AdsController.ShowAdmobInterstitialConditionaly();
    }
    /// <summary>
    /// This is the same sequence used for a tap on an infected bug, but it slides in
    /// WrongGameOverDialog.
    /// </summary>
    void GameOverTooWrong()
    {

        if (GameObject.Find("BgSound").audio.isPlaying)
        {
            GameObject.Find("BgSound").audio.Stop();
            GameObject.Find("GameOverSound").audio.Play();
        }
        GameManager.Instance.b_IsGameOver = true;

        iTween.MoveTo(GameObject.Find("WrongGameOverDialog"), iTween.Hash
        ("x",0.0f,
         "easetype", iTween.EaseType.linear,
         "time", 0.4f));
        iTween.Stop(CR1);
        iTween.Stop(CR2);
        iTween.Stop(CR3);
        CR1.GetComponent<tk2dSpriteAnimator>().Stop();
        CR2.GetComponent<tk2dSpriteAnimator>().Stop();
        CR3.GetComponent<tk2dSpriteAnimator>().Stop();
        GameManager.Instance.CheckHighScore();
        GameObject.Find("GDTScore").GetComponent<tk2dTextMesh>().text = string.Empty + GameManager.Instance.i_Score;
        GameObject.Find("GDTHighScore").GetComponent<tk2dTextMesh>().text = string.Empty + PlayerPrefs.GetInt("BEST SCORE PREF", 0);
        GameObject.Find("EDTScore").GetComponent<tk2dTextMesh>().text = string.Empty + GameManager.Instance.i_Score;
        GameObject.Find("EDTHighScore").GetComponent<tk2dTextMesh>().text = string.Empty + PlayerPrefs.GetInt("BEST SCORE PREF", 0);
        GameObject.Find("WDTScore").GetComponent<tk2dTextMesh>().text = string.Empty + GameManager.Instance.i_Score;
        GameObject.Find("WDTHighScore").GetComponent<tk2dTextMesh>().text = string.Empty + PlayerPrefs.GetInt("BEST SCORE PREF", 0);
         AdsController.ShowAdmobInterstitialConditionaly();
    }

    void LoadNextLevel()
    {
        // Loads the scene after the current one in build order.
        Application.LoadLevel(Application.loadedLevel + 1);
    }
    // Update is called once per frame
    void Update()
    {

    }
}
