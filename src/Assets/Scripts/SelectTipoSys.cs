/*
 * Lets the user pick a system type and stake and writes both to the StrSistemaInfo on INFO_SYSTEM.
 * It then moves to the summary scene only if the ad check passes. Start needs INFO_SYSTEM to exist
 * already.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SelectTipoSys : MonoBehaviour
{
    /// <summary>
    /// Default stake, used when the stored stake is 0 or the typed text does not parse.
    /// </summary>
    private const float impDef =2;
    private GameObject info;
    public InputField impSc;
    public GameObject tipoSistem;
    public Text internetInfo;

    // Start is called before the first frame update
    void Start()
    {
        info = GameObject.Find("INFO_SYSTEM");
        string impIni = string.Empty+ info.GetComponent<StrSistemaInfo>().getImportoSc();
        // A stored stake of 0 counts as unset, so the default 2 is shown instead.
        impSc.text = (impIni == "0")? string.Empty + impDef : impIni;
    }
    public void clickBnPrev()
    {
        Debug.Log("Click Prev --> Set eventi");
        SceneManager.LoadScene("SetEventi");
    }
    public void clickBnNext()
    {
        Debug.Log("Click Next --> Calcolo Sistema");
        ToggleGroup[]  tg1= tipoSistem.GetComponentsInChildren<ToggleGroup>();
        // Only the first ToggleGroup under tipoSistem is read, and the first active toggle is
        // used; if none is on, the type stays unchanged.
        foreach (Toggle interruptor in tg1[0].ActiveToggles())
        {
            if (interruptor.isOn)
            {
                Debug.Log("check " + interruptor.name);
                // The type id is the toggle's name from its third character on, e.g. "xx4" gives
                // 4; int.Parse throws if that part is not a number.
                int idTipoSistema = int.Parse(interruptor.name.Substring(2));
                PlayerPrefs.SetInt("tipoSiStema", idTipoSistema);
                info.GetComponent<StrSistemaInfo>().setTipoSistema(idTipoSistema);
                break;
            }
  
        }
        float importo;
        info.GetComponent<StrSistemaInfo>().setImportoSc( float.TryParse(impSc.text, out importo) ? importo : impDef);
        MgrAd.ShowRewardedAd();
        // Same ad gate as the main menu: only MgrAd.ISOK leads on to the summary scene.
        int isOk = PlayerPrefs.GetInt("okShowAD");
        if (isOk == MgrAd.ISOK)
        {
            internetInfo.text = string.Empty;
            SceneManager.LoadScene("RiepilogoSys");
        }
        else
        {
            internetInfo.text = "Connessione Internet Assente !";
        }
        Debug.Log("Click Next --> Calcolo Sistema");
    }

}
