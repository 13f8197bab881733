using UnityEngine;

public class FishMoving : MonoBehaviour {

    [SerializeField]
    float _factor = 0.01f;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {



        // _factor is in world units per second, so 0.01 moves 0.6 units each minute.
        transform.position += Vector3.right * _factor * Time.deltaTime;
    }
}
