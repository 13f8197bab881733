/*
 * Records the started instance statically; LevelFail swaps the gameplay and map panels for the
 * fail panel.
 */
using UnityEngine;

public class PlayerControl : MonoBehaviour
{
	public static PlayerControl instance;

	void Start ()
	{
		instance = this;
	}

	public void LevelFail ()
	{
		GamePlayScript.instance.gamePlayPanel.SetActive (false);
		GamePlayScript.instance.Map.SetActive (false);
		GamePlayScript.instance.FailPanel.SetActive (true);
	}
}
