/*
 * Handles the main menu buttons for load, new and exit. Start destroys any leftover INFO_SYSTEM
 * object, so later scenes don't reuse data from an earlier system.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour
{
    public Text internetInfo;
    public void Start()
    {
        GameObject info  = GameObject.Find("INFO_SYSTEM");
        if (info != null)
        {
            Debug.Log("Destroy INFO !!!!!");
            Destroy(info);
        }
    }
    public void pushLoad()
    {
        Debug.Log("Load !!!!");
        PlayerPrefs.SetString("isSave", "load");
        SceneManager.LoadScene("SaveLoad");
    }
    public void pushNew()
    {
        MgrAd.ShowRewardedAd();
        // Moves on only if the "okShowAD" preference equals MgrAd.ISOK after the rewarded ad call;
        // otherwise the scene stays and shows the no-connection message.
        int isOk =PlayerPrefs.GetInt("okShowAD");
        if (isOk == MgrAd.ISOK)
        {
            internetInfo.text = string.Empty;
            SceneManager.LoadScene("SelectNumberEvent");
        }
        else
        {
            internetInfo.text = "Connessione Internet Assente !";
        }
        Debug.Log("NEW !!!!");
    }
    public void pushExit()
    {
        Debug.Log("EXIT !!!!");
        Application.Quit();
    }
}
