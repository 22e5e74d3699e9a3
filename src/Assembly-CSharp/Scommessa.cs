/*
 * Fills one bet panel: it lists the events of a bet as read-only rows, 60 units apart below the
 * title, and shows the combined odds and the payout.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Scommessa : MonoBehaviour {
	public Text titolo;
	//indica il prefabbricato da inserire in scena
	public GameObject TypeEvento; 
	//rettangolo cpontiene gli itemo
	public RectTransform item; 

	public Text quota;
	public Text vincita;

	private GameObject[] eveInfo;
	
	private const float deltaY = 60;

	public void Start(){
	}
	public void init(int idx,Hashtable descr,Hashtable quote,Hashtable coreBolle,float impSc){
		Vector3 pos = titolo.transform.localPosition;
		float Y = pos.y - 10;
		// coreBolle maps the bet number to an int array of event keys, which are used to look up
		// descr and quote.
		int[] eveScomm = (int[])coreBolle [idx];
		eveInfo = new GameObject[eveScomm.Length];
		float qu = 1;
		for(int i=0;i<eveScomm.Length;i++){
			float valY = Y - (i*deltaY);
			Vector3 relPos = new Vector3(0,valY,0);
			eveInfo[i] = Instantiate(TypeEvento, item.transform);
			eveInfo[i].GetComponent<EventoUI>().setTxtIdx((i+1)+")");
			eveInfo[i].GetComponent<EventoUI>().setTxtDescr((string)descr[eveScomm[i]]);
			eveInfo[i].GetComponent<EventoUI>().setTxtQuota(""+quote[eveScomm[i]]);
			Debug.Log("QUOTA "+eveScomm[i]+" "+quote[eveScomm[i]]);
			// Multiplies all the odds together; this cast works only if the quote values are boxed
			// floats. With odds 1.5 and 2.0 and a stake of 10, quota shows 3 and vincita shows 30.
			qu *= (float)quote[eveScomm[i]];
			eveInfo[i].GetComponent<EventoUI>().setReadOnly();
			eveInfo[i].transform.localPosition = relPos;
		}
		this.titolo.text = "Scommessa N° "+idx;
		this.quota.text = qu+"";
		this.vincita.text = (qu*impSc)+"";
	}
}
