/*
 * Level select screen that unlocks buttons up to the saved max_level and sends each level number
 * to one of nine scenes through the loading scene. Choosing a level raises max_level to that
 * number when it is higher, so the saved value tracks the highest level picked. Pressing Escape
 * resets the saved progress to 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Level_Selection : MonoBehaviour {

    /// <summary>
    /// btns and lock_icons are paired by index, so lock_icons needs an entry for every index the
    /// unlock loop reaches in btns.
    /// </summary>
    public GameObject[] btns;
    public GameObject[] lock_icons;
    

	// Use this for initialization
	void Start () {
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BANNER_TOP);
        int max_level = 0;
        // GetInt returns 0 when the key is missing, so on a fresh install only index 0 is
        // unlocked.
        max_level = PlayerPrefs.GetInt("max_level");
        // The bound is inclusive: indices 0 to max_level are unlocked, up to the last button.
        for (int j = 0; j <= max_level && j < btns.Length; j++)
        {
            lock_icons[j].GetComponent<SpriteRenderer>().enabled = false;
            btns[j].GetComponent<tk2dButton>().enabled = true;
        }
      
        


	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // The reset takes effect the next time Start runs on this screen; buttons that are
            // already unlocked stay unlocked for now.
            PlayerPrefs.SetInt("max_level", 0);
        }
	}
    public void level_btns(int n)
    {
        // Saving n means the next Start unlocks button indices 0 through n.
        if (n > PlayerPrefs.GetInt("max_level"))
        {
            PlayerPrefs.SetInt("max_level", n);
        }

        // Levels cycle over scenes 5 to 13, with scene = (n - 1) % 9 + 5. For example, level 20
        // gives 19 % 9 = 1, so scene 6. A number outside 1 to 45 matches no branch and loads
        // nothing.
        if (n == 1 || n == 10 || n == 19 || n == 28 || n == 37)
        {
            LoadingScene.SceneNumber = 5;
            SceneManager.LoadScene("LoadingScene");
        }
        else if (n == 2 || n == 11 || n == 20 || n == 29 || n == 38)
        {
            LoadingScene.SceneNumber = 6;
            SceneManager.LoadScene("LoadingScene");
        }
        else if (n == 3 || n == 12 || n == 21 || n == 30 || n == 39)
        {
            LoadingScene.SceneNumber = 7;
            SceneManager.LoadScene("LoadingScene");
        }
        else if (n == 4 || n == 13 || n == 22 || n == 31 || n == 40)
        {
            LoadingScene.SceneNumber = 8;
            SceneManager.LoadScene("LoadingScene");
        }
        else if (n == 5 || n == 14 || n == 23 || n == 32 || n == 41)
        {
            LoadingScene.SceneNumber = 9;
            SceneManager.LoadScene("LoadingScene");
        }
        else if (n == 6 || n == 15 || n == 24 || n == 33 || n == 42)
        {
            LoadingScene.SceneNumber = 10;
            SceneManager.LoadScene("LoadingScene");
        }
        else if (n == 7 || n == 16 || n == 25 || n == 34 || n == 43)
        {
            LoadingScene.SceneNumber = 11;
            SceneManager.LoadScene("LoadingScene");
        }
        else if (n == 8 || n == 17 || n == 26 || n == 35 || n == 44)
        {
            LoadingScene.SceneNumber = 12;
            SceneManager.LoadScene("LoadingScene");
        }
        else if (n == 9 || n == 18 || n == 27 || n == 36 || n == 45)
        {
            LoadingScene.SceneNumber = 13;
            SceneManager.LoadScene("LoadingScene");
        }
    }
}
