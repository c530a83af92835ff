using UnityEngine;

public class GameManager
{
    private static GameManager instance;

    private GameManager() { }

    public static GameManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameManager();
            }
            return instance;
        }
    }

    public int[] Aoi_CockrochNo;
    public int i_CurrentBug;
    public int i_LevelCounter;
    public int i_Score;
    public bool b_IsGameOver;
    public bool b_CR1Running;
    public bool b_CR2Running;
    public bool b_CR3Running;
    public bool b_ExitDialogEnable;
    public float f_TimerCr;
    public float f_LevelAverage;

    /// <summary>
    /// SHUFFLES THE ARRAY IN PLACE: THE ORDER IN WHICH THE BUGS RUN
    /// </summary>
    public void Shuffle(int[] pArray)
    {
        for (int i = pArray.Length - 1; i > 0; i--)
        {
            int j = Random.Range(0, i + 1);
            int temp = pArray[i];
            pArray[i] = pArray[j];
            pArray[j] = temp;
        }
    }//method end
    /// <summary>
    /// STORES THE SCORE AS BEST SCORE WHEN IT BEATS IT
    /// </summary>
    public void CheckHighScore()
    {
        if (i_Score > PlayerPrefs.GetInt("BEST SCORE PREF", 0))
        {
            PlayerPrefs.SetInt("BEST SCORE PREF", i_Score);
        }
    }//method end
}
