/*
 * Saves a betting system as a plain text file with one value per line, reads such a file back, and
 * builds the labels for five save slots. Every method uses the parent folder of
 * Application.persistentDataPath, found by cutting the path at its last '/'. saveSistema takes its
 * data from the StrSistemaInfo component on the INFO_SYSTEM object. getSistemiSave reads only the
 * first two lines of each file whose name starts with MySystem2000: the slot number and the save
 * time.
 */
using UnityEngine;
using System.Collections;
using System; //scrittura date
using System.IO;//utilizzo di directory

public class MgrDataFile : MonoBehaviour {
	private const int NUM_MAX_FILE = 5;

	public static void saveSistema(string nome,int idxSysSave)
	{
		string pathLocal = Application.persistentDataPath;
		// Drops the last path segment, so /data/app/files becomes /data/app and the files sit
		// beside the persistent folder rather than inside it.
		pathLocal = pathLocal.Substring(0,pathLocal.LastIndexOf('/'));
		pathLocal = Path.Combine(pathLocal,nome);
		
		GameObject infoSistem = GameObject.Find ("INFO_SYSTEM");
		//creo una variabile di tipo StrSitemaInfo
		Hashtable eventiSist = infoSistem.GetComponent<StrSistemaInfo>().getAllDescrEv ();
		Hashtable quoteEv = infoSistem.GetComponent<StrSistemaInfo>().getAllQuotaEv ();
		// Six header lines (slot, time, event count, system type, stake, number of bets), then one
		// line for each description and one for each odds value.
		int numLinee = eventiSist.Count + quoteEv.Count + 6;
		string[] line = new string[numLinee];
			//indice sistema
		line[0] = idxSysSave + System.String.Empty;
			//data tempo per indicare il momento di salvataggio
		line[1] =  DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
			//numero eventi
		line[2] = eventiSist.Count + System.String.Empty;
			//tipoSistema
		line[3] = infoSistem.GetComponent<StrSistemaInfo>().getTipoSistema () + System.String.Empty;
			//importo scommessa
		line[4] = infoSistem.GetComponent<StrSistemaInfo>().getImportoSc () + System.String.Empty;
			//numeo scommesse
		line [5] = infoSistem.GetComponent<StrSistemaInfo>().getNumeroScomm () + System.String.Empty;
		int j = 0;
		for (int i=1;i<=eventiSist.Count;i++) {
			line[i+5] = (string)eventiSist[i];
			j = i + 5;
		}
		for (int i=1;i<=quoteEv.Count;i++) {
			line[i+j] = System.String.Empty + quoteEv[i];
		}
		File.WriteAllLines(pathLocal,line);
	}
	public static string[] loadSistema(string nome)
	{
		string pathLocal = Application.persistentDataPath;
		pathLocal = pathLocal.Substring(0,pathLocal.LastIndexOf('/'));
		pathLocal = Path.Combine(pathLocal,nome);
		
		string[] lines = File.ReadAllLines(pathLocal);
		return lines;
	}
	//ritorna un array di 5 stringhe che indicano il numero del sistema verificando
	//la presenza di 5 file con Nome MySystem"idx".txt
	public static string[] getSistemiSave()
	{
		string[] result = new string[NUM_MAX_FILE];
		
		string pathLocal = Application.persistentDataPath;
		pathLocal = pathLocal.Substring(0,pathLocal.LastIndexOf('/'));
		DirectoryInfo dinfo = new DirectoryInfo(pathLocal);
			//verifico la presenza di 5 file con prefisso MySystem2000
		try{
			FileInfo[] Files = dinfo.GetFiles();
			for(int i=0; i < Files.Length; i++){
				string fileName = Files[i].Name;
				if (fileName.StartsWith("MySystem2000")) {
					string pathLocModel = Application.persistentDataPath;
					pathLocModel = pathLocModel.Substring (0, pathLocModel.LastIndexOf ('/'));
					pathLocModel = Path.Combine (pathLocModel, fileName);
					string[] lines = File.ReadAllLines (pathLocModel);
					int idxSys=int.Parse (lines[0]);
					string varDate=lines[1];
					result [idxSys-1] = "Sistema "+idxSys+" - "+varDate;
				}
			}
			for (int i = 0; i < NUM_MAX_FILE; i++) {
				if (result [i] == null) {
					result [i] = "Sistema "+(i+1);
				}
			}
		}catch(Exception exce){
			Debug.Log("Error open dir ----> "+exce);
		}
		return result;
	}
}
