/*
 * Activates Google Play Games as Unity's Social backend at start and toggles the sign-in, sign-out
 * and user-info objects to match the sign-in state. It also posts a stored career score when that
 * score beats the last one posted. Achievement, leaderboard and score calls each check
 * authentication first and do nothing while the player is signed out.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class PlayServicesManager : MonoBehaviour {

	public static PlayServicesManager GlobalRefrence;
	public GameObject SignInButton;
	public GameObject SignOutButton;
	public GameObject UserInfo;

	public static PlayServicesManager Instance
	{
		get {
			if (GlobalRefrence == null) {
				GlobalRefrence = FindObjectOfType <PlayServicesManager>();
			}
			return GlobalRefrence;
		}
	}

	public bool Authenticated {
		get {
			return Social.Active.localUser.authenticated;
		}
	}

	void Start () {
		// Activate follows InitializeInstance so that Social calls go to Play Games. The UI update
		// and the score post run before any SignIn call, so the post happens only if the player is
		// already authenticated.
		PlayGamesPlatform.InitializeInstance(new PlayGamesClientConfiguration.Builder().Build());
		PlayGamesPlatform.Activate();
		DataShowHide ();
		PostToCareerLeaderboard ();
	}

	public void DataShowHide () {
		if (Authenticated) {
			SignInButton.SetActive (false);
			SignOutButton.SetActive (true);
			UserInfo.SetActive (true);
		} else {
			SignInButton.SetActive (true);
			SignOutButton.SetActive (false);
			UserInfo.SetActive (false);
		}
	}

	public void SignIn () {
		if (!Social.localUser.authenticated) {
			// The callback runs after the sign-in attempt, and on failure the UI stays as it was.
			Social.localUser.Authenticate ((bool success) => {
				if (success) {
					((PlayGamesPlatform)Social.Active).SetGravityForPopups (Gravity.TOP);
					DataShowHide();
					FetchUserMeta();
				} else {
				}
			});
		}
	}

	public void FetchUserMeta () {
		UserInfo.GetComponentInChildren<Text> ().text = Social.localUser.userName;
	}

	/// <summary>
	/// Sets the three objects directly, matching the signed-out branch of DataShowHide.
	/// </summary>
	public void SignOut () {
		((PlayGamesPlatform)Social.Active).SignOut ();
		UserInfo.SetActive (false);
		SignOutButton.SetActive (false);
		SignInButton.SetActive (true);
	}

	public void ShowAchievementsUI () {
		if (Social.localUser.authenticated) {
			Social.ShowAchievementsUI ();	
		}
	}

	public void ShowLeaderboardUICareer () {
		if (Social.localUser.authenticated) {
			((PlayGamesPlatform)Social.Active).SetDefaultLeaderboardForUI ("YOUR_LEADERBOARD_ID");
			Social.ShowLeaderboardUI ();
		}
	}

	public void UnlockAchievement (string id) {
		if (Social.localUser.authenticated) {
			// Progress 100 marks the achievement fully unlocked, and the result is ignored.
			Social.ReportProgress (id, 100.0f, (bool success) => {});
		}
	}

	public void UnlockAchievementIncremental (string id, int step) {
		if (Social.localUser.authenticated) {
			PlayGamesPlatform.Instance.IncrementAchievement(id, step, (bool success) => {});
		}
	}

	public void PostToCareerLeaderboard () {
		// Posts only when the in-game best beats the last posted value. With 120 in game and 100
		// on the board, it reports 120, and a successful report saves 120 so the next start skips
		// it. A failed report leaves 100 stored, so a later call retries.
		if (PlayerPrefs.HasKey ("CareerHighestInGame")) {
			int CurrentHighest = PlayerPrefs.GetInt("CareerHighestInGame",0);
			int CurrentHighestInBoard = PlayerPrefs.GetInt ("HighestInCareerBoard",0);
			if (CurrentHighest > CurrentHighestInBoard) {
				if (Social.localUser.authenticated) {
					Social.ReportScore (CurrentHighest,"YOUR_LEADERBOARD_ID" , (bool success) => {
						if (success)
							PlayerPrefs.SetInt("HighestInCareerBoard",CurrentHighest);
					});
				}
			}
		}
	}
}
