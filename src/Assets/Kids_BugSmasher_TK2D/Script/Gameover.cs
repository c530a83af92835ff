using UnityEngine;

public class Gameover : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	void ReplayBtnUp(){
		// Scenes load by build index, so reordering the build settings changes where these buttons
		// go.
		Application.LoadLevel (1);

	}
	void HomeBtnUp(){
		Application.LoadLevel (0);
		AdsHandler.Instance.VisibleAdmob();
		
	}
	void RateBtnUp(){
		AdsHandler.Instance.RateUs ();
		
	}
	
	
	// Update is called once per frame
	void Update () {
		
	}
}
