using System;
using System.IO;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test is a new run of the start (example/): level 0 loaded, commands passed in as a player would.
public class GameTests : IDisposable
{
    const string MARKET = "OpenURL market://details?id=com.samplestudio.zombie.attack";
    readonly StringWriter printed = new StringWriter();
    readonly TextWriter console = Console.Out;

    public GameTests()
    {
        Console.SetOut(printed);
        AdsHandler.Instance.AdmobAdsFlag = true;
        Program.Boot();
    }
    public void Dispose()
    {
        Console.SetOut(console);
    }

    static void Do(params string[] pCommands)
    {
        foreach (string command in pCommands)
        {
            Program.Execute(command);
        }
    }
    static GameObject Find(string pName)
    {
        return GameObject.Find(pName);
    }
    static string Text(string pName)
    {
        return Find(pName).GetComponent<tk2dTextMesh>().text;
    }
    static float X(string pName)
    {
        return Find(pName).transform.position.x;
    }
    static bool Infected(int pLane)
    {
        return Find("CR" + pLane).GetComponent<CockrochData>().isInfected;
    }
    //the menu's Play, then level n through what the next-level button sends
    static void ToLevel(int pLevel)
    {
        Do("wait 1.1", "click BtnPlay", "wait 1.1");
        for (int i = 1; i < pLevel; i++)
        {
            Find("GamePlay").SendMessage("LoadNextLevel");
            Do("wait 0.02");
        }
        Do(pLevel == 1 ? "click PlayBtnDialog" : "wait 0.02");
    }
    //waits until the k-th bug of the round has run up to y, and gives its lane
    static int Bug(int k, float y = -3f)
    {
        GameManager game = GameManager.Instance;
        for (int i = 0; i < 1000; i++)
        {
            int lane = game.Aoi_CockrochNo[k];
            if (game.i_CurrentBug == lane && Find("CR" + lane).transform.position.y >= y)
            {
                return lane;
            }
            Do("wait 0.02");
        }
        throw new Exception("no bug ran");
    }
    //smashes the healthy bugs of a round at y and lets the infected ones run off
    static void PlayRound(float y = -3f)
    {
        for (int k = 0; k < 3; k++)
        {
            int lane = Bug(k, y);
            if (!Infected(lane))
            {
                Do("tap " + lane);
            }
        }
    }
    //waits until the object has scaled in
    static bool Shows(string pName)
    {
        for (int i = 0; i < 300 && Find(pName).transform.localScale.x < 0.99f; i++)
        {
            Do("wait 0.02");
        }
        return Find(pName).transform.localScale.x >= 0.99f;
    }

    [Fact]
    public void MenuStartsMusicShowsBestScoreAndItsButtonsAct()
    {
        PlayerPrefs.SetInt("BEST SCORE PREF", 700);
        Do("wait 1.1");
        Assert.True(Find("BgSound").audio.isPlaying);
        Assert.Equal("700", Text("ScoreText"));
        Assert.Equal("PlayBtnUp", Find("BtnPlay").GetComponent<tk2dButton>().ActionUp);
        Assert.NotNull(Find("BtnPlay").GetComponent<ScaleBtnEffect>());
        Assert.NotNull(Find("BtnFun").GetComponent<ArrowEffect>());
        Assert.InRange(X("AnimObjRtoL"), -4.8f, 4.4f);
        Do("wait 3");
        Assert.InRange(X("AnimObjLtoR"), -4.8f, 4.4f);
        Do("click BtnRate", "click BtnFun");
        Assert.Contains(MARKET, printed.ToString());
        Assert.Contains("OpenURL market://search?q=pub:Sample Studio", printed.ToString());
        AudioSource click = Find("Click").audio;
        Do("click BtnPlay");
        Assert.True(click.isPlaying);
        Assert.Equal(1, Application.loadedLevel);
        Assert.False(BannerView.showing);
    }

