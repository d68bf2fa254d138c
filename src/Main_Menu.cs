/*
 * Main menu button handlers. Each coroutine plays a click sound, waits half a second, and then
 * either loads scene 1 through the loading scene or opens a store page.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using elnerex_namespace;

public class Main_Menu : MonoBehaviour {


	// Use this for initialization
	void Start () {
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BANNER_TOP);
    }
	
	// Update is called once per frame
	void Update () {
		
	}
    IEnumerator play_but_fun()
    {
        elnerex.click_4();
        yield return new WaitForSeconds(0.5f);
        // As in the other scenes, SceneNumber is set before LoadingScene is loaded.
        LoadingScene.SceneNumber = 1;
        SceneManager.LoadScene("LoadingScene");
    }
    IEnumerator rate_us_but_fun()
    {
        elnerex.click_4();
        yield return new WaitForSeconds(0.5f);

        // The store link is fixed here in code, unlike ExitPopUp, which reads its links from
        // fields.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.gymnasticsgame");
    }
    IEnumerator more_games_but_fun()
    {
        elnerex.click_1();
        yield return new WaitForSeconds(0.5f);
       
        Application.OpenURL("https://play.google.com/store/search?q=examplestudio&hl=en");
    }

}
