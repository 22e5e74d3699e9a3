using UnityEngine;
using System.Collections;

public class StrSistemaInfo : MonoBehaviour {
	private int numeroEventi;
	private int numScomm;
	// import specificato dall'utente per la scommessa
	private float impSc;
	private int tipoSistema;
	Hashtable descrEv = new Hashtable ();
	Hashtable quoteEv = new Hashtable ();

	public void addEvento(int idx,string desc,float quota){
		if (descrEv.Contains (idx)) {
			descrEv.Remove (idx);
			quoteEv.Remove (idx);
		}
		descrEv.Add (idx, desc);
		quoteEv.Add (idx, quota);
	}
	public void setNumeroEventi(int num){
		numeroEventi = num;
	}
	//UTENTE
	public void setTipoSistema(int idx){
		tipoSistema = idx;
	}
	//automatico ma anche utente
	public void setImportoSc(float imp){
		impSc = imp;
	}
	public void setNumeroScomm(int numSc){
		numScomm = numSc;
	}
	public int getNumeroEv(){
		return numeroEventi;
	}
	public float getImportoSc(){
		return impSc;
	}
	public string getDescrEv(int idx){
		return descrEv [idx]!=null ? (string)descrEv [idx] : System.String.Empty;
	}
	public float getQuotaEv(int idx){
		return quoteEv [idx]!=null ? (float)quoteEv [idx] : 0;
	}
	public int getTipoSistema(){
		return tipoSistema;
	}
	public int getNumeroScomm(){
		return numScomm;
	}
	public Hashtable getAllDescrEv(){
		return descrEv;
	}
	public Hashtable getAllQuotaEv(){
		return quoteEv;
	}
	//la vincita di una scommessa è la moltiplicazione di tutte le quote dei vari
	// eventi di una scommessa moltiplicay per l'importo della scommessa
	public float getVincitaScom(int[] scom){
		float impVincitaSc = this.impSc;
		//vado a moltiplicare tutte le quote delgi eventi della scommessa per l'import
		for (int i = 0; i < scom.Length; i++){
			impVincitaSc*=getQuotaEv (scom [i]);
		}
		return impVincitaSc;
	}
}
