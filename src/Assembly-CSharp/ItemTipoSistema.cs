/*
 * Wraps one system type as a labelled toggle that keeps its index, so callers can group it, read
 * or set its check, and find its index again.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ItemTipoSistema: MonoBehaviour {
	public Toggle togg;
	public Text label;
	private int idxTypeSys;
	// Use this for initialization
	void Start () {
	}
	public void setGroupToggle(ToggleGroup tg){
		this.togg.group = tg;
	}
	public void setDescrSys(string desc){
		label.text = desc;
	}
	public bool isCheck(){
		return togg.isOn;
	}
	public void setCheck(bool state){
		togg.isOn = state;
	}
	public void setIdxSistema(int idx){
		// Renames the toggle's object from the index, so index 3 gives TG3.
		this.togg.name = "TG" + idx;
		this.idxTypeSys = idx;
	}
	public int getIdxSistema(){
		return this.idxTypeSys;
	}
}
