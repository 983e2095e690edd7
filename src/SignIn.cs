/*
 * Installs GPGSocial as the active social platform and turns this object into a sign-in button:
 * hovering plays or stops its animation, and clicking either authenticates the local user or, once
 * authenticated, opens the test leaderboard. A successful authentication swaps the renderer to
 * hiScoreMat. The public methods are result callbacks that mostly log. The cloud-load callback
 * parses a semicolon-separated status string and stores the loaded bytes, decoded as text, in
 * dataToSave.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class SignIn : MonoBehaviour {
	public Material hiScoreMat;

	string dataToSave = "Hello World";
	enum GPLoginState {
		loggedout=0,
		loggedin=1,
	};
	
	/// <summary>
	/// Written only by GPGAuthResult; Start reads it once to choose the material.
	/// </summary>
	GPLoginState m_loginState = GPLoginState.loggedout;

	string testLeaderBoard = "< Leaderboard ID >";
	string testAchievement = "< Unlock Achievement ID >";
	string testIncAchievement = "< Incremental Achievement ID >";

	int testIncACTotalSteps = 20;

	double currACPercent = -1;

	private bool needFullSignin;
	private Animation _animation;
	private double onReportACPercent;
	
	
	void Start () {
		// Must be assigned before OnMouseUp touches Social.localUser.
		Social.Active =  new UnityEngine.SocialPlatforms.GPGSocial();
	
		_animation = GetComponent<Animation>();

		if(m_loginState == GPLoginState.loggedin) {
			renderer.material = hiScoreMat;
		}

	}

	// Update is called once per frame
	void Update () {

	}

	void OnMouseEnter () {
		_animation.Play();
	}

	void OnMouseExit() {
		_animation.Stop();
	}
	
	void OnMouseUp () {

		if(Social.localUser.authenticated) {
			NerdGPG.Instance().showLeaderBoards(testLeaderBoard);
		} else {
			Social.localUser.Authenticate(OnAuthCB);
		}
	}
	
	void OnGUI () {
	}
	void OnAuthCB (bool result) {
		Debug.Log("GPGUI: Got Login Response: "+ result);
		if (result) {
			renderer.material = hiScoreMat;
		}
	}
	
	public void OnLoadAC (IAchievement[] achievements) {
		Debug.Log("GPGUI: Loaded Achievements: "+ achievements.Length);
	}
	
	public void OnLoadACDesc (IAchievementDescription[] acDesc) {
		Debug.Log("GPGUI: Loaded Achievement Description: "+ acDesc.Length);
	}
	
	public void OnSubmitScore (bool result) {
		Debug.Log("GPGUI: OnSubmitScore: "+ result);
	}
	
	public void OnSubmitAC (bool result) {
		Debug.Log("GPGUI: OnSubmitAchievement " + result);
		if (result) {
			NerdGPG.Instance().haveLoadedAc = false;
			Social.LoadAchievements(OnLoadAC);
		}
	}
	
	public void OnUnlockAC (bool result) {
		Debug.Log("GPGUI: OnUnlockAC " + result);
	}

	public void GPGAuthResult(string result) {
		if(result == "success") {
			m_loginState = GPLoginState.loggedin;
		} else {
			m_loginState = GPLoginState.loggedout;
		}
	}
	
	public void OnGPGCloudLoadResult(string result) {
		Debug.Log("OnGPGCloudLoadResult " + result);
		// Expected form is "status;key;length", e.g. "success;3;24" gives key 3 and a logged
		// length of 24.
		string[] splitResult = result.Split(';');
		if(splitResult.Length < 3) {
			Debug.LogError("Length of array after split is less than 3");
			return;
		}
		// The key is parsed before the status is checked, so a non-numeric or out-of-range key
		// throws here even on failure.
		int key = System.Convert.ToInt16(splitResult[1]);
		if(splitResult[0] == "success") {
			byte[] data = NerdGPG.Instance().getKeyLoadedData(key);
			// Encoding.Unicode is UTF-16, so 24 bytes decode to 12 characters, which is why both
			// lengths are logged.
			string dataStr = System.Text.Encoding.Unicode.GetString(data);
			Debug.Log("Data read for key " + splitResult[1] + " is " + dataStr + 
			          " with len " + splitResult[2] + 
			          " and converted string length is " + dataStr.Length);

			dataToSave = dataStr;
		}
	}
	
	public void OnGPGCloudSaveResult(string result) {
		Debug.Log("GPG CloudSaveResult " + result);
		// Only the field count is checked; the parts are not used further.
		string[] splitResult = result.Split(';');
		if(splitResult.Length < 3) {
			Debug.LogError("Length of array after split is less than 3");
			return;
		}
	}
}
