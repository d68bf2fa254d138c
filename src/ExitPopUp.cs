/*
 * Shows an exit confirmation panel when Escape is pressed. The panel gets a random tint from
 * arrayOfColors, and the main page's play, rate and more buttons are hidden while it is open.
 * NoButton clears the tint to white, hides the panel and shows those buttons again, and YesButton
 * quits the application. The rate and more handlers open the Android URL fields. Every button
 * handler plays the click sound before acting.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExitPopUp : MonoBehaviour {
	public GameObject ExitPopBg;
	public GameObject playOfMainPage;
	public GameObject rateOfMainPage;
	public GameObject moreFunOfMainPage;
	public AudioSource buttonAudioSource;
	public AudioClip buttonClickSound;
	public string RateUs_Android;
	
	public string MoreFun_Android;
	
	public string RateUs_iOS ;
	
	public string MoreFun_iOS;
	
	
		
	public Color[] arrayOfColors = new Color[7];
	

	// Use this for initialization
	void Start () {
		// Starting hidden lets the activeSelf check in Update open the panel on the first Escape.
		ExitPopBg.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		// GetKey is true on every frame the key is held, so the activeSelf check is what limits
		// this setup to one run until NoButton hides the panel.
		if(Input.GetKey(KeyCode.Escape) && !ExitPopBg.activeSelf)
		{
			// The int overload of Random.Range excludes the upper bound, so any index from 0 to
			// Length - 1 can be picked; an empty array gives no valid index.
			ExitPopBg.GetComponent<Image>().color = arrayOfColors[Random.Range(0, arrayOfColors.Length)];
			Debug.Log("Exit Button Pressed");
			ExitPopBg.SetActive(true);
			// The main page buttons are optional: null references are skipped here and in
			// NoButton.
			if(playOfMainPage != null){
				playOfMainPage.SetActive(false);
			}
			if(rateOfMainPage != null){
				rateOfMainPage.SetActive(false);
			}
			if(moreFunOfMainPage != null){
				moreFunOfMainPage.SetActive(false);
			}
		}
	}
	public void YesButton()
	{
		buttonAudioSource.PlayOneShot(buttonClickSound);
		Application.Quit ();
	}
	
	public void NoButton()
	{
		buttonAudioSource.PlayOneShot(buttonClickSound);
		ExitPopBg.GetComponent<Image>().color = Color.white;
		ExitPopBg.SetActive(false);
		if(playOfMainPage != null){
			playOfMainPage.SetActive(true);
		}
		if(rateOfMainPage != null){
			rateOfMainPage.SetActive(true);
		}
		if(moreFunOfMainPage != null){
			moreFunOfMainPage.SetActive(true);
		}
	}
	public void rateButton()
	{
		buttonAudioSource.PlayOneShot(buttonClickSound);
		Application.OpenURL(RateUs_Android);
		// code for redirect to Rateus urls
	}
	public void moreFunButton()
	{
		buttonAudioSource.PlayOneShot(buttonClickSound);
		Application.OpenURL(MoreFun_Android);
		// code for redirect to Morefun urls
	}
}
