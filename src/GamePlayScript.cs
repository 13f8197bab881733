/*
 * Caches animator parameter hashes in static fields and runs one gameplay scene. On start it
 * places the player at the spawn point for the selected level, enables that level's boat group,
 * sets the score from the selected person count, and hides native ads unless ads were removed.
 * Each physics step moves at most one nearby shark toward the player. Button handlers switch
 * between the start, gameplay, pause and map panels, pause the game by setting the time scale to
 * zero, and leave the scene by reloading it or loading the menu or level-select scene.
 */
using UnityEngine;
using UnityEngine.UI;


public class AnimatorHashes : MonoBehaviour
{
	/// <summary>
	/// Every hash stays 0 until this component's Start runs, so animation code that reads these
	/// fields before then gets 0.
	/// </summary>
	public static int _locomotion = 0;
	public static int _horizontal = 0;
	public static int _vertical = 0;
	public static int _forward = 0;
	public static int _right = 0;
	public static int _height = 0;
	public static int _up = 0;
	public static int _down= 0;
	public static int _speedFactor= 0;
	public static int _eat= 0;
	public static int _jump= 0;
	public static int _die= 0;





	void Start()
	{
		// StringToHash gives a fixed int for each name, so callers can set animator parameters
		// without string lookups each frame; note that _eat is built from "Bite".
		_locomotion = Animator.StringToHash("Locomotion");
		_vertical = Animator.StringToHash("Vertical");
		_horizontal = Animator.StringToHash("Horizontal");
		_forward = Animator.StringToHash("Forward");
		_right =Animator.StringToHash ("Right");
		_height =Animator.StringToHash ("Height");
		_up = Animator.StringToHash ("Up");
		_down = Animator.StringToHash ("Down");
		_speedFactor = Animator.StringToHash ("SpeedFactor");
		_eat = Animator.StringToHash ("Bite");
		_jump = Animator.StringToHash ("jump");
		_die = Animator.StringToHash ("Die");

		
	}
}
public class GamePlayScript : MonoBehaviour 
{
public GameObject pausePanel;
	public GameObject gamePlayPanel;
	public GameObject gameCompletePanel;
	public GameObject FailPanel;
	public GameObject TotalBoats;
	public GameObject startTextPanel;
	public GameObject Map;
	public AudioSource audio;
	public AudioClip Buttonaudiclip;
	public Text No;
	public int ScoreCount ;
		public GameObject player;
		public GameObject shark;
		public GameObject shark2;
		public GameObject shark3;
		public GameObject[] playerPos;

	/// <summary>
	/// Assigned only in Start, so it is not set until this object's Start has run.
	/// </summary>
	public static GamePlayScript instance;

	
	void Start () 
	
	{
		instance = this;
		// Example: a currentPerson of 3 gives a ScoreCount of 600.
		ScoreCount =  level_Selection.currentPerson*200;
		player =  GameObject.FindGameObjectWithTag("Player");
		// Levels count from 1, so level 1 uses playerPos[0] and currentLevel must lie between 1
		// and the array length. The player reference set in the Inspector is replaced here by the
		// object tagged Player.
		player.transform.position = playerPos[level_Selection.currentLevel-1].transform.position;

		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// The same 1-based level number picks which child of TotalBoats is switched on.
		TotalBoats.transform.GetChild (level_Selection.currentLevel - 1).gameObject.SetActive (true);
		No.text = (level_Selection.currentPerson).ToString ();
		// A stored 0, which is also the default when the key is missing, means ads are still
		// enabled.
		if (PlayerPrefs.GetInt ("Removeads", 0) == 0)
		{
			AdsManager.Instance.Nativealargedestroy ();
			AdsManager.Instance.Nativeamediumdestroy ();
			AdsManager.Instance.NativeaSmalldestroy ();

		}
	}
	void Update () 
	{

		
	}
	void FixedUpdate()
	{
		// The checks form an else-if chain, so only the first shark found in range moves in a
		// given step and the others wait. shark2 uses a 15-unit range, while the other two use 25.
		// Each step moves the shark along its forward direction scaled by deltaTime, then turns it
		// to face the player.
		if (Vector3.Distance (player.transform.position, shark.transform.position) <= 25) {
			print ("Shark agai");
			shark.transform.localPosition +=   shark.transform.forward * Time.deltaTime;

			shark.transform.LookAt (player.transform);
		} else if (Vector3.Distance (player.transform.position, shark2.transform.position) <= 15) {
				print ("Shark2 agai");

			shark2.transform.localPosition +=   shark2.transform.forward * Time.deltaTime;
			
			shark2.transform.LookAt (player.transform);
		} else if (Vector3.Distance (player.transform.position, shark3.transform.position) <= 25) {
					print ("Shark3 agai");
			shark3.transform.localPosition +=   shark3.transform.forward * Time.deltaTime;
			
			shark3.transform.LookAt (player.transform);
		}

	}

