/*
 * When the Player-tagged collider enters this trigger, shows the mermaid death object, then
 * reports level failure four seconds later.
 */
using UnityEngine;

public class SharkAttack : MonoBehaviour
{
    public GameObject MermaidDie;
	
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider col)
    {
        // Prints for any collider, before the tag check.
        print("level fail ");

        if (col.gameObject.tag == "Player")
        {

            print("level fail ");

            MermaidDie.SetActive(true);

            Invoke("Fail",4);

        }
    }

    void Fail()
    {

        PlayerControl.instance.LevelFail();

    }
	
}
