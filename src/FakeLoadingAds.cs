/*
 * Fakes a loading screen: a percentage climbs each frame until Sec seconds pass, then NextScene
 * loads.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;


public class FakeLoadingAds : MonoBehaviour {
    public Text LoadingText;
    public string NextScene;

    private float Timer;
    public float Sec = 6.0f;
    private bool Once;
    private static bool ShowAdOnce = false;
	// Use this for initialization
	private  void Start () {
        
	}
	
	// Update is called once per frame
	private void Update () {
        Timer += Time.deltaTime;
        if(Timer < Sec) 
            LoadingText.text = string.Empty + (int)Timer * 18 + "%";
        if (Timer > Sec)
            Once = true;

        if (Once)
        {

            Application.LoadLevel(NextScene);

            Once = false;
        }
	}
}