    [Fact]
    public void ExitDialogLocksTheMenuUntilNoAndYesQuits()
    {
        Do("wait 1.1", "escape", "wait 0.4");
        Assert.Equal(0, X("ExitDialog"));
        Do("click BtnPlay", "click BtnRate", "click BtnFun");
        Assert.Equal(0, Application.loadedLevel);
        Assert.DoesNotContain("OpenURL", printed.ToString());
        Do("click BtnNo", "wait 0.4");
        Assert.Equal(10, X("ExitDialog"));
        Assert.False(GameManager.Instance.b_ExitDialogEnable);
        Do("escape", "wait 0.4", "click BtnRateUs", "wait 0.4");
        Assert.Contains(MARKET, printed.ToString());
        Assert.Equal(10, X("ExitDialog"));
        Do("escape", "wait 0.4", "click BtnYes");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void ButtonsOnHiddenDialogsCannotBeClicked()
    {
        Do("wait 1.1", "click BtnYes");
        Assert.False(Engine.quit);
        Assert.Contains("cannot do \"click BtnYes\"", printed.ToString());
        ToLevel(1);
        Do("tap " + Bug(0), "click BtnNext", "click BtnReplay", "click PlayBtnDialog", "wait 2.2");
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(100, GameManager.Instance.i_Score);
        Assert.Equal(1, GameManager.Instance.i_LevelCounter);
    }

    [Fact]
    public void Level1SmashesRunningBugsForSevenFasterRoundsThenOpensLevel2()
    {
        ToLevel(1);
        int lane = Bug(0);
        Do("tap " + lane);
        float hitAt = Find("CR" + lane).transform.position.y;
        Assert.True(Find("HitSound").audio.isPlaying);
        Assert.Equal(1, Find("Splash" + lane).GetComponent<tk2dSprite>().color.a);
        Assert.Equal(1, Find("ParSmoke" + lane).GetComponent<ParticleEmitter>().emitted);
        Assert.Equal("100", Text("ScoreText"));
        Do("wait 0.5");
        Assert.Equal(hitAt, Find("CR" + lane).transform.position.y);
        Do("tap " + Bug(1));
        Do("tap " + Bug(2));
        Assert.True(Shows("Perfect"));
        for (int round = 2; round <= 7; round++)
        {
            PlayRound();
        }
        Assert.Equal(0.5f, GameManager.Instance.f_TimerCr, 3);
        Do("wait 4.5");
        Assert.Equal(0, X("Level2Dialog"));
        Assert.Equal("2100", Text("ScoreText"));
        Do("click BtnNext");
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void RoundShowsGoodOrOkFromWhereTheBugsWereHit()
    {
        ToLevel(1);
        PlayRound(0);
        Assert.True(Shows("Good"));
        Assert.Equal(0, Find("Perfect").transform.localScale.x);
        PlayRound(3);
        Assert.True(Shows("Ok"));
    }

    [Fact]
    public void WrongLaneEndsTheGameWithScoresBestAndInterstitial()
    {
        int shown = InterstitialAd.shown;
        ToLevel(1);
        Do("tap " + Bug(0));
        Do("tap " + (Bug(1) % 3 + 1), "wait 0.4");
        Assert.Equal(0, X("GameOverDialog"));
        Assert.False(Find("BgSound").audio.isPlaying);
        Assert.True(Find("GameOverSound").audio.isPlaying);
        Assert.Equal(100, PlayerPrefs.GetInt("BEST SCORE PREF"));
        Assert.Equal("100", Text("GDTScore"));
        Assert.Equal("100", Text("EDTHighScore"));
        Assert.Equal(shown + 1, InterstitialAd.shown);
        Assert.False(Shows("Good"));
        AdsHandler.Instance.AdmobAdsFlag = false;
        Do("click BtnReplay", "wait 1.1", "click PlayBtnDialog", "tap 1");
        Assert.Equal(shown + 1, InterstitialAd.shown);
    }

    [Fact]
    public void TappingBeforeAnyBugOrLettingOneRunOffEndsTheGame()
    {
        ToLevel(1);
        Do("tap 2", "wait 0.4");
        Assert.Equal(0, X("EarlyGameOverDialog"));
        Assert.Equal(10, X("GameOverDialog"));
        Do("click BtnReplay", "wait 1.1", "click PlayBtnDialog");
        Bug(0);
        Do("wait 1.5");
        Assert.True(GameManager.Instance.b_IsGameOver);
        Assert.Equal(0, X("GameOverDialog"));
        //a tap while the last round's rating shows: the game is over and the next level stays shut
        Do("click BtnReplay", "wait 1.1", "click PlayBtnDialog");
        for (int round = 1; round <= 7; round++)
        {
            PlayRound();
        }
        Assert.True(Shows("Perfect"));
        Do("tap 1", "wait 1.5");
        Assert.Equal(0, X("EarlyGameOverDialog"));
        Assert.Equal(10, X("Level2Dialog"));
    }

    [Fact]
    public void GameOverButtonsReplayGoHomeAndRate()
    {
        ToLevel(1);
        Do("tap " + Bug(0), "tap 0", "wait 0.4", "click BtnRateUs");
        Assert.Contains(MARKET, printed.ToString());
        Do("click BtnReplay", "wait 0.02");
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(0, GameManager.Instance.i_Score);
        Do("tap 2", "wait 0.4", "click BtnHome", "wait 1.1");
        Assert.Equal(0, Application.loadedLevel);
        Assert.True(BannerView.showing);
        Assert.Equal("100", Text("ScoreText"));
    }

    [Fact]
    public void Level2LetsInfectedBugsRunOffAndEndsTheGameWhenOneIsSmashed()
    {
        ToLevel(2);
        int[] order = GameManager.Instance.Aoi_CockrochNo;
        Assert.Equal("infected 3", Find("CR" + order[0]).GetComponent<tk2dSprite>().spriteName);
        Assert.Equal("character 3", Find("CR" + order[1]).GetComponent<tk2dSprite>().spriteName);
        Bug(0);
        Assert.Equal("anim_icr" + order[0], Find("CR" + order[0]).GetComponent<tk2dSpriteAnimator>().clip);
        Do("tap " + Bug(1), "wait 0.5");
        Assert.False(GameManager.Instance.b_IsGameOver);
        Assert.Equal("100", Text("ScoreText"));
        Do("tap " + Bug(2), "wait 0.4");
        Assert.Equal(0, X("WrongGameOverDialog"));
        Assert.Equal("100", Text("WDTScore"));
    }

    [Fact]
    public void Level2HealthyBugThatRunsOffEndsTheGame()
    {
        ToLevel(2);
        Bug(1);
        Do("wait 1.5");
        Assert.Equal(0, X("GameOverDialog"));
    }

    [Fact]
    public void Level2TapsWithNoBugRunningAreTooEarlyAfterAnInfectedBugRanOff()
    {
        ToLevel(2);
        //the first bug, infected, has run off: a second tap on the smashed one is too early
        int lane = Bug(1);
        Do("tap " + lane, "tap " + lane, "wait 0.4");
        Assert.Equal(100, GameManager.Instance.i_Score);
        Assert.Equal(0, X("EarlyGameOverDialog"));
        Assert.False(Shows("Good"));
    }

    [Fact]
    public void Level3CountsSmashesRightAtTheStartAndATapBeforeTheNextRoundIsTooEarly()
    {
        ToLevel(3);
        //smashes as the bugs start still end the round; the next one begins with no bug running
        PlayRound(-3.86f);
        Assert.True(Shows("Ready"));
        Do("tap 1", "wait 0.4");
        Assert.Equal(0, X("EarlyGameOverDialog"));
        //the round that the game over cut short never ends: the pace stays
        Do("wait 10.5");
        Assert.Equal(1.2f, GameManager.Instance.f_TimerCr, 3);
    }

    [Fact]
    public void Level3AnimatesArrowsScores200AndOpensNextLevelAfterTenRounds()
    {
        ToLevel(3);
        PlayRound();
        Assert.True(Find("Arrow1").GetComponent<tk2dSpriteAnimator>().Playing);
        int healthy = Enumerable.Range(1, 3).Count(lane => !Infected(lane));
        Assert.Equal(200 * healthy, GameManager.Instance.i_Score);
        for (int round = 2; round <= 10; round++)
        {
            PlayRound();
        }
        Do("wait 4.5");
        Assert.False(GameManager.Instance.b_IsGameOver);
        Assert.Equal(0, X("NextLevel"));
    }

    [Theory]
    [InlineData(4, 0.5f, 4.5f, 300)]
    [InlineData(5, 0f, -2f, 400)]
    [InlineData(6, -2f, 1.5f, 500)]
    public void SmashCountsOnlyInTheLevelsZoneAndTheBestIsSaved(int pLevel, float pInside, float pOutside, int pPoints)
    {
        ToLevel(pLevel);
        PlayRound(pInside);
        Assert.Equal(3 * pPoints, GameManager.Instance.i_Score);
        Do("tap " + Bug(0, pOutside), "wait 0.4");
        Assert.Equal(0, X("WrongGameOverDialog"));
        Assert.Equal(3 * pPoints, PlayerPrefs.GetInt("BEST SCORE PREF"));
        Assert.Equal("" + 3 * pPoints, Text("WDTHighScore"));
        Assert.False(Shows("Perfect"));
    }

    [Fact]
    public void AdsInitializeOnceARunAndShowTheirInterstitials()
    {
        AdsHandler.Instance.interstitial = null;
        int created = BannerView.created;
        Do("wait 1.1", "click BtnPlay", "tap 2", "wait 0.4", "click BtnHome", "wait 1.1");
        Assert.Equal(created + 1, BannerView.created);
        Assert.True(BannerView.showing);
        AdsHandler.Instance.ShowChartboost();
        AdsHandler.Instance.ShowLeadboltInterstitial();
        Assert.Contains("[Chartboost] interstitial shown", printed.ToString());
        Assert.Contains("[Leadbolt] ad shown", printed.ToString());
    }

    [Fact]
    public void EffectsLoopAndOneMusicObjectIsKept()
    {
        GameObject music = Find("BgSound");
        Do("wait 1.6");
        Assert.True(Find("BtnPlay").transform.localScale.x > 1.05f);
        Assert.True(Find("BtnFun").transform.localScale.x < 1);
        Do("click BtnPlay", "wait 0.2");
        Assert.True(Find("BtnNext").transform.eulerAngles.z < 0);
        Do("wait 0.3");
        Assert.True(Find("Arrow1").transform.position.y < 4.35f);
        Assert.True(Find("BtnNext").transform.eulerAngles.z > 0);
        Do("wait 0.5");
        Assert.True(Find("Arrow1").transform.position.y > 4.45f);
        Do("tap 2", "wait 0.4", "click BtnHome", "wait 0.1");
        Assert.Same(music, Find("BgSound"));
        Assert.Single(Engine.objects, o => o.name == "BgSound");
    }

    [Fact]
    public void PlayerPrefsXKeepsBoolsWithADefault()
    {
        Assert.True(PlayerPrefsX.GetBool("SOUND", true));
        PlayerPrefsX.SetBool("SOUND", false);
        Assert.False(PlayerPrefsX.GetBool("SOUND", true));
    }

    [Fact]
    public void ShuffleKeepsTheBugsAndCheckHighScoreOnlyRaises()
    {
        int[] order = { 1, 2, 3 };
        bool changed = false;
        for (int i = 0; i < 20; i++)
        {
            GameManager.Instance.Shuffle(order);
            Assert.Equal(new[] { 1, 2, 3 }, order.OrderBy(n => n));
            changed |= order[0] != 1 || order[1] != 2;
        }
        Assert.True(changed);
        GameManager.Instance.i_Score = 500;
        GameManager.Instance.CheckHighScore();
        GameManager.Instance.i_Score = 200;
        GameManager.Instance.CheckHighScore();
        Assert.Equal(500, PlayerPrefs.GetInt("BEST SCORE PREF"));
    }
}