	public void OnPause()
			{
			print ("pause ads");
			if (PlayerPrefs.GetInt ("Removeads", 0) == 0)
			{
				AdsManager.Instance.LevelPauseddd ();

				AdsManager.Instance.nativeaddsmall ();
				AdsManager.Instance.nativeaddLarge ();
				AdsManager.Instance.NativeaSmalldestroycenter ();

			}
			audio.PlayOneShot (Buttonaudiclip, 1.0f);
		
			pausePanel.gameObject.SetActive(true);
			gamePlayPanel.gameObject.SetActive(false);
			Map.gameObject.SetActive(false);
			
		// With timeScale at 0, FixedUpdate is no longer called, which halts the sharks until
		// OnResume sets the value back to 1.
		Time.timeScale = 0;
	}
	public void OnResume()
	{
		AdsManager.Instance.Nativealargedestroy ();
		AdsManager.Instance.Nativeamediumdestroy ();
		AdsManager.Instance.NativeaSmalldestroy ();
		audio.PlayOneShot (Buttonaudiclip, 1.0f);
		audio.PlayOneShot (Buttonaudiclip, 1.0f);
		pausePanel.gameObject.SetActive(false);
		gamePlayPanel.gameObject.SetActive(true);
		
		Map.gameObject.SetActive(true);
		Time.timeScale = 1;
	}
	public void OnRestart()
		{
		AdsManager.Instance.Nativealargedestroy ();
		AdsManager.Instance.Nativeamediumdestroy ();
		AdsManager.Instance.NativeaSmalldestroy ();
		AdsManager.Instance.nativeaddsmallcenter ();
		audio.PlayOneShot (Buttonaudiclip, 1.0f);

		 gamePlayPanel.gameObject.SetActive(true);
		 Map.gameObject.SetActive(true);
		 pausePanel.gameObject.SetActive(false);
		// timeScale is global and survives scene loads, so it is reset before reloading; otherwise
		// a restart from the pause panel would begin frozen.
		Time.timeScale = 1;
		 // Reloading the current scene rebuilds its objects and runs Start again with the same
		 // static level and person values.
		 Application.LoadLevel(Application.loadedLevel);//Restart
	}
	public void OnMainMenu()
	{
		audio.PlayOneShot (Buttonaudiclip, 1.0f);
		Application.LoadLevel("Loading_Scene");//mainmenu
	}
	public void OnNext()
		{
				AdsManager.Instance.Nativealargedestroy ();
		AdsManager.Instance.Nativeamediumdestroy ();
		AdsManager.Instance.NativeaSmalldestroy ();
		AdsManager.Instance.NativeaSmalldestroycenter ();
				audio.PlayOneShot (Buttonaudiclip, 1.0f);
				// Reset so that the level-select scene does not open frozen if the game was
				// paused.
				Time.timeScale = 1;






		Application.LoadLevel ("level_Select");
			
		
	}
	public void RewardedAd()
	{
			audio.PlayOneShot (Buttonaudiclip, 1.0f);
			print ("ad rewarded vedio");
	}

	public void OnTextButtonclick()
	{
				audio.PlayOneShot (Buttonaudiclip, 1.0f);
				// Hides the start text and reveals the gameplay panel and the map.
				startTextPanel.SetActive (false);
	 gamePlayPanel.gameObject.SetActive(true);
		
		 Map.gameObject.SetActive(true);
	}

}
