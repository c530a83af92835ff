/*
 * Slides this dialog to the origin while Escape is held and sets GameManager's exit-dialog flag,
 * which AdsHandler's store buttons check. BtnNo and RateUs clear the flag and slide the dialog
 * back out to x = 10, while BtnYes quits the application.
 */
using UnityEngine;

public class ExitDialog : MonoBehaviour
{

 
    // Update is called once per frame
    void Update()
    {
        // GetKey is true on every frame the key is held, so the tween and the flag are issued
        // again each frame until the key is released.
        if (Input.GetKey(KeyCode.Escape))
        {
            iTween.MoveTo(gameObject, iTween.Hash(
               "position", new Vector3(0.0f, 0.0f, 0.0f),
               "easeType", iTween.EaseType.easeOutQuad,
               "time", 0.3f,
               "oncomplete", string.Empty,
               "oncompletetarget", gameObject));
            GameManager.Instance.b_ExitDialogEnable = true;
        }
    }
    private void BtnYes()
    {
        Application.Quit();
    }
    private void BtnNo()
    {
        GameManager.Instance.b_ExitDialogEnable = false;
        iTween.MoveTo(gameObject, iTween.Hash(
               "position", new Vector3(10.0f, 0.0f, 0.0f),
               "easeType", iTween.EaseType.easeOutQuad,
               "time", 0.3f,
               "oncomplete", string.Empty,
               "oncompletetarget", gameObject));
    }
    private void RateUs()
    {
      
        // The flag is cleared first so AdsHandler's buttons stop ignoring taps once the dialog has
        // gone.
        GameManager.Instance.b_ExitDialogEnable = false;
        Application.OpenURL("market://details?id=com.samplestudio.zombie.attack");
        iTween.MoveTo(gameObject, iTween.Hash(
          "position", new Vector3(10.0f, 0.0f, 0.0f),
          "easeType", iTween.EaseType.easeOutQuad,
          "time", 0.3f,
          "oncomplete", string.Empty,
          "oncompletetarget", gameObject));
    }
}
