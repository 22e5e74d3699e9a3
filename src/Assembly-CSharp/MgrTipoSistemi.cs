using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MgrTipoSistemi : MonoBehaviour {
	//indica il prefabbricato da inserire in scena
	public GameObject typeItemTipo; 
	//rettangolo cpontiene gli itemo
	public GameObject TipoSistemi; 

	public Text txtTitolo;
	//testo con il numero degli eventi in gioco
	public Text txtNumEve;

	public ToggleGroup tgGroup;

	private const float deltaY = 70;

	private int numeroEv;

	private GameObject[] selectSistema;

	// Use this for initialization
	void Start () {
		// This is 0 when nothing has been stored.
		int tipoSist = PlayerPrefs.GetInt("tipoSiStema");
		//se metto valore negativo torna quello della variabile locale di classe
		numeroEv = PlayerPrefs.GetInt("numeroEv",numeroEv);
		txtNumEve.text = "Eventi in gioco -"+numeroEv+"-";
		//inserisce un item per ogni tipo di sistema
		ArrayList tipoSistemi = SharedInfo.getTipoSistemi (numeroEv);
		selectSistema = new GameObject[tipoSistemi.Count];
		Vector3 pos = txtTitolo.transform.localPosition;
		// The first item sits 120 below the title, and each next one deltaY lower. Example: i=2
		// gives Y-140.
		float Y = pos.y - 120;
		for(int i=0;i<tipoSistemi.Count;i++){
			float valY = Y - (i*deltaY);
			Vector3 relPos = new Vector3(0,valY,0);
			selectSistema[i] = Instantiate(typeItemTipo, TipoSistemi.transform);
			selectSistema[i].GetComponent<ItemTipoSistema>().setGroupToggle(tgGroup);
			selectSistema[i].GetComponent<ItemTipoSistema>().setDescrSys ((string)tipoSistemi[i]);
			selectSistema[i].GetComponent<ItemTipoSistema>().setCheck (false);
			// The id joins event count and position. Example: 4 events, i=2 gives 402. A match
			// with the stored tipoSiStema pre-checks the item.
			int idxValSys = numeroEv*100+i;
			selectSistema[i].GetComponent<ItemTipoSistema>().setIdxSistema (idxValSys);
			//controllo dela check-box che contrassegna la selection della tipologia di distema
			if(idxValSys==tipoSist){
				selectSistema[i].GetComponent<ItemTipoSistema>().setCheck(true);
			}
			selectSistema[i].transform.localPosition = relPos;
		}
	}
}
