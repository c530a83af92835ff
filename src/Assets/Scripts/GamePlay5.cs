/*
 * Runs a round-based game in which three CR objects are launched upward one at a time in a
 * shuffled order, and SlipperBtnUp(n) scores only when n is the most recently launched bug and
 * that bug is inside a vertical window. Control passes through callbacks: Start, then ShowReady,
 * then an iTween oncomplete to CallCockrochStart, then the StartCockroch coroutine, which calls
 * MoveCockRoch for each bug. A bug that finishes its climb fires GameOver, while a round that
 * survives runs LevelComplete, then RestartLevel, then ShowReady again. Shared state lives on
 * GameManager.Instance: the launch order, i_CurrentBug, one running flag per bug, the speed timer
 * and b_IsGameOver, which most steps check before acting.
 */
using UnityEngine;
using System.Collections;

public class GamePlay5 : MonoBehaviour 
{
	/// <summary>
	/// The three bugs moved by MoveCockRoch and stopped by the game-over methods. SlipperBtnUp and
	/// RestartLevel also look them up by the names "CR1" to "CR3", so the scene names must match
	/// these slots.
	/// </summary>
	public GameObject CR1;
	public GameObject CR2;
	public GameObject CR3;
	
	public GameObject ScoreText;
	
	public GameObject Ready;
	public GameObject Go;
	public GameObject Perfect;
	public GameObject Ok;
	public GameObject Good;
	
