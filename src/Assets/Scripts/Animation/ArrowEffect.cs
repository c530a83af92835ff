using UnityEngine;

public class ArrowEffect : MonoBehaviour {
    
	// Use this for initialization
	void Start () {
        
        // Only Egg4 and Egg5 pulse on both axes. Other objects shrink along x alone.
        if (transform.name == "Egg4" || transform.name == "Egg5")
        {
            // The target is 0.05 below the starting scale, ping-ponging every 0.2s.
            iTween.ScaleTo(gameObject, iTween.Hash("x", gameObject.transform.localScale.x-.05, "y", gameObject.transform.localScale.y - .05, "loopType", iTween.LoopType.pingPong, "time", .2f, "easeType", iTween.EaseType.linear));
        }//if end
        else
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", gameObject.transform.localScale.x - .05, "loopType", iTween.LoopType.pingPong, "time", .2f, "easeType", iTween.EaseType.linear));
        }//else end
	}//start method end 
	
	// Update is called once per frame
	void Update () {
		
	}
}
