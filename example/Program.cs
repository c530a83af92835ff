// The start: it does the engine's part. It builds the build's levels as Unity would load their scenes
// (names and components only, no art), starts at level 0 and passes the player's input in, a command a line:
// wait SECONDS, click NAME, tap N, escape, show.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Stands in for the engine: it builds each level the way Unity would load its scene (names and
/// components only), then reads commands from standard input and carries them out until Engine.quit
/// is set or input ends. Main calls Boot once and then Execute for each line. Execute finds objects
/// only through Engine.objects, and Visible filters them by what a player could see. Each level
/// builder runs Camera first, so tk2dCamera.Instance exists before Button reads it. Level&lt;T&gt;
/// fills the script's public GameObject fields last, after every object it looks up has been made.
/// </summary>
public static class Program
{
    /// <summary>
    /// The x of each bug lane, indexed i - 1 for CR i: CR1 is at -2.11, CR2 at 0 and CR3 at 2.14.
    /// </summary>
    static readonly float[] f_Lanes = { -2.11f, 0, 2.14f };

    public static void Main()
    {
        Boot();
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            Execute(line);
        }
    }//method end

    //the build's level list; level 0 is loaded
    public static void Boot()
    {
        // The array position is the level index: 1 builds GamePlay, 2 builds GamePlay2 and 3
        // builds GamePlay1, then GamePlay3 to GamePlay5.
        Engine.Boot(new Action[] { Menu, Level<GamePlay>, Level<GamePlay2>, Level<GamePlay1>, Level<GamePlay3>, Level<GamePlay4>, Level<GamePlay5> });
    }//method end

    public static void Execute(string pLine)
    {
        // Splitting into at most two parts keeps names with spaces whole, so "click Main Camera"
        // gives "click" and "Main Camera". A blank line gives an empty first word, which does
        // nothing.
        string[] words = pLine.Trim().Split(' ', 2);
        string argument = words.Length > 1 ? words[1].Trim() : string.Empty;
        // The invariant culture makes "0.5" parse the same in every locale. A number that does not
        // parse falls through to the error message.
        if (words[0] == "wait" && float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
        {
            Engine.Run(seconds);
        }
        else if (words[0] == "click" && Visible(argument) != null)
        {
            // This sends the message a click would send. tk2dButton answers it by sending its
            // ActionUp to its target, and the frame that follows lets the result run.
            Visible(argument).SendMessage("OnMouseUp");
            Engine.Frame();
        }
        else if (words[0] == "tap" && int.TryParse(argument, out int slipper) && GameObject.Find("GamePlay") != null)
        {
            // The tapped lane number is passed as the message argument. In the menu there is no
            // GamePlay object, so the command prints the error message instead.
            GameObject.Find("GamePlay").SendMessage("SlipperBtnUp", slipper);
            Engine.Frame();
        }
        else if (words[0] == "escape")
        {
            // Escape counts as held only during this one frame.
            Input.held.Add(KeyCode.Escape);
            Engine.Frame();
            Input.held.Remove(KeyCode.Escape);
        }
        else if (words[0] == "show")
        {
            Engine.objects.ForEach(o => Console.WriteLine(Describe(o)));
        }
        else if (words[0] != string.Empty)
        {
            Console.WriteLine("cannot do \"" + pLine + "\": wait SECONDS, click NAME, tap N, escape or show");
        }
    }//method end

    //the object of that name that a player can see
    static GameObject Visible(string pName)
    {
        // Names repeat: each of the three game-over dialogs has its own BtnReplay. The first one
        // in Engine.objects order whose dialogs are all on screen is the one that gets clicked.
        return Engine.objects.FirstOrDefault(o => o.name == pName && OnScreen(o.transform));
    }//method end

    //neither the object nor a parent is off screen (where the dialogs wait, at x 10) or scaled to 0
    static bool OnScreen(Transform pTransform)
    {
        // This climbs the parents until it reaches null, which counts as on screen. A button under
        // a dialog at x 10 is hidden, and so is an object scaled to 0 in x or y, because the
        // product of the two is then 0.
        return pTransform == null || (Math.Abs(pTransform.position.x) < 10 && pTransform.localScale.x * pTransform.localScale.y != 0 && OnScreen(pTransform.parent));
    }//method end

    static string Describe(GameObject pObject)
    {
        string line = pObject.name + " position " + pObject.transform.position + " scale " + pObject.transform.localScale;
        Vector3 rotation = pObject.transform.eulerAngles;
        if (rotation.x != 0 || rotation.y != 0 || rotation.z != 0)
        {
            line += " rotation " + rotation;
        }
        tk2dTextMesh text = pObject.GetComponent<tk2dTextMesh>();
        tk2dSprite sprite = pObject.GetComponent<tk2dSprite>();
        tk2dSpriteAnimator animator = pObject.GetComponent<tk2dSpriteAnimator>();
        if (text != null)
        {
            line += " text \"" + text.text + "\"";
        }
        if (sprite != null)
        {
            // spriteName is null until SetSprite is called, and then only alpha is printed.
            line += (sprite.spriteName == null ? string.Empty : " sprite \"" + sprite.spriteName + "\"") + " alpha " + sprite.color.a.ToString(CultureInfo.InvariantCulture);
        }
        if (animator != null)
        {
            // A null clip means the animator was never given one by name, so it is printed as
            // "default".
            line += " clip " + (animator.clip ?? "default") + (animator.Playing ? " playing" : " stopped");
        }
        if (pObject.audio != null)
        {
            line += pObject.audio.isPlaying ? " sound playing" : " sound stopped";
        }
        return line;
    }//method end

    static GameObject Make(string pName, float pX = 0, float pY = 0, float pScale = 1)
    {
        GameObject gameObject = new GameObject(pName);
        gameObject.transform.position = new Vector3(pX, pY, 0);
        // Scale is uniform. A scale of 0 keeps the object out of Visible.
        gameObject.transform.localScale = new Vector3(pScale, pScale, pScale);
        return gameObject;
    }//method end

    //a button on a dialog that the scene wires to its target
    static GameObject Button(string pName, GameObject pTarget, string pAction, GameObject pDialog)
    {
        // The button is parented to its dialog, so it is hidden while the dialog sits at x 10. It
        // reads tk2dCamera.Instance, which Camera() must have set first.
        tk2dButton button = Make(pName).AddComponent<tk2dButton>();
        button.transform.parent = pDialog.transform;
        button.viewCamera = tk2dCamera.Instance.camera;
        button.targetObject = pTarget;
        button.ActionUp = pAction;
        return button.gameObject;
    }//method end

    static void Camera()
    {
        GameObject camera = Make("Main Camera");
        camera.AddComponent<Camera>();
        camera.AddComponent<tk2dCamera>();
    }//method end

    static void Menu()
    {
        Camera();
        GameObject bgSound = Make("BgSound");
        bgSound.AddComponent<AudioSource>();
        bgSound.AddComponent<BgSoundController>();
        Make("Click").AddComponent<AudioSource>();
        Make("ScoreText").AddComponent<tk2dTextMesh>();
        // The menu buttons start at scale 0 and cannot be clicked until something scales them up.
        Make("BtnPlay", 0, 0, 0);
        Make("BtnFun", 0, -1.5f, 0);
        Make("BtnRate", 0, -3, 0);
        Make("AnimObjRtoL", -4.9f, -2.5f);
        Make("AnimObjLtoR", 4.49f, -3.25f);
        GameObject exitDialog = Make("ExitDialog", 10);
        exitDialog.AddComponent<ExitDialog>();
        // The exit dialog's buttons send their actions to the dialog itself.
        Button("BtnYes", exitDialog, "BtnYes", exitDialog);
        Button("BtnNo", exitDialog, "BtnNo", exitDialog);
        Button("BtnRateUs", exitDialog, "RateUs", exitDialog);
        Make("AdsController").AddComponent<AdsController>();
        Make("MenuObj").AddComponent<MainMenu>();
    }//method end

    static void Level<T>() where T : MonoBehaviour, new()
    {
        Camera();
        // GamePlay1 puts the bugs lower, at y -3.86 instead of -3.16.
        float y = typeof(T) == typeof(GamePlay1) ? -3.86f : -3.16f;
        for (int i = 1; i <= 3; i++)
        {
            GameObject bug = Make("CR" + i, f_Lanes[i - 1], y);
            bug.AddComponent<tk2dSprite>();
            bug.AddComponent<tk2dSpriteAnimator>();
            bug.AddComponent<CockrochData>();
            GameObject splash = Make("Splash" + i, f_Lanes[i - 1], y);
            // Each splash is a child of its bug, while the smoke and the arrow stand alone. The
            // arrow sits at y 4.5 above its lane.
            splash.transform.parent = bug.transform;
            splash.AddComponent<tk2dSprite>();
            splash.AddComponent<tk2dSpriteAnimator>();
            GameObject smoke = Make("ParSmoke" + i, f_Lanes[i - 1], y);
            smoke.AddComponent<Renderer>();
            smoke.AddComponent<ParticleEmitter>();
            GameObject arrow = Make("Arrow" + i, f_Lanes[i - 1], 4.5f);
            arrow.AddComponent<tk2dSpriteAnimator>();
            arrow.AddComponent<DownArrowEffect>();
        }
        Make("ScoreText").AddComponent<tk2dTextMesh>();
        foreach (string name in new[] { "Ready", "Go", "Perfect", "Good", "Ok" })
        {
            // These labels start at scale 0.
            Make(name, 0, 0, 0);
        }
        Make("HitSound").AddComponent<AudioSource>();
        Make("GameOverSound").AddComponent<AudioSource>();
        GameObject gamePlay = Make("GamePlay");
        T script = gamePlay.AddComponent<T>();
        gamePlay.AddComponent<Gameover>();
        // Each entry is "ObjectName Prefix". For example, "GameOverDialog GDT" makes
        // GameOverDialog at x 10 plus the texts GDTScore and GDTHighScore, which are not parented
        // to the dialog and so stay visible.
        foreach (string name in new[] { "GameOverDialog GDT", "EarlyGameOverDialog EDT", "WrongGameOverDialog WDT" })
        {
            GameObject dialog = Make(name.Split(' ')[0], 10);
            Make(name.Split(' ')[1] + "Score").AddComponent<tk2dTextMesh>();
            Make(name.Split(' ')[1] + "HighScore").AddComponent<tk2dTextMesh>();
            Button("BtnReplay", gamePlay, "ReplayBtnUp", dialog);
            Button("BtnHome", gamePlay, "HomeBtnUp", dialog);
            Button("BtnRateUs", gamePlay, "RateBtnUp", dialog);
        }
        // Only the first level gets the InsDialog with PlayBtnDialog as its child.
        if (typeof(T) == typeof(GamePlay))
        {
            Make("PlayBtnDialog").transform.parent = Make("InsDialog", 0, 0, 0).transform;
        }
        // GamePlay5 is the last level and gets no next button. GamePlay's next button sits on
        // Level2Dialog, and every other level's sits on NextLevel.
        if (typeof(T) != typeof(GamePlay5))
        {
            GameObject next = Make(typeof(T) == typeof(GamePlay) ? "Level2Dialog" : "NextLevel", 10);
            Button("BtnNext", gamePlay, "LoadNextLevel", next).AddComponent<ButtonEffect>();
        }
        //the script's GameObject fields, filled as the inspector would
        foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
        {
            if (field.FieldType == typeof(GameObject))
            {
                field.SetValue(script, GameObject.Find(field.Name));
            }
        }
    }//method end
}//class end
