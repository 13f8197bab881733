using UnityEngine;

public class FishMoving : MonoBehaviour {

    [SerializeField]
    float _factor = 0.01f;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        Vector3 dir = new Vector3(1f, 0f, 0f);


        // _factor is in world units per second, so 0.01 moves 0.6 units each minute.
        transform.position += dir * _factor * Time.deltaTime;
    }
}
