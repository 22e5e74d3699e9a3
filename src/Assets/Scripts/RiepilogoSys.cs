/*
 * Shows a summary of the system held by the persistent INFO_SYSTEM object: the total stake, event
 * count, combination count and error count. It then adds one result row for each error level whose
 * minimum or maximum win is above zero. The buttons go back to system selection, open the detail
 * pages at page one, or open the save screen in save mode.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class RiepilogoSys : MonoBehaviour
{
    private GameObject info;

    public Text impGiocato;
    public Text numEventi;
    public Text numScomm;
    public Text numErrori;

    public GameObject typeItemRisul;
    public RectTransform pnl;
    private const float deltaY = 60f;
    public void Start()
    {
        info = GameObject.Find("INFO_SYSTEM");

        // Each entry is read as a two-float array, minimum win then maximum win, keyed by the ints
        // 0 to Count-1; a missing key would cast to null and fail when indexed.
        Hashtable info4Errori = CalcolaSistemi.calcolaSistema(info);

        Vector3 posInit = pnl.transform.localPosition;
        float posYInit = posInit.y - 400;

        // The total stake is the amount per combination times the number of combinations: 0.5
        // times 64 gives 32.
        float impResult = info.GetComponent<StrSistemaInfo>().getImportoSc() * info.GetComponent<StrSistemaInfo>().getNumeroScomm();
        impGiocato.text = string.Empty + impResult;
        numEventi.text = string.Empty + info.GetComponent<StrSistemaInfo>().getNumeroEv();
        numScomm.text = string.Empty + info.GetComponent<StrSistemaInfo>().getNumeroScomm();

        numErrori.text = string.Empty + SharedInfo.getError4Sys(info.GetComponent<StrSistemaInfo>().getTipoSistema());
        
        for (int i = 0; i < info4Errori.Count; i++)
        {
            
            float[] infoError = (float[])info4Errori[i];
            if (infoError[0] > 0 || infoError[1] > 0)
            {
                // The offset uses i, not the number of rows shown, so skipped error levels leave
                // gaps: with pnl at y 100, row i=2 sits at 100-400-120 = -420.
                float posY = posYInit - (i * deltaY);
                Vector3 posNew = new Vector3(0, posY, 0);
                GameObject it = Instantiate(typeItemRisul, pnl.transform);
          
                it.GetComponent<ItemRisul>().setNumErrori(i);
                it.GetComponent<ItemRisul>().setVincMin(infoError[0]);
                it.GetComponent<ItemRisul>().setVincMax(infoError[1]);
                it.transform.localPosition = posNew;
            }
           
        }
    }
    public void clickBnPrev()
    {
        Debug.Log("Click Prev --> Scelta Tipo Sistema");
        SceneManager.LoadScene("SelectSystem");
    }
    public void clickBnNext()
    {
        Debug.Log("Click Next --> Dettaglio Sistema");
        PlayerPrefs.SetInt("pageDatailCurr", 1);
        SceneManager.LoadScene("DetailSys");
    }
    public void saveSistema()
    {
        Debug.Log("Click Prev --> Salva Sistema");
        // SaveLoadSys reads this value in its Start to choose save mode over load mode.
        PlayerPrefs.SetString("isSave", "save");
        SceneManager.LoadScene("SaveLoad");

    }
}
