/*
 * Shows one event row's index label and editable description and odds fields, and reads the
 * description back as text and the odds as a number.
 */
using UnityEngine;
using UnityEngine.UI;

public class EventoUI : MonoBehaviour {
	public Text idxT;
	public InputField descr;
	public InputField quota;

	public void setTxtIdx(string idx){
		idxT.text = idx;
	}
	public void setTxtDescr(string des){
		descr.text = des;
	}
	public void setTxtQuota(string qt){
		quota.text = qt;
	}
	public string getDescrEv(){
		return descr.text;
	}
	public float getQuotaEv(){
		// float.Parse throws on empty or non-numeric text and follows the current culture's
		// decimal separator.
		return float.Parse(quota.text);
	}
	public void setReadOnly(){
		descr.enabled = false;
		quota.enabled = false;
	}
}
