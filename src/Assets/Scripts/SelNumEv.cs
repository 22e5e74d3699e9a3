/*
 * Saves the chosen event count under numeroEv, which SetEventi reads on start, then opens that
 * scene; Prev returns to the main menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SelNumEv : MonoBehaviour
{
    public void clickBnScelta(int numeroEv)
    {

        Debug.Log("Scelta Numero Avvenimento !  -->" + numeroEv);
        PlayerPrefs.SetInt("numeroEv", numeroEv);
        SceneManager.LoadScene("SetEventi");
    }
    public void clickBnPrev()
    {
        Debug.Log("Click Prev --> main menu");
        SceneManager.LoadScene("MainMenu");
    }
}
