/*
 * Drives the player car by spawning road pieces ahead of it each second and enemies every two
 * seconds, and by accelerating and tilt-steering it while unpaused. On hitting an Enemy it saves
 * any new high score, shows the explosion sprite and reloads the scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CarScript : MonoBehaviour {
	public GameObject road;
	public GameObject enemy;
	[HideInInspector]
	public bool dead;
	public Sprite boom;
	public float speed = 1.2f;
	public float maxSpeed = 2f;
	public float acel = 0.03f;
	/// <summary>
	/// Static, so the value outlives a scene reload; Start resets it to zero.
	/// </summary>
	static int points;
	int highscore;
	public Text text;
	public Text text2;

	void Start()
	{
		points = 0;
		highscore = PlayerPrefs.GetInt ("High Score");
		InvokeRepeating ("createMap", 0, 1);
		InvokeRepeating ("createEnemy", 0, 2);
	}

	void createMap()
	{
		Instantiate (road, new Vector2 (road.transform.position.x, gameObject.transform.position.y + 25), Quaternion.identity);
	}

	void createEnemy()
	{
		Instantiate (enemy, new Vector2 (Random.Range (-1.85f, 0.15f), gameObject.transform.position.y + 20), Quaternion.identity);
	}

	void OnCollisionEnter2D(Collision2D other)
	{
		if (other.gameObject.CompareTag ("Enemy")) 
		{
			dead = true;
		}
	}

	void GameOver()
	{
		SceneManager.LoadScene (SceneManager.GetActiveScene ().name);
	}

	void Update()
	{
		text.text = "Pontos: " + points;
		text2.text = "Recorde: " + highscore;

		Screen.sleepTimeout = SleepTimeout.NeverSleep;


		if (!dead) 
		{
			// Speed grows by acel each frame, scaled by timeScale, so it stops growing while
			// paused.
			speed += acel * Time.timeScale;
			if (speed > maxSpeed)
			{
				speed = maxSpeed;
			}
			
			// Points and movement advance only when timeScale is exactly 1, so not while paused.
			if (Time.timeScale == 1) 
			{
				points++;
				transform.Translate (Vector2.up * speed * Time.deltaTime);
				transform.Translate (Input.acceleration.x / 5f, 0, 0);	
			}
			if (points > 1000)
			{
				maxSpeed = 12;
			}
		}
			
		if (dead)
		{
			if (points > highscore)
			{
				highscore = points;
				PlayerPrefs.SetInt ("High Score", highscore);
			}

			GetComponent<SpriteRenderer> ().sprite = boom;
			Invoke ("GameOver", 1);
		}
		// The camera follows the car vertically, 2 units above it, and keeps its own x and z.
		Camera.main.transform.position = new Vector3 (Camera.main.transform.position.x, gameObject.transform.position.y + 2f, Camera.main.transform.position.z);
	}
}
