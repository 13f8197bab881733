using UnityEngine;

public class level_Selection : MonoBehaviour
{
	// Set by the level select screen.
	public static int currentLevel;
	public static int currentPerson;
}
