/*
 * Holds fixed lookup tables for grouped selections of numbered items. A code such as 1203 has two
 * parts: its hundreds give the item count N (12), and its last digits give a variant (3).
 * getCoreSys turns a code into numbered rows of item numbers from 1 to N, getError4Sys returns the
 * error count tied to that code, and getTipoSistemi lists readable labels for every variant of a
 * given N. No state is shared: each call builds and returns new collections, so the methods can be
 * called in any order.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Derives from MonoBehaviour, but every member is static, so callers use the class name and need
/// no component instance in a scene.
/// </summary>
public class SharedInfo : MonoBehaviour {

    /// <summary>
    /// Returns a Hashtable whose keys are boxed ints 1, 2, 3, … up to the row count, each mapped to
    /// an int[] of item numbers. Every row under one code has the same length, and every value lies
    /// between 1 and the code's hundreds part. For example, 802 gives four rows of three numbers
    /// drawn from 1 to 8. An unknown code reaches no case and returns an empty table, not null.
    /// </summary>
    public static Hashtable getCoreSys(int typeSys)
    {
        // A new table and new arrays are built on every call, so a caller may change the result
        // without affecting later calls. Hashtable does not promise any enumeration order, so read
        // rows by key from 1 to Count to keep their listed order.
        Hashtable h = new Hashtable();
        // The cases are grouped by item count: 600–602, 700–704, 800–803, 900–902, 1000–1005,
        // 1100–1104 and 1200–1203. These are the same thirty codes that getError4Sys gives a
        // nonzero count.
        switch (typeSys)
        {
            // Three rows of four numbers from 1 to 6. This matches the first label that
            // getTipoSistemi(6) returns and the count of 1 that getError4Sys gives for 600.
            case 600:
                h.Add(1, new int[]{ 1,  2,  3,  4 });
                h.Add(2, new int[]{ 1,  2,  5,  6 });
                h.Add(3, new int[]{ 3,  4,  5,  6 });
                break;
            // Variants 601 and 602 share their first six rows; 602 adds the row {3, 4, 6} as key
            // 7. A change to the shared rows should be made in both places.
            case 601:
                h.Add(1, new int[]{ 1, 2, 6 });
                h.Add(2, new int[]{ 1, 3, 4 });
                h.Add(3, new int[]{ 1, 3, 5 });
                h.Add(4, new int[]{ 2, 3, 6 });
                h.Add(5, new int[]{ 2, 4, 5 });
                h.Add(6, new int[]{ 4, 5, 6 });
                break;
            case 602:
                h.Add(1, new int[]{ 1, 2, 6 });
                h.Add(2, new int[]{ 1, 3, 4 });
                h.Add(3, new int[]{ 1, 3, 5 });
                h.Add(4, new int[]{ 2, 3, 6 });
                h.Add(5, new int[]{ 2, 4, 5 });
                h.Add(6, new int[]{ 4, 5, 6 });
                h.Add(7, new int[]{ 3, 4, 6 });
                break;
            // Item count 7: four rows of five numbers, listed by getTipoSistemi(7) as its first
            // label.
            case 700:
                h.Add(1, new int[]{ 1, 2, 3, 4, 5 });
                h.Add(2, new int[]{ 1, 2, 3, 6, 7 });
                h.Add(3, new int[]{ 1, 2, 5, 6, 7 });
                h.Add(4, new int[]{ 3, 4, 5, 6, 7 });
                break;
            case 701:
                h.Add(1, new int[]{ 1,  2,  3,  4 });
                h.Add(2, new int[]{ 1,  5,  6,  7 });
                h.Add(3, new int[]{ 2,  3,  4,  5 });
                break;
            case 702:
                h.Add(1, new int[]{ 1, 2, 3, 4 });
                h.Add(2, new int[]{ 1, 2, 5, 6 });
                h.Add(3, new int[]{ 1, 3, 5, 7 });
                h.Add(4, new int[]{ 1, 4, 6, 7 });
                h.Add(5, new int[]{ 2, 3, 6, 7 });
                h.Add(6, new int[]{ 2, 4, 5, 7 });
                h.Add(7, new int[]{ 3, 4, 5, 6 });
                break;
            case 703:
                h.Add(1, new int[]{ 1,  2,  3 });
                h.Add(2, new int[]{ 4,  5,  6 });
                h.Add(3, new int[]{ 1,  4,  7 });
                h.Add(4, new int[]{ 2,  3,  7 });
                h.Add(5, new int[]{ 1,  5,  6 });
                break;
            // The largest set for seven items: 14 rows of three numbers. Keys 8 to 14 follow the
            // first seven, so Count is 14.
            case 704:
                h.Add(1, new int[]{ 1, 2, 3 });
                h.Add(2, new int[]{ 1, 4, 5 });
                h.Add(3, new int[]{ 1, 6, 7 });
                h.Add(4, new int[]{ 2, 4, 6 });
                h.Add(5, new int[]{ 2, 5, 7 });
                h.Add(6, new int[]{ 3, 4, 7 });
                h.Add(7, new int[]{ 3, 5, 6 });
                h.Add(8, new int[]{ 1, 2, 4 });
                h.Add(9, new int[]{ 1, 2, 5 });
                h.Add(10, new int[]{ 1, 3, 4 });
                h.Add(11, new int[]{ 1, 3, 5 });
                h.Add(12, new int[]{ 2, 3, 4 });
                h.Add(13, new int[]{ 2, 3, 6 });
                h.Add(14, new int[]{ 4, 5, 6 });
                break;
            // Item count 8: rows of six numbers, with error count 1 from getError4Sys.
            case 800:
                h.Add(1, new int[]{ 1, 2, 3, 4, 5, 6 });
                h.Add(2, new int[]{ 1, 2, 3, 4, 7, 8 });
                h.Add(3, new int[]{ 1, 2, 5, 6, 7, 8 });
                h.Add(4, new int[]{ 3, 4, 5, 6, 7, 8 });
                break;
            case 801:
                h.Add(1, new int[]{ 1, 2, 3, 4 });
                h.Add(2, new int[]{ 1, 5, 6, 7 });
                h.Add(3, new int[]{ 2, 3, 5, 8 });
                h.Add(4, new int[]{ 4, 6, 7, 8 });
                h.Add(5, new int[]{ 1, 4, 5, 8 });
                h.Add(6, new int[]{ 2, 3, 6, 7 });
                break;
            // Variants 802 and 803 share their first three rows and then differ from row 4 on.
            case 802:
                h.Add(1, new int[]{ 1, 2, 3 });
                h.Add(2, new int[]{ 4, 5, 6 });
                h.Add(3, new int[]{ 1, 7, 8 });
                h.Add(4, new int[]{ 2, 3, 7 });
                break;
            case 803:
                h.Add(1, new int[]{ 1, 2, 3 });
                h.Add(2, new int[]{ 4, 5, 6 });
                h.Add(3, new int[]{ 1, 7, 8 });
                h.Add(4, new int[]{ 2, 4, 7 });
                h.Add(5, new int[]{ 3, 5, 8 });
                h.Add(6, new int[]{ 2, 6, 8 });
                h.Add(7, new int[]{ 3, 6, 7 });
                h.Add(8, new int[]{ 1, 2, 5 });
                h.Add(9, new int[]{ 1, 3, 4 });
                break;
                
             // Item count 9: eight rows of five numbers, matching "8 Cinquine" in
             // getTipoSistemi(9).
             case 900:
                h.Add(1, new int[]{ 1, 2, 3, 4, 5 });
                h.Add(2, new int[]{ 1, 2, 6, 7, 8 });
                h.Add(3, new int[]{ 3, 4, 6, 7, 9 });
                h.Add(4, new int[]{ 1, 3, 5, 8, 9 });
                h.Add(5, new int[]{ 2, 3, 5, 8, 9 });
                h.Add(6, new int[]{ 1, 2, 3, 6, 7 });
                h.Add(7, new int[]{ 1, 4, 5, 6, 7 });
                h.Add(8, new int[]{ 1, 2, 3, 4, 8 });
                break;
            case 901:
                h.Add(1, new int[]{ 1, 2, 3, 4 });
                h.Add(2, new int[]{ 5, 6, 7, 8 });
                h.Add(3, new int[]{ 1, 2, 5, 9 });
                h.Add(4, new int[]{ 3, 4, 5, 9 });
                h.Add(5, new int[]{ 6, 7, 8, 9 });
                break;
            // Each number from 1 to 9 appears in exactly one of these three rows.
            case 902:
                h.Add(1, new int[]{ 1, 2, 3 });
                h.Add(2, new int[]{ 4, 5, 6 });
                h.Add(3, new int[]{ 7, 8, 9 });
                break;
                
            // Item count 10: ten rows of six numbers, with values up to 10.
            case 1000:
                h.Add(1, new int[]{ 1, 2, 3, 4, 5, 6 });
                h.Add(2, new int[]{ 1, 2, 3, 7, 8, 9 });
                h.Add(3, new int[]{ 1, 4, 5, 7, 8, 10 });
                h.Add(4, new int[]{ 2, 4, 6, 7, 9, 10 });
                h.Add(5, new int[]{ 3, 5, 6, 8, 9, 10 });
                h.Add(6, new int[]{ 1, 2, 3, 4, 8, 10 });
                h.Add(7, new int[]{ 1, 2, 3, 5, 7, 10 });
                h.Add(8, new int[]{ 1, 2, 5, 6, 8, 9 });
                h.Add(9, new int[]{ 1, 3, 4, 6, 7, 9 });
                h.Add(10, new int[]{ 2, 3, 4, 5, 7, 8 });
                break;
            case 1001:
                h.Add(1, new int[]{ 1, 2, 3, 4, 5 });
                h.Add(2, new int[]{ 1, 6, 7, 8, 9 });
                h.Add(3, new int[]{ 2, 3, 6, 7, 10 });
                h.Add(4, new int[]{ 4, 5, 8, 9, 10 });
                h.Add(5, new int[]{ 1, 2, 3, 8, 9 });
                h.Add(6, new int[]{ 1, 4, 5, 6, 7 });
                h.Add(7, new int[]{ 2, 3, 4, 5, 6 });
                break;
            case 1002:
                h.Add(1, new int[]{ 1, 2, 3, 4 });
                h.Add(2, new int[]{ 5, 6, 7, 8 });
                h.Add(3, new int[]{ 1, 5, 9, 10 });
                h.Add(4, new int[]{ 2, 3, 9, 10 });
                h.Add(5, new int[]{ 1, 4, 6, 7 });
                break;
            case 1003:
                h.Add(1, new int[]{ 1, 2, 3, 4 });
                h.Add(2, new int[]{ 5, 6, 7, 8 });
                h.Add(3, new int[]{ 1, 5, 9, 10 });
                h.Add(4, new int[]{ 2, 3, 6, 9 });
                h.Add(5, new int[]{ 4, 7, 8, 10 });
                h.Add(6, new int[]{ 1, 4, 6, 9 });
                h.Add(7, new int[]{ 4, 5, 6, 10 });
                h.Add(8, new int[]{ 1, 2, 7, 8 });
                h.Add(9, new int[]{ 2, 3, 5, 10 });
                h.Add(10, new int[]{ 3, 7, 8, 9 });
                break;
            case 1004:
                h.Add(1, new int[]{ 1, 2, 3 });
                h.Add(2, new int[]{ 4, 5, 6 });
                h.Add(3, new int[]{ 7, 8, 9 });
                h.Add(4, new int[]{ 1, 4, 10 });
                h.Add(5, new int[]{ 2, 3, 10 });
                h.Add(6, new int[]{ 1, 5, 6 });
                break;
            // Twelve rows of three numbers from 1 to 10. This code and 1104 are the only ones with
            // error count 4 in getError4Sys.
            case 1005:
                h.Add(1, new int[]{ 1, 2, 3 });
                h.Add(2, new int[]{ 4, 5, 6 });
                h.Add(3, new int[]{ 7, 8, 9 });
                h.Add(4, new int[]{ 1, 4, 10 });
                h.Add(5, new int[]{ 2, 5, 10 });
                h.Add(6, new int[]{ 3, 6, 7 });
                h.Add(7, new int[]{ 3, 8, 9 });
                h.Add(8, new int[]{ 1, 5, 7 });
                h.Add(9, new int[]{ 2, 4, 6 });
                h.Add(10, new int[]{ 1, 6, 10 });
                h.Add(11, new int[]{ 3, 4, 7 });
                h.Add(12, new int[]{ 1, 2, 5 });
                break;
            
            // Item count 11: rows may include 11 as their highest value.
            case 1100:
                h.Add(1, new int[]{ 1, 2, 3, 4, 5, 6 });
                h.Add(2, new int[]{ 1, 2, 7, 8, 9, 10 });
                h.Add(3, new int[]{ 3, 4, 5, 7, 8, 11 });
                h.Add(4, new int[]{ 1, 3, 6, 9, 10, 11 });
                h.Add(5, new int[]{ 2, 4, 5, 9, 10, 11 });
                h.Add(6, new int[]{ 1, 2, 6, 7, 8, 11 });
                h.Add(7, new int[]{ 3, 6, 7, 8, 9, 10 });
                h.Add(8, new int[]{ 1, 4, 5, 6, 7, 8 });
                break;
            case 1101:
                h.Add(1, new int[]{ 1, 2, 3, 4, 5 });
                h.Add(2, new int[]{ 6, 7, 8, 9, 10 });
                h.Add(3, new int[]{ 1, 2, 6, 7, 11 });
                h.Add(4, new int[]{ 1, 8, 9, 10, 11 });
                h.Add(5, new int[]{ 3, 4, 5, 6, 11 });
                h.Add(6, new int[]{ 2, 3, 4, 5, 7 });
                break;
            // Fourteen rows of five numbers drawn from 1 to 11, matching "14 Cinquine (correzione
            // 3 errori)".
            case 1102:
                h.Add(1, new int[]{ 1, 2, 3, 4, 5 });
                h.Add(2, new int[]{ 1, 6, 7, 8, 9 });
                h.Add(3, new int[]{ 2, 3, 6, 10, 11 });
                h.Add(4, new int[]{ 4, 5, 7, 8, 10 });
                h.Add(5, new int[]{ 1, 4, 9, 10, 11 });
                h.Add(6, new int[]{ 2, 5, 7, 9, 11 });
                h.Add(7, new int[]{ 1, 5, 6, 8, 11 });
                h.Add(8, new int[]{ 2, 3, 4, 8, 9 });
                h.Add(9, new int[]{ 3, 5, 6, 9, 10 });
                h.Add(10, new int[]{ 1, 3, 7, 8, 10 });
                h.Add(11, new int[]{ 3, 4, 6, 7, 11 });
                h.Add(12, new int[]{ 1, 2, 4, 6, 10 });
                h.Add(13, new int[]{ 2, 8, 9, 10, 11 });
                h.Add(14, new int[]{ 1, 3, 4, 5, 7 });
                break;
            case 1103:
                h.Add(1, new int[]{ 1, 2, 3, 4 });
                h.Add(2, new int[]{ 5, 6, 7, 8 });
                h.Add(3, new int[]{ 1, 9, 10, 11 });
                h.Add(4, new int[]{ 2, 3, 5, 9 });
                h.Add(5, new int[]{ 4, 6, 10, 11 });
                h.Add(6, new int[]{ 4, 7, 8, 9 });
                h.Add(7, new int[]{ 1, 4, 5, 6 });
                h.Add(8, new int[]{ 2, 3, 7, 8 });
                h.Add(9, new int[]{ 1, 5, 10, 11 });
                break;
            case 1104:
                h.Add(1, new int[]{ 1, 2, 3 });
                h.Add(2, new int[]{ 4, 5, 6 });
                h.Add(3, new int[]{ 7, 8, 9 });
                h.Add(4, new int[]{ 1, 10, 11 });
                h.Add(5, new int[]{ 2, 3, 10 });
                h.Add(6, new int[]{ 4, 7, 11 });
                h.Add(7, new int[]{ 5, 6, 11 });
                h.Add(8, new int[]{ 4, 8, 9 });
                h.Add(9, new int[]{ 1, 7, 10 });
                h.Add(10, new int[]{ 1, 5, 6 });
                break;
            // Item count 12: six rows of six numbers.
            case 1200:
                h.Add(1, new int[]{ 1, 2, 3, 4, 5, 6 });
                h.Add(2, new int[]{ 1, 7, 8, 9, 10, 11 });
                h.Add(3, new int[]{ 2, 3, 4, 7, 8, 12 });
                h.Add(4, new int[]{ 5, 6, 9, 10, 11, 12 });
                h.Add(5, new int[]{ 1, 5, 6, 7, 8, 12 });
                h.Add(6, new int[]{ 2, 3, 4, 9, 10, 11 });
                break;
            case 1201:
                h.Add(1, new int[]{ 1, 2, 3, 4, 5 });
                h.Add(2, new int[]{ 6, 7, 8, 9, 10 });
                h.Add(3, new int[]{ 1, 2, 6, 11, 12 });
                h.Add(4, new int[]{ 3, 4, 5, 11, 12 });
                h.Add(5, new int[]{ 1, 2, 7, 8, 9 });
                break;
            case 1202:
                h.Add(1, new int[]{ 1, 2, 3, 4 });
                h.Add(2, new int[]{ 5, 6, 7, 8 });
                h.Add(3, new int[]{ 9, 10, 11, 12 });
                h.Add(4, new int[]{ 1, 2, 5, 9 });
                h.Add(5, new int[]{ 3, 4, 5, 9 });
                h.Add(6, new int[]{ 1, 6, 7, 8 });
                h.Add(7, new int[]{ 5, 10, 11, 12 });
                h.Add(8, new int[]{ 2, 3, 4, 6 });
                break;
            // Eleven rows of five numbers from 1 to 12. getError4Sys(1203) returns 3, and the
            // label at index 3 of getTipoSistemi(12) is "11 Cinquine (correzione 3 errori)". The
            // label order here does not follow row size.
            case 1203:
                h.Add(1, new int[]{ 1, 2, 3, 4, 5 });
                h.Add(2, new int[]{ 6, 7, 8, 9, 10 });
                h.Add(3, new int[]{ 1, 2, 6, 11, 12 });
                h.Add(4, new int[]{ 3, 4, 7, 11, 12 });
                h.Add(5, new int[]{ 1, 5, 8, 9, 11 });
                h.Add(6, new int[]{ 2, 5, 7, 10, 12 });
                h.Add(7, new int[]{ 2, 3, 4, 8, 9 });
                h.Add(8, new int[]{ 3, 5, 6, 10, 11 });
                h.Add(9, new int[]{ 1, 4, 6, 7, 10 });
                h.Add(10, new int[]{ 5, 6, 8, 9, 12 });
                h.Add(11, new int[]{ 1, 8, 9, 10, 12 });
                break;
        }
        
        // When the switch matches no case, the empty table built above is returned unchanged.
        return h;
    }
    
    /// <summary>
    /// Maps a code to its error count, from 1 to 4. The cases cover exactly the thirty codes in
    /// getCoreSys, and each count matches the number in the matching label from getTipoSistemi. Any
    /// other code returns 0.
    /// </summary>
    public static int getError4Sys(int typeSys)
    {
        // Stays 0 when no case matches. A caller can therefore tell an unknown code by a result of
        // 0.
        int numErrori = 0;
         switch (typeSys)
                {
                    // Stacked case labels share one assignment, so codes are grouped by result
                    // rather than listed in numeric order. To add a code, place it in the group
                    // whose count it needs.
                    case 700:
                    case 701:
                    case 800: 
                    case 600: numErrori = 1; break;
                    // Sixteen codes give 2. Most variants with small index numbers fall here, such
                    // as 1000–1002, 1100–1101 and 1200–1201.
                    case 1000:
                    case 1001:
                    case 1002:
                    case 702:
                    case 703:
                    case 1100:
                    case 1101:
                    case 801:
                    case 802:
                    case 1200:
                    case 1201:
                    case 601:
                    case 602:
                    case 900:
                    case 901:
                    case 902: numErrori = 2; break;
                    // Eight codes give 3, mostly the larger row sets, such as 704 (14 rows) and
                    // 1102 (14 rows).
                    case 1003: 
                    case 1004: 
                    case 704: 
                    case 1102: 
                    case 1103: 
                    case 803: 
                    case 1202: 
                    case 1203: numErrori = 3; break;
                    // Only these two codes give 4, and both are sets of three-number rows.
                    case 1005: 
                    case 1104: numErrori = 4; break;
                        
                }
        
        return numErrori;
    }
    
    /// <summary>
    /// Returns Italian labels for the variants of an item count numEve. Each label names the row
    /// count, the row size (Terzine = 3, Quartine or Quaterne = 4, Cinquine = 5, Sestine = 6) and
    /// the error count. The label at position i fits the code numEve*100 + i in both other methods.
    /// For example, position 2 for numEve 7 is "7 Quartine", and 702 has seven rows of four with
    /// count 2.
    /// </summary>
    public static ArrayList getTipoSistemi(int numEve)
    {
        // An unsupported numEve, such as 5 or 13, matches no case and returns this list empty, not
        // null.
        ArrayList tmpAl = new ArrayList();
        switch (numEve){
            // Three labels, one for each of codes 600, 601 and 602.
            case 6:
              tmpAl.Add("3 Quaterne (correzione 1 errore)");
              tmpAl.Add("6 Terzine  (correzione 2 errori)");
              tmpAl.Add("7 Terzine  (correzione 2 errori)");
            break;
            // Five labels, one for each of codes 700 to 704. Some labels carry an extra space so
            // that the row counts line up as text.
            case 7:
              tmpAl.Add("4  Cinquine (correzione 1 errore)");
              tmpAl.Add("3  Quartine (correzione 1 errori)");
              tmpAl.Add("7  Quartine (correzione 2 errori)");
              tmpAl.Add("5  Terzine  (correzione 2 errori)");
              tmpAl.Add("14 Terzine  (correzione 3 errori)");
            break;
            // Four labels, one for each of codes 800 to 803.
            case 8:
              tmpAl.Add("4  Sestine  (correzione 1 errore)");
              tmpAl.Add("6  Quartine (correzione 2 errori)");
              tmpAl.Add("4  Terzine  (correzione 2 errori)");
              tmpAl.Add("9  Terzine  (correzione 3 errori)");
            break;
            // Three labels for codes 900 to 902.
            case 9:
              tmpAl.Add("8  Cinquine (correzione 2 errori)");
              tmpAl.Add("5  Quartine (correzione 2 errori)");
              tmpAl.Add("3  Terzine  (correzione 2 errori)");
            break;
            // Six labels for codes 1000 to 1005. This is the largest list here, and it is the only
            // one with a four-error option.
            case 10:
              tmpAl.Add("10 Sestine  (correzione 2 errori)");
              tmpAl.Add("7  Cinquine (correzione 2 errori)");
              tmpAl.Add("5  Quartine (correzione 2 errori)");
              tmpAl.Add("10 Quartine (correzione 3 errori)");
              tmpAl.Add("6  Terzine  (correzione 3 errori)");
              tmpAl.Add("12 Terzine  (correzione 4 errori)");
            break;
            // Five labels for codes 1100 to 1104. Positions must stay in code order, so "14
            // Cinquine" sits at index 2 because 1102 is the fourteen-row set.
            case 11:
                tmpAl.Add("8  Sestine  (correzione 2 errori)");
                tmpAl.Add("6  Cinquine (correzione 2 errori)");
                tmpAl.Add("14 Cinquine (correzione 3 errori)");
                tmpAl.Add("9  Quartine (correzione 3 errori)");
                tmpAl.Add("10 Terzine  (correzione 4 errori)");
            break;
            // Four labels for codes 1200 to 1203. "11 Cinquine" comes after the Quartine label
            // because it belongs to 1203, not 1202.
            case 12:
                tmpAl.Add("6  Sestine  (correzione 2 errori)");
                tmpAl.Add("5  Cinquine (correzione 2 errori)");
                tmpAl.Add("8  Quartine (correzione 3 errori)");
                tmpAl.Add("11 Cinquine (correzione 3 errori)");
            break;
        }
        // Labels are added in variant order. Reordering them would break the match between a
        // label's position and its code.
        return tmpAl;
    }
}
