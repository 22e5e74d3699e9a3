/*
 * Lists five saved systems on buttons and, depending on the isSave preference set before this
 * scene loads, either saves the current system into the chosen slot or loads a system from it.
 * Loading replaces INFO_SYSTEM with a new persistent instance filled from the file's fields. It
 * stores the event count and system type in PlayerPrefs, then opens SetEventi, which finds the
 * loaded object and shows its events.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SaveLoadSys : MonoBehaviour
{
    private bool isSave;
    public GameObject typeInfoSys;
    public Text titolo;

    public Button sys1;
    public Button sys2;
    public Button sys3;
    public Button sys4;
    public Button sys5;
    // Start is called before the first frame update
    void Start()

    {
        if (PlayerPrefs.GetString("isSave") == "save")
        {
            titolo.text = "Salva Sistema";
            isSave = true;
        }
        else
        {
            titolo.text = "Carica Sistema";
            isSave = false;
        }
        // At least five entries are needed, one per button; each label is the first Text found
        // under its button.
        string[] elencoSis = MgrDataFile.getSistemiSave();
        for (int i=0; i < 5; i++)
        {
            switch (i)
            {
                case 0:
                    sys1.GetComponentsInChildren<Text>()[0].text = elencoSis[i];
                    break;
                case 1:
                    sys2.GetComponentsInChildren<Text>()[0].text = elencoSis[i];
                    break;
                case 2:
                    sys3.GetComponentsInChildren<Text>()[0].text = elencoSis[i];
                    break;
                case 3:
                    sys4.GetComponentsInChildren<Text>()[0].text = elencoSis[i];
                    break;
                case 4:
                    sys5.GetComponentsInChildren<Text>()[0].text = elencoSis[i];
                    break;
            }
        }
    }
    public void saveLoadSystem(int myIdx)
    {
        // Slot 3 gives "MySystem2000_3.system2000".
        string fileName = "MySystem2000_"+myIdx+".system2000";

        if (isSave)
        {
            MgrDataFile.saveSistema(fileName, myIdx);
            // In save mode this returns to RiepilogoSys.
            clickBnPrev();
        }
        else
        {
            GameObject info = GameObject.Find("INFO_SYSTEM");
            if (info != null)
            {
                Debug.Log("Destroy INFO !!!!!");
                Destroy(info);
            }
            string[] lettura = MgrDataFile.loadSistema(fileName);
            info = Instantiate(typeInfoSys);
            // The object is kept across scene loads and named so that later scenes can reach it
            // with GameObject.Find.
            DontDestroyOnLoad(info.gameObject);
            info.name = "INFO_SYSTEM";
            // Field layout: index 2 is the event count, 3 the system type, 4 the stake and 5 the
            // combinations, then n descriptions from index 6 followed by n quotas; int.Parse and
            // float.Parse throw on text that is not a number.
            int numeroEventi = int.Parse(lettura[2]);
            PlayerPrefs.SetInt("numeroEv", numeroEventi);
            info.GetComponent<StrSistemaInfo>().setNumeroEventi(numeroEventi);
            info.GetComponent<StrSistemaInfo>().setImportoSc(float.Parse(lettura[4]));
            info.GetComponent<StrSistemaInfo>().setTipoSistema(int.Parse(lettura[3]));
            PlayerPrefs.SetInt("tipoSiStema", int.Parse(lettura[3]));
            info.GetComponent<StrSistemaInfo>().setNumeroScomm(int.Parse(lettura[5]));
            // With 3 events, the descriptions are at indexes 6 to 8 and the quotas at 9 to 11.
            int idx = 6 + numeroEventi;
            for (int i = 0; i < numeroEventi; i++)
            {
                info.GetComponent<StrSistemaInfo>().addEvento(i+1, lettura[i + 6],float.Parse(lettura[i + idx]));
            }
            SceneManager.LoadScene("SetEventi");

        }

    }
    public void clickBnPrev()
    {
        Debug.Log("Click Prev --> Riepilogo Sistema");
        if (!isSave)
        {
            SceneManager.LoadScene("MainMenu");
        }
        else
        {
            SceneManager.LoadScene("RiepilogoSys");
        }
    }
}
