/*
 * Computes, for a betting system, the lowest and highest total winnings reachable with each number
 * of wrong events. calcolaSistema builds every set of wrong events for each error count as
 * ascending int arrays, using calcolaCombErrori, chkNewComb and addError. It then passes each set
 * to calcolaVinc, which scores it with calcolaVinc4Error. Bets come from SharedInfo.getCoreSys as
 * a Hashtable keyed 1..Count, each value an array of event numbers. Payouts come from
 * StrSistemaInfo.getVincitaScom.
 */
using System.Collections;
using UnityEngine;

public class CalcolaSistemi : MonoBehaviour
{
    public static Hashtable calcolaSistema(GameObject info)
    {
        int tipoSistema = info.GetComponent<StrSistemaInfo>().getTipoSistema();
        Debug.Log("----> Tipo Sistema " + tipoSistema);
        Hashtable idxCoreSysSvil = SharedInfo.getCoreSys(tipoSistema);
        info.GetComponent<StrSistemaInfo>().setNumeroScomm(idxCoreSysSvil.Count);
        int numEvent = info.GetComponent<StrSistemaInfo>().getNumeroEv();
        // Indexed by error count; slot 0 stays null so calcolaVinc treats zero errors as every bet
        // winning.
        Hashtable[] combErrori = new Hashtable[numEvent+1];
        combErrori[0] = null;
        Hashtable combErr1Error = new Hashtable();
        // Single-error combinations use keys 0..numEvent-1 and event numbers 1..numEvent, e.g.
        // numEvent 3 gives {1},{2},{3}.
        for (int i = 0; i < numEvent; i++)
        {
            int[] errore = new int[1];
            errore[0] = (i + 1);
            combErr1Error.Add(i, errore);
        }
        combErrori[1] = combErr1Error;
        Hashtable combErrorPrec = combErr1Error;
        for (int numError = 2; numError <= numEvent; numError++)
        {
            Hashtable combEr = calcolaCombErrori(numEvent, numError, combErrorPrec);
            combErrori[numError] = combEr;
            combErrorPrec = combEr;
        }
        
        Hashtable info4Errore = new Hashtable();
        // Key i holds {min, max} winnings when exactly i events are wrong; key 0 holds the full
        // payout twice.
        for (int i = 0; i < numEvent; i++)
        {
            Hashtable combErr = combErrori[i];
            float[] vinc=calcolaVinc(info.GetComponent<StrSistemaInfo>(), combErr);
            info4Errore.Add(i , vinc);
        }
        
        return info4Errore;
    }
    /// <summary>
    /// Sums the payout of each bet that shares no event with errori, e.g. bets {1,2},{1,3},{2,3}
    /// with errori {1} pay only for {2,3}.
    /// </summary>
    private static float calcolaVinc4Error(StrSistemaInfo sysInfo, int[]errori)
    {
        float vinc = 0.0f;
        Hashtable idxCoreSysSvil = SharedInfo.getCoreSys(sysInfo.getTipoSistema());
        for (int sett = 0 ; sett< idxCoreSysSvil.Count;sett++)
        {
            int[] elencoEventi = (int[])idxCoreSysSvil[sett + 1];
            // Stays true only when no error event appears in this bet; the first match stops both
            // loops and the bet is skipped.
            bool isErrContained = true;
            for (int numErr = 0; numErr < errori.Length && isErrContained; numErr++)
            {
                for (int numeEventi = 0; numeEventi < elencoEventi.Length; numeEventi++)
                {
                    if (elencoEventi[numeEventi] == errori[numErr])
                    {
                        isErrContained = false;
                        break;
                    }
                }
            }
            if (isErrContained)
            {
                vinc += sysInfo.getVincitaScom(elencoEventi);
            }
        }
        return (vinc);
    }
    /// <summary>
    /// Payout when every bet wins, the sum over all bets, used for the zero-error case.
    /// </summary>
    private static float calcolaMaxVincita(StrSistemaInfo sysInfo)
    {
        float vinc = 0.0f;
        Hashtable idxCoreSysSvil = SharedInfo.getCoreSys(sysInfo.getTipoSistema());
        for (int sett = 0; sett < idxCoreSysSvil.Count; sett++)
        {
            int[] elencoEventi = (int[])idxCoreSysSvil[sett + 1];
            vinc += sysInfo.getVincitaScom(elencoEventi);
        }
        return (vinc);
    }
    public static float[] calcolaVinc(StrSistemaInfo sysInfo, Hashtable combErr)
    {
        // vinc[0] is the minimum, seeded with -1 to mean not set yet; vinc[1] is the maximum,
        // seeded with 0.
        float[] vinc = new float[2] { -1, 0 };
        int numErrori=0;
        // A null set means zero errors, so min and max both become the full payout.
        if (combErr!=null) { 
            for (int numErroriElenco = 0; numErroriElenco < combErr.Count; numErroriElenco++)
            {
                int[] errori = (int[])combErr[numErroriElenco];
                numErrori = errori.Length;
                float vincitaTmp = calcolaVinc4Error(sysInfo, errori);
                if (vinc[0] == -1 || vinc[0] > vincitaTmp)
                {
                    vinc[0] = vincitaTmp;
                }
                if (vinc[1] < vincitaTmp)
                {
                    vinc[1] = vincitaTmp;
                }
            }
        }
        else
        {
            vinc[0] = calcolaMaxVincita(sysInfo);
            vinc[1] = vinc[0];
        }
        Debug.Log("Errori [" + numErrori + "] Vincita Minima [" + vinc[0] + "] - Vincita Max [" + vinc[1] + "]");

        return vinc;
    }
    public static Hashtable getSvilSistema(GameObject info)
    {
        int tipoSistema = info.GetComponent<StrSistemaInfo>().getTipoSistema();
        Hashtable idxCoreSysSvil = SharedInfo.getCoreSys(tipoSistema);
        return (idxCoreSysSvil);
    }
    /// <summary>
    /// Extends each shorter combination with every larger event, so each k-error set appears once
    /// in ascending order; e.g. numeve 3 turns {1},{2},{3} into {1,2},{1,3},{2,3}.
    /// </summary>
    private static Hashtable calcolaCombErrori(int numeve, int tipoComb, Hashtable combErrPrec)
    {

        Hashtable combErrElenco = new Hashtable();
        int idxComb = 0;
        for (int numErrPrec = 0; numErrPrec < combErrPrec.Count; numErrPrec++)
        {
            for (int evento = 1; evento <= numeve; evento++)
            {
                if (chkNewComb((int[])combErrPrec[numErrPrec], evento))
                {
                    int[] combErr = addError((int[])combErrPrec[numErrPrec], evento);
                    // Keys stay consecutive from 0 so callers can walk them with a Count-based
                    // loop.
                    combErrElenco.Add(idxComb++, combErr);
                }
            }
        }
        return (combErrElenco);
    }
    /// <summary>
    /// Returns a new array one longer with newErr appended; the input array is left as it was.
    /// </summary>
    public static int[] addError(int[] combErr, int newErr)
    {
        int[] combErrNew = new int[combErr.Length + 1];
        for (int i = 0; i < combErr.Length; i++)
        {
            combErrNew[i] = combErr[i];
        }
        combErrNew[(combErrNew.Length - 1)] = newErr;
        return (combErrNew);
    }
    /// <summary>
    /// True only when newErr is greater than every element, which keeps combinations strictly
    /// increasing; an empty array always passes.
    /// </summary>
    public static bool chkNewComb(int[] combErr, int newErr)
    {
        bool isNew = true;
        for (int i = 0; i < combErr.Length && isNew; i++)
        {
            if (combErr[i] >= newErr)
            {
                isNew = false;
            }
        }
        return (isNew);
    }
}