	void Start()
	{
		// Launch order read by StartCockroch at indices 0 to 2. Each value must be 1, 2 or 3,
		// because any other value matches no switch case and launches nothing in that slot.
		GameManager.Instance.Aoi_CockrochNo =new int[] {1,2,3};
		
		// Splashes start fully transparent and stay hidden until MoveSlipper sets their alpha to
		// 1.
		GameObject.Find("Splash1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("Splash2").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("Splash3").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("ParSmoke1").renderer.sortingOrder = 4;
		GameObject.Find("ParSmoke2").renderer.sortingOrder = 4;
		GameObject.Find("ParSmoke3").renderer.sortingOrder = 4;
		
		GameManager.Instance.i_CurrentBug = 0;
		GameManager.Instance.i_LevelCounter = 0;
		
		GameManager.Instance.b_IsGameOver = false;
		
		GameManager.Instance.b_CR1Running = false;
		GameManager.Instance.b_CR2Running = false;
		GameManager.Instance.b_CR3Running = false;
		
		ScoreText.GetComponent<tk2dTextMesh>().text = "" + 0;
		
		// Starting value passed to each bug's tween under the "Time" key. LevelComplete lowers it
		// by 0.1 after each round.
		GameManager.Instance.f_TimerCr = 1f;
		
		ShowReady();
	}
	
	private void ShowReady()
	{
		// Reshuffled every round, so the launch order changes from level to level. The level
		// average is cleared because it collects up to three hit values per round.
		GameManager.Instance.Shuffle(GameManager.Instance.Aoi_CockrochNo);
		
		GameManager.Instance.f_LevelAverage = 0;
		Debug.Log("VALUE OF TIMER IS "+GameManager.Instance.f_TimerCr);
		
		iTween.ScaleTo(Ready,iTween.Hash("scale",new Vector3(1.0f,1.0f,1.0f),"time",0.5f,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Ready,iTween.Hash("scale",new Vector3(0f,0f,0f),"time",0.5f,"easetype",iTween.EaseType.easeInElastic,"delay",0.5f));
		
		iTween.ScaleTo(Go,iTween.Hash("scale",new Vector3(1.0f,1.0f,1.0f),"time",0.5f,"easetype",iTween.EaseType.easeOutElastic,"delay",1.2f));
		// Only this last tween carries the oncomplete callback, so the bugs start moving only
		// after the Go popup has shrunk away.
		iTween.ScaleTo(Go,iTween.Hash("scale",new Vector3(0f,0f,0f),"time",0.5f,"easetype",iTween.EaseType.easeInElastic,"delay",1.6f,"oncomplete","CallCockrochStart","oncompletetarget",gameObject));
	}
	
	private void CallCockrochStart()
	{
		CR1.GetComponent<tk2dSpriteAnimator>().Play();
		CR2.GetComponent<tk2dSpriteAnimator>().Play();
		CR3.GetComponent<tk2dSpriteAnimator>().Play();
		// Animators are started before the coroutine, so the bugs are already animating during its
		// 3 second wait.
		StartCoroutine(StartCockroch());
	}
	
	private IEnumerator StartCockroch()
	{
		GameManager.Instance.i_LevelCounter++;
		yield return new WaitForSeconds(3.0f);
		// Timeline from the coroutine's start: bugs launch at 3 s, 5 s and 6 s, and the level
		// check runs at 8 s. i_CurrentBug is set before each move, because MoveCockRoch picks the
		// running flag from it rather than from its argument.
		switch(GameManager.Instance.Aoi_CockrochNo[0])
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
		switch(GameManager.Instance.Aoi_CockrochNo[1])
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
		yield return new WaitForSeconds(1.0f);
		switch(GameManager.Instance.Aoi_CockrochNo[2])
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
		// The coroutine keeps running after a game over, but MoveCockRoch ignores launches then,
		// and this check keeps LevelComplete from firing.
		if(!GameManager.Instance.b_IsGameOver)
		{
			LevelComplete();
		}
	}
	
	private void MoveCockRoch(GameObject pObject)
	{
		if(!GameManager.Instance.b_IsGameOver)
		{
			// Marks the bug as running, so SlipperBtnUp can tell a press during a live bug from a
			// press when no bug is running.
			switch(GameManager.Instance.i_CurrentBug)
			{
			case 1:
				GameManager.Instance.b_CR1Running = true;
				Debug.Log("Bug 1 True");
				break;
			case 2:
				GameManager.Instance.b_CR2Running = true;
				Debug.Log("Bug 2 True");
				break;
			case 3:
				GameManager.Instance.b_CR3Running = true;
				Debug.Log("Bug 3 True");
				break;
			}
		
			// Sends the bug up to y 5.8. If a hit does not stop this tween first, its oncomplete
			// calls GameOver on this object.
			iTween.MoveTo(pObject, iTween.Hash("y",5.8f,"easetype",iTween.EaseType.linear,"Time",GameManager.Instance.f_TimerCr,"oncomplete","GameOver","oncompletetarget",gameObject));
		}
	}
	
	
	private void MoveSlipper(GameObject pSmoke,GameObject pSplash)
	{
		// Shows the hit feedback: the splash becomes opaque, the smoke emits one burst, the
		// splash's parent sprite is tinted opaque black, and the splash animation plays.
		pSplash.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		
		pSmoke.particleEmitter.Emit();
		pSplash.transform.parent.GetComponent<tk2dSprite>().color = new Color(0,0,0,1);
		pSplash.GetComponent<tk2dSpriteAnimator>().Play();
	}
	
	
	/// <summary>
	/// Handles a press for bug number pNum. The game ends in one of three ways: a press with no bug
	/// running ends it as too early, a press for any bug other than i_CurrentBug ends it through
	/// GameOver, and a press outside the y window ends it as wrong.
	/// </summary>
	private void SlipperBtnUp(int pNum)
	{
		if(!GameManager.Instance.b_IsGameOver)
		{
			// After a hit clears its flag, and before the next launch, all three flags are false.
			// Any press in that gap therefore ends the game here.
			if(!GameManager.Instance.b_CR1Running && !GameManager.Instance.b_CR2Running && !GameManager.Instance.b_CR3Running)
			{
				Debug.Log("no Bug True");
				GameOverTooEarly();
			}
			// Checked again because GameOverTooEarly may have just set b_IsGameOver.
			if(!GameManager.Instance.b_IsGameOver)
			{
				if(pNum == GameManager.Instance.i_CurrentBug)
				{
					// Hit window is y from -2.32 to 1.27, bounds included.
					if(GameObject.Find("CR"+pNum).transform.position.y >= -2.32f)
					{
						if(GameObject.Find("CR"+pNum).transform.position.y <= 1.27f)
						{
							switch(GameManager.Instance.i_CurrentBug)
							{
							case 1:
								GameManager.Instance.b_CR1Running = false;
								Debug.Log("Bug 1 False");
								break;
							case 2:
								GameManager.Instance.b_CR2Running = false;
								Debug.Log("Bug 2 False");
								break;
							case 3:
								GameManager.Instance.b_CR3Running = false;
								Debug.Log("Bug 3 False");
								break;
							}
							GameObject.Find("HitSound").audio.Play();
							// Stopping the tween cancels its GameOver oncomplete, so a hit bug
							// does not end the game when time runs out.
							iTween.Stop(GameObject.Find("CR"+pNum));
							GameObject.Find("CR"+pNum).GetComponent<tk2dSpriteAnimator>().Stop();
							MoveSlipper(GameObject.Find("ParSmoke"+pNum),GameObject.Find("Splash"+pNum));
							
							GameManager.Instance.i_Score+= 500;
							ScoreText.GetComponent<tk2dTextMesh>().text = ""+GameManager.Instance.i_Score;
							
							// Adds a value by height. At y = -1.0 the first branch adds 10. At y =
							// -0.58 the first branch also wins, because it is tested first. At y =
							// 0.5 the second branch adds 6.6.
							if(GameObject.Find("CR"+pNum).transform.position.y >= -3.16f && GameObject.Find("CR"+pNum).transform.position.y <= -0.58f)
							{
								GameManager.Instance.f_LevelAverage += 10f;
							}
							else if(GameObject.Find("CR"+pNum).transform.position.y >= -0.58f && GameObject.Find("CR"+pNum).transform.position.y <= 2.34f)
							{
								GameManager.Instance.f_LevelAverage += 6.6f;
							}
							else if(GameObject.Find("CR"+pNum).transform.position.y >= 2.34f && GameObject.Find("CR"+pNum).transform.position.y <= 5.8f)
							{
								GameManager.Instance.f_LevelAverage += 3.3f;
							}
						}
						else
						{
							// The bug has climbed past 1.27, so the press counts as too late.
							GameOverWrong();
						}
					}
					else
					{
						// The bug is still below -2.32, so the press counts as too soon.
						GameOverWrong();
					}
				}
				else
				{
					Debug.Log("Wrong Selection Game Over");
					GameOver();
				}
			}
		}
	}
	
	private void LevelComplete()
	{
			// Runs only when a round survives. The Perfect popup's shrink calls RestartLevel when
			// it finishes.
			iTween.ScaleTo(Perfect,iTween.Hash("scale",new Vector3(1f,1f,1f),"time",0.5f,"easetype",iTween.EaseType.easeOutElastic));
			iTween.ScaleTo(Perfect,iTween.Hash("scale",new Vector3(0f,0f,0f),"time",0.5f,"easetype",iTween.EaseType.easeInElastic,"delay",0.5f,"oncomplete","RestartLevel","oncompletetarget",gameObject));
			// Lowers the timer by 0.1 per round while it is above 0.6, for example 1.0, then 0.9,
			// 0.8 and 0.7. Float rounding decides whether one more step happens near 0.6.
			if(GameManager.Instance.f_TimerCr > 0.6)
			{
				GameManager.Instance.f_TimerCr -= 0.1f;
			}
	}
	
	private void RestartLevel()
	{
		// Puts every bug back on its launch line at y -3.16, which is also the bottom of the
		// 10-point zone in SlipperBtnUp.
		CR1.transform.position = new Vector2(-2.11f,-3.16f);
		CR2.transform.position = new Vector2(0.0f,-3.16f);
		CR3.transform.position = new Vector2(2.14f,-3.16f);
		
		GameObject.Find("Splash1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("Splash2").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("Splash3").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		
		GameObject.Find("CR1").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("CR2").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("CR3").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		
		// Another round starts only if nothing ended the game during the Perfect popup.
		if(!GameManager.Instance.b_IsGameOver)
		{
			ShowReady();
		}
	}
	
	private float GetLevelAverage()
	{
		// Divides by 3 because each round has three bugs. For example, hits worth 10, 6.6 and 10
		// give 26.6 / 3 ≈ 8.87.
		return GameManager.Instance.f_LevelAverage/3;
	}
	
	/// <summary>
	/// Reached both when a bug completes its climb and when the wrong button is pressed. It slides
	/// GameOverDialog to x 0 over 0.4 s.
	/// </summary>
	void GameOver()
	{
		// The game-over sound plays only when background music was playing, so a stopped
		// background track means no game-over sound.
		if(GameObject.Find("BgSound").audio.isPlaying)
		{
			GameObject.Find("BgSound").audio.Stop();
			GameObject.Find("GameOverSound").audio.Play();
		}
		Debug.Log("Late GameOver");
		GameManager.Instance.b_IsGameOver = true;
		iTween.MoveTo(GameObject.Find("GameOverDialog"),iTween.Hash("x",0.0f,"easetype",iTween.EaseType.linear,"time",0.4f));
		
		// Stops all three tweens, so the other bugs' oncomplete callbacks cannot call GameOver
		// again.
		iTween.Stop(CR1);
		iTween.Stop(CR2);
		iTween.Stop(CR3);
		CR1.GetComponent<tk2dSpriteAnimator>().Stop();
		CR2.GetComponent<tk2dSpriteAnimator>().Stop();
		CR3.GetComponent<tk2dSpriteAnimator>().Stop();
		// High scores are read from PlayerPrefs after CheckHighScore runs, so any best score it
		// stores shows up on the dialogs.
		GameManager.Instance.CheckHighScore();
		
		// All three dialogs' score fields are filled no matter which dialog slides in.
		GameObject.Find("GDTScore").GetComponent<tk2dTextMesh>().text = ""+GameManager.Instance.i_Score;
		GameObject.Find("GDTHighScore").GetComponent<tk2dTextMesh>().text = ""+PlayerPrefs.GetInt("BEST SCORE PREF",0);
		
		GameObject.Find("EDTScore").GetComponent<tk2dTextMesh>().text = ""+GameManager.Instance.i_Score;
		GameObject.Find("EDTHighScore").GetComponent<tk2dTextMesh>().text = ""+PlayerPrefs.GetInt("BEST SCORE PREF",0);
		
		GameObject.Find("WDTScore").GetComponent<tk2dTextMesh>().text = ""+GameManager.Instance.i_Score;
		GameObject.Find("WDTHighScore").GetComponent<tk2dTextMesh>().text = ""+PlayerPrefs.GetInt("BEST SCORE PREF",0);
		
		AdsController.ShowAdmobInterstitialConditionaly();
	}
	
	/// <summary>
	/// Same steps as GameOver, except that EarlyGameOverDialog slides in. It is used when a press
	/// comes while no bug is running.
	/// </summary>
	void GameOverTooEarly()
	{
		if(GameObject.Find("BgSound").audio.isPlaying)
		{
			GameObject.Find("BgSound").audio.Stop();
			GameObject.Find("GameOverSound").audio.Play();
		}
		GameManager.Instance.b_IsGameOver = true;
		iTween.MoveTo(GameObject.Find("EarlyGameOverDialog"),iTween.Hash("x",0.0f,"easetype",iTween.EaseType.linear,"time",0.4f));
		
		iTween.Stop(CR1);
		iTween.Stop(CR2);
		iTween.Stop(CR3);
		CR1.GetComponent<tk2dSpriteAnimator>().Stop();
		CR2.GetComponent<tk2dSpriteAnimator>().Stop();
		CR3.GetComponent<tk2dSpriteAnimator>().Stop();
		GameManager.Instance.CheckHighScore();
		
		GameObject.Find("GDTScore").GetComponent<tk2dTextMesh>().text = ""+GameManager.Instance.i_Score;
		GameObject.Find("GDTHighScore").GetComponent<tk2dTextMesh>().text = ""+PlayerPrefs.GetInt("BEST SCORE PREF",0);
		
		GameObject.Find("EDTScore").GetComponent<tk2dTextMesh>().text = ""+GameManager.Instance.i_Score;
		GameObject.Find("EDTHighScore").GetComponent<tk2dTextMesh>().text = ""+PlayerPrefs.GetInt("BEST SCORE PREF",0);
		
		GameObject.Find("WDTScore").GetComponent<tk2dTextMesh>().text = ""+GameManager.Instance.i_Score;
		GameObject.Find("WDTHighScore").GetComponent<tk2dTextMesh>().text = ""+PlayerPrefs.GetInt("BEST SCORE PREF",0);
		
		AdsController.ShowAdmobInterstitialConditionaly();
	}
	
	/// <summary>
	/// Same steps as GameOver, except that WrongGameOverDialog slides in. It is used when the right
	/// bug is hit outside its y window.
	/// </summary>
	void GameOverWrong()
	{
		if(GameObject.Find("BgSound").audio.isPlaying)
		{
			GameObject.Find("BgSound").audio.Stop();
			GameObject.Find("GameOverSound").audio.Play();
		}
		GameManager.Instance.b_IsGameOver = true;
		iTween.MoveTo(GameObject.Find("WrongGameOverDialog"),iTween.Hash("x",0.0f,"easetype",iTween.EaseType.linear,"time",0.4f));
		
		iTween.Stop(CR1);
		iTween.Stop(CR2);
		iTween.Stop(CR3);
		CR1.GetComponent<tk2dSpriteAnimator>().Stop();
		CR2.GetComponent<tk2dSpriteAnimator>().Stop();
		CR3.GetComponent<tk2dSpriteAnimator>().Stop();
		GameManager.Instance.CheckHighScore();
		
		GameObject.Find("GDTScore").GetComponent<tk2dTextMesh>().text = ""+GameManager.Instance.i_Score;
		GameObject.Find("GDTHighScore").GetComponent<tk2dTextMesh>().text = ""+PlayerPrefs.GetInt("BEST SCORE PREF",0);
		
		GameObject.Find("EDTScore").GetComponent<tk2dTextMesh>().text = ""+GameManager.Instance.i_Score;
		GameObject.Find("EDTHighScore").GetComponent<tk2dTextMesh>().text = ""+PlayerPrefs.GetInt("BEST SCORE PREF",0);
		
		GameObject.Find("WDTScore").GetComponent<tk2dTextMesh>().text = ""+GameManager.Instance.i_Score;
		GameObject.Find("WDTHighScore").GetComponent<tk2dTextMesh>().text = ""+PlayerPrefs.GetInt("BEST SCORE PREF",0);
		
		AdsController.ShowAdmobInterstitialConditionaly();
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
