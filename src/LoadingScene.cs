using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

/// <summary>
/// The scene "LoadingScene": shows for a moment, then opens the scene whose build number was set
/// in SceneNumber before it was loaded.
/// </summary>
public class LoadingScene : MonoBehaviour {

	public static int SceneNumber;

	IEnumerator Start () {
		yield return new WaitForSeconds (1f);
		SceneManager.LoadScene (SceneNumber);
	}
}
