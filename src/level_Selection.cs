using UnityEngine;

public class level_Selection : MonoBehaviour
{
	// Set by the level select screen before the gameplay scene opens; currentLevel counts from 1.
	public static int currentLevel;
	public static int currentPerson;
}
