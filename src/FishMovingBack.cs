using UnityEngine;

/// <summary>
/// Start and Update are empty, so this component never moves its object.
/// </summary>
public class FishMovingBack : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
