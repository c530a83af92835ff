// Stand-in for 2D Toolkit (tk2d): no drawing, only the members that the game calls, keeping what a sprite,
// a text, an animator and a camera were told so that it can be read; a click on a tk2dButton sends its ActionUp.
using System.Collections.Generic;
using UnityEngine;

public class tk2dSpriteCollectionData
{
    internal readonly List<string> names = new List<string>();

    public int GetSpriteIdByName(string pName)
    {
        if (!names.Contains(pName))
        {
            names.Add(pName);
        }
        return names.IndexOf(pName);
    }//method end
}//class end

public class tk2dSprite : MonoBehaviour
{
    static readonly tk2dSpriteCollectionData collection = new tk2dSpriteCollectionData();

    public Color color = new Color(1, 1, 1, 1);
    int spriteId = -1;

    public tk2dSpriteCollectionData Collection { get { return collection; } }
    public string spriteName { get { return spriteId < 0 ? null : collection.names[spriteId]; } }

    public void SetSprite(int pSpriteId)
    {
        spriteId = pSpriteId;
    }
}//class end

public class tk2dTextMesh : MonoBehaviour
{
    public string text = string.Empty;
}

public class tk2dSpriteAnimator : MonoBehaviour
{
    public string clip;
    public bool Playing;

    public void Play()
    {
        Playing = true;
    }
    public void Play(string pClip)
    {
        clip = pClip;
        Playing = true;
    }
    public void Stop()
    {
        Playing = false;
    }
    public void StopAndResetFrame()
    {
        Playing = false;
    }
}//class end

public class tk2dButton : MonoBehaviour
{
    public Camera viewCamera;
    public GameObject targetObject;
    public string ActionUp;

    //Unity sends it when the object is clicked
    void OnMouseUp()
    {
        targetObject.SendMessage(ActionUp);
    }
}//class end

public class tk2dCamera : MonoBehaviour
{
    public static tk2dCamera Instance;

    void Awake()
    {
        Instance = this;
    }
}//class end
