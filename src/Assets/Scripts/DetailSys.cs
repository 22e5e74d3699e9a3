/*
 * Shows one page of the system's bets, two per page, placing a TypeScommessa instance for each
 * below the title. The current page number lives in PlayerPrefs under "pageDatailCurr". Both
 * buttons change it and reload the scene so Start rebuilds the page, and going back from page 1
 * returns to the summary scene.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class DetailSys : MonoBehaviour
{
    public GameObject TypeScommessa;
    public Canvas cont;
    public Text titolo;
    public Button  bnNext;
    private GameObject info;

    private const float deltaY = 510f;

    private int pageDetailCurr=1;
    private int numScom4Page=2;
    private int numMaxPage = 1;

    public void Start()
    {
        pageDetailCurr = PlayerPrefs.GetInt("pageDatailCurr");
        Vector3 posInit = titolo.transform.localPosition;
        float pos = posInit.y-30;
        info = GameObject.Find("INFO_SYSTEM");
        Hashtable svilSys = CalcolaSistemi.getSvilSistema(info);
        // Rounds up for two per page: 5 bets give 2.5+0.5=3 pages, while 4 bets give 2.5,
        // truncated to 2.
        float resto =  (float)svilSys.Count/numScom4Page + 0.5f;
        numMaxPage = (int) resto;
        int idx4Elenco = ((pageDetailCurr-1) * numScom4Page);
        for (int i=0;i< numScom4Page;i++)
        {
            // Bet keys in the core system table are 1-based, so page 2 shows keys 3 and 4.
            int idx = idx4Elenco + 1 + i;
            if (idx > svilSys.Count)
            {break;}
            GameObject scomm = Instantiate(TypeScommessa, cont.transform);
            float posY = pos - (i * deltaY);
            Vector3 posNew = new Vector3(0, posY, 0);
            StrSistemaInfo infoUI = info.GetComponent<StrSistemaInfo>();
            scomm.GetComponent<Scommessa>().init(idx, infoUI.getAllDescrEv(), infoUI.getAllQuotaEv(), svilSys, infoUI.getImportoSc());

            scomm.transform.localPosition = posNew;
        }
        // Next is hidden on the last page.
        if (pageDetailCurr == numMaxPage)
            bnNext.gameObject.SetActive(false);
    }
    public void clickBnPrev()
    {
        Debug.Log("Click Prev --> Riepilogo Sistema");
        pageDetailCurr = pageDetailCurr - 1;
        if (pageDetailCurr == 0)
        {
            SceneManager.LoadScene("RiepilogoSys");
        }
        else
        {
            PlayerPrefs.SetInt("pageDatailCurr", pageDetailCurr);
            SceneManager.LoadScene("DetailSys");
        }
    }
    public void clickBnNext()
    {
        Debug.Log("Click Next --> Dettaglio Next");
        PlayerPrefs.SetInt("pageDatailCurr", pageDetailCurr = pageDetailCurr + 1);
        SceneManager.LoadScene("DetailSys");
    }
}
