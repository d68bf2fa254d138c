using UnityEngine;

/// <summary>
/// Shared state of every scene, with no scene object: where the held tool was pressed.
/// </summary>
public class GameManager
{
	public static GameManager Instance = new GameManager ();

	public Vector3 is_old_position;
}
