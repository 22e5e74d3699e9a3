/*
 * Fills one result row with an error count and minimum and maximum winnings, each shown in its
 * default string form.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemRisul : MonoBehaviour {
	public Text numErr;
	public Text vincMin;
	public Text vincMax;
	public void setNumErrori(int numEr){
		numErr.text = string.Empty + numEr;
	}
	public void setVincMin(float impo){
		vincMin.text = string.Empty + impo;
	}
	public void setVincMax(float impo){
		vincMax.text = string.Empty + impo;
	}
}
