using UnityEngine;

public class ScaleBtnEffect : MonoBehaviour {
    
	// Use this for initialization
	void Start () {
        // The target is an absolute 1.1 scale, not relative to the starting scale.
        iTween.ScaleTo(gameObject, iTween.Hash("x", 1.1f, "y", 1.1f, "time", .5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
	}//start method end
	
}//class end
