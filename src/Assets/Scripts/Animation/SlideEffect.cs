/*
 * Rotates its GameObject on one named axis after a half-second pause, reports through a static
 * flag whether a rotation is in progress, and removes itself once the rotation time has passed.
 */
using UnityEngine; 
using System.Collections;

public class SlideEffect : MonoBehaviour  {

    public static bool isSlideEffectDone = true;
    float angle;
    float time;
    float speed;
    string axis;

    public SlideEffect(float angle, float time, float speed, string axis)
    {
        this.angle = angle;
        this.time = time;
        this.axis = axis;
        this.speed = speed;
    }

	void Start () {
	    
	}
    /// <summary>
    /// Clears isSlideEffectDone before the pause; rotateDone, named as the tween's completion
    /// callback, sets it back to true. Because the flag is static, it is shared by every
    /// SlideEffect.
    /// </summary>
    IEnumerator slideEffect(float angle, float time, float speed, string axis)
	{   
        isSlideEffectDone = false;
        yield return new WaitForSeconds(0.5f);
       
        iTween.RotateTo(gameObject, iTween.Hash(axis, angle, "time", time, "speed", speed, "onComplete", "rotateDone", "onCompleteTarget", gameObject));
        yield return new WaitForSeconds(time);
        Destroy(gameObject.GetComponent<SlideEffect>());
	}//slideEffect method end
    public static void rotateDone()
    {
        isSlideEffectDone = true;
    }//rotateDone method end
    ~SlideEffect()
    {
        angle = 0;
        speed = 0;
        time = 0;
        axis = null;
    }//destructor method end
    // Update is called once per frame
    void Update () 
	{
			
	}
}
