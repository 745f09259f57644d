using UnityEngine;


/// <summary>
/// The asset must be named "Ad_Ids" and sit in a Resources folder, or Instance returns null.
/// </summary>
[CreateAssetMenu()]

public class Ad_Ids : ScriptableObject {
													
	public static Ad_Ids Localinstance;

	//---------------------AdsManager Settings

	[Space(12)]
	[Header ("Ads Manager Settings")]
	[Space(3)]

	[Header ("Ads Ids")]
	[Space(5)]
	public string AppId;
	[Space (3)]
	public string AdmobBannerId;
	[Space (3)]
	public string AdmobInterstitialId;
	[Space (3)]
	public string AdmobRewardedVideoID;
	[Space (3)]
	public string unityid;
	[Space (3)]
	public string heyzappid;
	[Space (3)]

	[Space (3)]
	[Header ("IAP Public Key")]
	[Space (5)]
	public string PublicKey;
	[Space(3)]
	[Header ("More")]
	[Space (5)]
	public string MoreLink;

	[Space (3)]
	[Header ("Custom Settings")]
	[Space (5)]
	public bool ShowDebugs;

	// Create a instance for accessing the class
	public static Ad_Ids Instance {
		// Loaded once and cached, so every caller shares the same asset.
		get {
			// AdsManager Local variale Assigment 
			if (Localinstance == null) {
				// Assigning the Assetfile generated from AdsManager class
				Localinstance = Resources.Load ("Ad_Ids") as Ad_Ids;
			}
			return Localinstance;
		}
	}
}
