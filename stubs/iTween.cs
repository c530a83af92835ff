// A small working replacement for iTween, written from the game's calls: MoveTo, MoveFrom, ScaleTo and
// RotateTo change the object's Transform over the engine's clock, then send "oncomplete". Every easing is linear.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeOutSine, easeOutQuad, easeOutElastic, easeInElastic }
    public enum LoopType { pingPong }

    enum Kind { Move, Scale, Rotate }

    Kind kind;
    Hashtable args;
    float elapsed;
    float length;
    bool running;
    Vector3 from, to;

    //the argument table; its keys are read without regard to case
    public static Hashtable Hash(params object[] pArgs)
    {
        Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < pArgs.Length; i += 2)
        {
            table[pArgs[i]] = pArgs[i + 1];
        }
        return table;
    }//method end

    public static void MoveTo(GameObject pTarget, Hashtable pArgs)
    {
        Launch(pTarget, pArgs, Kind.Move);
    }
    //the object jumps to "position" and moves back to where it was
    public static void MoveFrom(GameObject pTarget, Hashtable pArgs)
    {
        Vector3 back = pTarget.transform.position;
        pTarget.transform.position = (Vector3)pArgs["position"];
        pArgs["position"] = back;
        Launch(pTarget, pArgs, Kind.Move);
    }//method end
    public static void ScaleTo(GameObject pTarget, Hashtable pArgs)
    {
        Launch(pTarget, pArgs, Kind.Scale);
    }
    public static void RotateTo(GameObject pTarget, Hashtable pArgs)
    {
        Launch(pTarget, pArgs, Kind.Rotate);
    }
    //ends the object's tweens without their oncomplete
    public static void Stop(GameObject pTarget)
    {
        foreach (iTween tween in pTarget.components.OfType<iTween>().ToList())
        {
            Destroy(tween);
        }
    }//method end

    static void Launch(GameObject pTarget, Hashtable pArgs, Kind pKind)
    {
        iTween tween = pTarget.AddComponent<iTween>();
        tween.kind = pKind;
        tween.args = pArgs;
    }//method end

    float Number(string pKey, float pDefault)
    {
        return args.ContainsKey(pKey) ? Convert.ToSingle(args[pKey]) : pDefault;
    }

    Vector3 Value
    {
        get
        {
            return kind == Kind.Move ? transform.position : kind == Kind.Scale ? transform.localScale : transform.eulerAngles;
        }
        set
        {
            if (kind == Kind.Move)
            {
                transform.position = value;
            }
            else if (kind == Kind.Scale)
            {
                transform.localScale = value;
            }
            else
            {
                transform.eulerAngles = value;
            }
        }
    }//property end

    void Update()
    {
        elapsed += Engine.deltaTime;
        float delay = Number("delay", 0);
        if (elapsed < delay)
        {
            return;
        }
        if (!running)
        {
            //a tween that waits takes its start value when the wait ends
            running = true;
            from = Value;
            string whole = kind == Kind.Move ? "position" : "scale";
            to = args.ContainsKey(whole) ? (Vector3)args[whole] : new Vector3(Number("x", from.x), Number("y", from.y), Number("z", from.z));
            float distance = (float)Math.Sqrt((to.x - from.x) * (to.x - from.x) + (to.y - from.y) * (to.y - from.y) + (to.z - from.z) * (to.z - from.z));
            length = args.ContainsKey("time") || !args.ContainsKey("speed") ? Number("time", 1) : distance / Number("speed", 1);
        }
        float t = length > 0 ? (elapsed - delay) / length : 1;
        if (args.ContainsKey("looptype"))
        {
            t %= 2;
            t = t > 1 ? 2 - t : t;
        }
        else if (t >= 1)
        {
            Value = to;
            Destroy(this);
            string method = args["oncomplete"] as string;
            if (!string.IsNullOrEmpty(method))
            {
                (args["oncompletetarget"] as GameObject ?? gameObject).SendMessage(method, args["oncompleteparams"]);
            }
            return;
        }
        Value = new Vector3(from.x + (to.x - from.x) * t, from.y + (to.y - from.y) * t, from.z + (to.z - from.z) * t);
    }//method end
}//class end
