/*
 * UI button handlers that load scene 1, toggle pause by freezing time scale, or quit the
 * application.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Button : MonoBehaviour
{
	bool pause;

	public void StartGame()
	{
		SceneManager.LoadScene (1);
	}

	public void Pause()
	{
		pause = !pause;

		if (pause)
		{
			Time.timeScale = 0;
		}
		else if (!pause)
		{
			Time.timeScale = 1;
		}
	}

	public void Quit()
	{
		Application.Quit ();
	}
}
