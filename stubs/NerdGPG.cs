// Stand-in for the NerdGPG plugin and its Play Games sign-in service.
using System;
using System.Collections.Generic;
using UnityEngine;

public class NerdGPG {
	static NerdGPG instance = new NerdGPG();
	public static NerdGPG Instance () => instance;
	public bool haveLoadedAc;
	public Dictionary<int, byte[]> loadedData = new Dictionary<int, byte[]>();
	public void showLeaderBoards (string id) => Debug.Log("NerdGPG: showLeaderBoards " + id);
	public byte[] getKeyLoadedData (int key) => loadedData[key];
}

namespace UnityEngine.SocialPlatforms {
	// Nothing here unlocks an achievement.
	public class GPGSocial : ISocialPlatform, ILocalUser {
		public ILocalUser localUser => this;
		public bool authenticated { get; private set; }
		public void Authenticate (Action<bool> callback) { authenticated = true; callback(true); }
		public void LoadAchievements (Action<IAchievement[]> callback) { NerdGPG.Instance().haveLoadedAc = true; callback(new IAchievement[0]); }
	}
}
