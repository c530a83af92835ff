/*
 * Keeps a single sound-holder object alive across scene loads: the first instance to wake
 * registers itself and survives loads, and later duplicates destroy their own GameObject.
 */
using UnityEngine;

public class BgSoundController : MonoBehaviour {

    private static BgSoundController instance = null;

    public static BgSoundController Instance
    {
        get { return instance; }
    }

    void Awake()
    {

        if (instance != null && instance != this)
        {
            Destroy(gameObject);
            return;
        }
        else
        {
            instance = this;
        }
        DontDestroyOnLoad(gameObject);
        Debug.Log("ON AWAKE SOUND CONTROLER");
    }//Awake Method end	
	
}//class end
