/*
 * Loads the scene named in the "SceneSelection" preference in the background, with activation held
 * back. Each LateUpdate fills the StraightProgress image by half its capacity per second, and at
 * full fill (about two seconds) the loaded scene is allowed to activate.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ProgressHandler : MonoBehaviour {

	public enum ProgressTypes {

		StraightProgress,

	}

	public ProgressTypes progressType;

	public Image StraightProgress;
	public string SceneName;

	AsyncOperation async;
	public Image currentProgress;

	public GameObject straightProgress;


	void Start () {

		// The map chosen in SceneSelection.
		SceneName = PlayerPrefs.GetString ("SceneSelection");
		// With an empty name no load starts and async stays null, so the bar fills without
		// switching scenes.
		if (SceneName.Length > 0) {
			async = SceneManager.LoadSceneAsync (SceneName);
			async.allowSceneActivation = false;
		}

	}

	void InitializeGamePlay()
	{
		async.allowSceneActivation = true;
	}

	void CreateStraightProgress()
	{
		currentProgress.fillAmount += 0.5f * Time.deltaTime;
		if (currentProgress.fillAmount >= 1f && async != null) {
			async.allowSceneActivation = true;
		}
	}
	void LateUpdate () {
		switch (progressType) {
		case ProgressTypes.StraightProgress:
			currentProgress = StraightProgress;
			CreateStraightProgress ();
			break;
		}
	}
}
