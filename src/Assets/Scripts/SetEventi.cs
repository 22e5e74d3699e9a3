/*
 * Builds one editable row per event and copies the edited rows into the persistent INFO_SYSTEM
 * object before moving on to system selection. The row count comes from the numeroEv preference.
 * If no INFO_SYSTEM exists, one is created and the rows get default names and a 1.5 quota.
 * Otherwise the rows show the descriptions and quotas already stored, as after a load.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SetEventi : MonoBehaviour
{
    public GameObject typeInfoSys;
    public GameObject typeEventoInfo;
    public Canvas cont;
    public Text txtDescr;
    private const float deltaY = 60f;
    private int numeroEv;
    private const float qtDef = 1.5f;
 
    private GameObject[] eveInfo;
    /// <summary>
    /// Static, so the object found or created in Start is shared by every instance and used again
    /// by clickBnNext.
    /// </summary>
    public static GameObject infoSys;
    void Start()
    {
        numeroEv = PlayerPrefs.GetInt("numeroEv");
        infoSys = GameObject.Find("INFO_SYSTEM");
    
        if (infoSys == null)
        {
            infoSys = Instantiate(typeInfoSys);
            DontDestroyOnLoad(infoSys.gameObject);
            infoSys.name = "INFO_SYSTEM";
            Vector3 posInit = txtDescr.transform.localPosition;
            // Rows start 50 below the description label and step down 60 each: with the label at y
            // 100, row 0 is at 50 and row 2 is at -70.
            float posYInit = posInit.y - 50;

            eveInfo = new GameObject[numeroEv];
            for (int i = 0; i < numeroEv; i++)
            {
                float posY = posYInit - (i * deltaY);
                Vector3 posNew = new Vector3(0, posY, 0);
                eveInfo[i] = Instantiate(typeEventoInfo, cont.transform);
                int evento = i + 1;
                eveInfo[i].GetComponent<EventoUI>().setTxtIdx(evento + ")");
                eveInfo[i].GetComponent<EventoUI>().setTxtDescr("Evento " + evento);
                eveInfo[i].GetComponent<EventoUI>().setTxtQuota(string.Empty + qtDef);
                eveInfo[i].transform.localPosition = posNew;
            }
        }
        else
        { 
            Vector3 posInit = txtDescr.transform.localPosition;
            float posYInit = posInit.y - 50;

            eveInfo = new GameObject[numeroEv];
            for (int i = 0; i < numeroEv; i++)
            {
                float posY = posYInit - (i * deltaY);
                Vector3 posNew = new Vector3(0, posY, 0);
                eveInfo[i] = Instantiate(typeEventoInfo, cont.transform);
                int evento = i + 1;
                eveInfo[i].GetComponent<EventoUI>().setTxtIdx(evento + ")");
                // StrSistemaInfo numbers events from 1, so row i reads event i+1.
                eveInfo[i].GetComponent<EventoUI>().setTxtDescr(infoSys.GetComponent<StrSistemaInfo>().getDescrEv(evento));
                eveInfo[i].GetComponent<EventoUI>().setTxtQuota(string.Empty + infoSys.GetComponent<StrSistemaInfo>().getQuotaEv(evento));
                eveInfo[i].transform.localPosition = posNew;
            }

        }
    }
    public void clickBnPrev()
    {
        Debug.Log("Click Prev --> Scelta numeroavvenimenti");
        // INFO_SYSTEM stays alive, so coming back to this scene takes the stored-data branch of
        // Start.
        SceneManager.LoadScene("SelectNumberEvent");
    }
    public void clickBnNext()
    {
        
        for (int i = 0; i < numeroEv; i++)
        {
            // Each row is written back with the same 1-based numbering used when the rows were
            // filled.
            infoSys.GetComponent<StrSistemaInfo>().addEvento(i + 1, eveInfo[i].GetComponent<EventoUI>().getDescrEv(), eveInfo[i].GetComponent<EventoUI>().getQuotaEv());
        }
        infoSys.GetComponent<StrSistemaInfo>().setNumeroEventi(numeroEv);
        SceneManager.LoadScene("SelectSystem");
    }
}
