using UnityEngine;
using System;
using UnityEngine.Advertisements;

public class MgrAd : MonoBehaviour {
	static string NAME_AD = "andro"; //in caso di problemi quello su Android è rewardVideo
	static double MIN_SHOW = 15;
	public static int ISOK = 1;
	static string ID_GAME="YOUR_GAME_ID";
	public static void initAd(){
		Advertisement.Initialize (ID_GAME);
	}

	public static void ShowRewardedAd()
	{
		if (Advertisement.IsReady (NAME_AD)) {
			//PLayerPrefs viene settata PRIMA della view	della pagina così da recuparerare il valore quando chiudo la pubblicità
			PlayerPrefs.SetInt("okShowAD",ISOK);
			string timeLast = PlayerPrefs.GetString("timeLastView");
			bool okGenAd = timeLast==null || timeLast==string.Empty? true : false;
			//devo verificare se è passato almeno 15 minuti dall'ultima visualizzazione
			if(!okGenAd){
				DateTime tn = DateTime.Now;
				DateTime tl = Convert.ToDateTime (timeLast);
				TimeSpan tsDelta = tn - tl;
				if (tsDelta.TotalMinutes > MIN_SHOW) {
					okGenAd = true;
				}
			}
			if (okGenAd) {
				var options = new ShowOptions { resultCallback = HandleShowResult };
				Advertisement.Show (NAME_AD, options);
			}
		} else {
			PlayerPrefs.SetInt("okShowAD",0);
			initAd ();
		}
	}
	
	private static void HandleShowResult(ShowResult result)
	{
		switch (result)
		{
		case ShowResult.Finished:
			//settare il checkk sulla gui
			PlayerPrefs.SetInt("okShowAD",ISOK);
			Debug.Log("The ad was successfully shown.");
			PlayerPrefs.SetString("timeLastView",DateTime.Now.ToString());
			break;
		case ShowResult.Skipped:
			PlayerPrefs.SetInt("okShowAD",ISOK);
			Debug.Log("The ad was skipped before reaching the end.");
			break;
		case ShowResult.Failed:
			Debug.LogError("The ad failed to be shown.");
			PlayerPrefs.SetInt("okShowAD",0);
			initAd ();
			break;
		}
	}
}
