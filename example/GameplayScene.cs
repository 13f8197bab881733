// The program's start: does the engine's part for the gameplay scene.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class GameplayScene
{
	/// <summary>
	/// The GamePlay object from the last Load; Run sends every non-number command to it, so Load
	/// must have run before Run.
	/// </summary>
	public static GameObject game;

	public static void Main (string[] args)
	{
		// Both arguments are required: a missing one or a non-integer throws before anything is
		// built.
		level_Selection.currentLevel = int.Parse (args [0]);
		level_Selection.currentPerson = int.Parse (args [1]);
		Load ();
		string command;
		// Stops at end of input or when Run asks for a named scene; after each other command it
		// prints the time scale and every active object's name and position.
		while ((command = Console.ReadLine ()) != null && Run (command))
			Console.WriteLine ("timeScale " + Time.timeScale + ": " + string.Join (", ", Engine.Active ().Select (o => o.name + " " + o.transform.position)));
	}

	// False once a scene by name, not part of this project, is loaded.
	public static bool Run (string command)
	{
		float seconds;
		// A number is seconds to play, so "0.5" gives 25 frames of 0.02; any other text is a
		// method name sent to the GamePlay components.
		if (float.TryParse (command, out seconds))
			Engine.Play (seconds);
		else
			game.SendMessage (command);
		if (Application.levelAsked is string) {
			Console.WriteLine (Application.levelAsked);
			return false;
		}
		// Any other request, such as a level number, rebuilds the scene, which LoadLevel has
		// already emptied.
		if (Application.levelAsked != null)
			Load ();
		return true;
	}

	// Builds the gameplay scene as its scene file would.
	public static void Load ()
	{
		// Cleared first, or the next Run would rebuild again.
		Application.levelAsked = null;
		GameObject player = new GameObject ("Player");
		player.tag = "Player";
		player.AddComponent<Collider> ();
		player.AddComponent<PlayerControl> ();
		player.AddComponent<AnimatorHashes> ();

		game = new GameObject ("GamePlay");
		GamePlayScript script = game.AddComponent<GamePlayScript> ();
		script.pausePanel = Off ("pausePanel");
		script.gamePlayPanel = Off ("gamePlayPanel");
		script.FailPanel = Off ("FailPanel");
		script.startTextPanel = new GameObject ("startTextPanel");
		script.Map = Off ("Map");
		script.TotalBoats = new GameObject ("TotalBoats");
		script.playerPos = new GameObject[3];
		// Boats go under TotalBoats and start inactive; spawn point i sits at x = 100 * i, so
		// playerPos2 is at (100, 0, 0).
		for (int i = 0; i < 3; i++) {
			Off ("Boat" + (i + 1)).transform.parent = script.TotalBoats.transform;
			script.playerPos [i] = new GameObject ("playerPos" + (i + 1));
			script.playerPos [i].transform.position = new Vector3 (100 * i, 0, 0);
		}
		script.audio = game.AddComponent<AudioSource> ();
		script.Buttonaudiclip = new AudioClip { name = "Buttonaudiclip" };
		script.No = new GameObject ("No").AddComponent<Text> ();

		GameObject mermaidDie = Off ("MermaidDie");
		// All three sharks share the one inactive MermaidDie object and each has a Collider, so
		// the frame loop tests them for touching.
		script.shark = Shark ("shark", -20, mermaidDie);
		script.shark2 = Shark ("shark2", 40, mermaidDie);
		script.shark3 = Shark ("shark3", 60, mermaidDie);

		GameObject fish = new GameObject ("Fish");
		fish.AddComponent<FishMoving> ();
		fish.AddComponent<FishMovingBack> ();
	}

	static GameObject Off (string name)
	{
		GameObject o = new GameObject (name);
		o.SetActive (false);
		return o;
	}

	static GameObject Shark (string name, float z, GameObject mermaidDie)
	{
		GameObject shark = new GameObject (name);
		shark.transform.position = new Vector3 (0, 0, z);
		shark.AddComponent<Collider> ();
		shark.AddComponent<SharkAttack> ().MermaidDie = mermaidDie;
		return shark;
	}
}
