/*
 * Gives each known instrument a fixed string ID and sorts those IDs into six lookup groups, all
 * filled once in the constructor. The is…Instr methods answer group membership by exact key
 * lookup. isBT and isUSB instead lower-case their input with the UI culture and compare it against
 * fixed connection IDs. The groups belong to each instance, so a caller must construct the class
 * before querying them, while the constants are static and need no instance.
 */
using System;
using System.Collections;

namespace PrineVio.Configurations
{
	/// <summary>
	/// Summary description for IDprodotti.
	/// </summary>
	public class IDprodotti
	{

			#region Identificazione dei prodotti

			/// <summary>
			/// Every ID has the lower-case form instrument_NNN. isBT, isUSB and MisureConf compare
			/// lower-cased input against these values, so a new ID must also be lower case to ever
			/// match there.
			/// </summary>
			public const string PC = "instrument_001";
			public const string TRIBOX = "instrument_002";
			public const string NAVIGATOR_MOBILE = "instrument_003";
			public const string NAVIGATOR_CLASSIC = "instrument_004";
			public const string NAVIGATOR_WIRELESS = "instrument_005";
			public const string AXONE_2000 = "instrument_006";
			public const string GASBOX = "instrument_007";
			public const string DSM = "instrument_008";
			public const string PEGASO_MOBILE = "instrument_009";
			public const string PEGASO_EXPANDER = "instrument_010";
			public const string AXONE_3_MOBILE = "instrument_011";
			public const string KIT_BLUETOOTH = "instrument_012";
			public const string MULTI_PROBE_MCTC_NET = "instrument_013";
			public const string OBD_PROBE = "instrument_014";
			public const string COLLEGAMENTO_SERIALE = "instrument_015";
			public const string OPACIMETRO = "instrument_016";
			public const string PEGASO = "instrument_017";
			public const string MODULI_INTERNI = "instrument_018";
			public const string EOBD_EUROPROBE = "instrument_019";
			public const string MODULO_A_DIA = "instrument_020";
			public const string MODULO_A_TNET = "instrument_021";
			public const string A_ACQ2 = "instrument_022";
			public const string CAVI_BOBINA_INTEGRATA = "instrument_023";
			public const string KIT_PRESSIONI = "instrument_024";
			public const string BICOR2 = "instrument_025";
			public const string A_BPP = "instrument_026";
			public const string MODULO_OBD = "instrument_027";
			public const string MODULO_KL = "instrument_028";
			public const string MODULO_BLUETOOTH = "instrument_029";
			public const string MODULO_GPRS = "instrument_030";
			public const string MODULO_USB_SERIALE = "instrument_031";
			public const string COLLEGAMENTO_USB = "instrument_032";
			public const string COLLEGAMENTO_BLUETOOTH = "instrument_033";
			public const string SERIALE = "instrument_034";
			public const string BLUETOOTH = "instrument_035";
			public const string RC3 = "instrument_038";
			public const string TXT = "instrument_039";
			public const string TXB = "instrument_040";
			#endregion

			/// <summary>
			/// Each group table is keyed by instrument ID and only the keys are read by the
			/// membership checks. The int values are a per-group ordinal (TRIBOX is 5 in Autodia
			/// but 3 in Misure) that nothing in this class reads.
			/// </summary>
			public Hashtable AutodiaHTable = new Hashtable();
		    public Hashtable MisureHTable = new Hashtable();
		    public Hashtable ContagiriHTable = new Hashtable();
		    public Hashtable GasHTable = new Hashtable();
		    public Hashtable TNetHTable = new Hashtable();
			public Hashtable BattHTable = new Hashtable();
		
			/// <summary>
			/// Hashtable.Add throws ArgumentException on a duplicate key, so listing the same ID
			/// twice in one group would make construction fail. The same ID may appear in several
			/// groups, as AXONE_2000 does in four.
			/// </summary>
			public IDprodotti()
			{
				AutodiaHTable.Add(AXONE_2000,1);
				AutodiaHTable.Add(NAVIGATOR_MOBILE,2);
				AutodiaHTable.Add(NAVIGATOR_WIRELESS,3);
				AutodiaHTable.Add(NAVIGATOR_CLASSIC,4);
				AutodiaHTable.Add(TRIBOX,5);
				AutodiaHTable.Add(AXONE_3_MOBILE,6);
				AutodiaHTable.Add(TXB,7);
				AutodiaHTable.Add(TXT,8);
		    
				MisureHTable.Add(AXONE_2000,1);
				MisureHTable.Add(AXONE_3_MOBILE,2);
				MisureHTable.Add(TRIBOX,3);

				ContagiriHTable.Add(RC3,1);

				GasHTable.Add(GASBOX,1);
				GasHTable.Add(DSM,2);

				BattHTable.Add(AXONE_2000,1);
				BattHTable.Add(TRIBOX,2);
				BattHTable.Add(AXONE_3_MOBILE,3);
		
				TNetHTable.Add(AXONE_2000,1);
				TNetHTable.Add(TRIBOX,2);
				TNetHTable.Add(AXONE_3_MOBILE,3);
			}

			/// <summary>
			/// Lookup is exact and case-sensitive, so "INSTRUMENT_006" is not found, and a null ID
			/// makes Hashtable.Contains throw ArgumentNullException.
			/// </summary>
			public bool isAutodiaInstr(string instrID){
				return AutodiaHTable.Contains(instrID);
			}

			public bool isMeasureInstr(string instrID){
				return MisureHTable.Contains(instrID);
			}
			public bool isCTGInstr(string instrID){
				return ContagiriHTable.Contains(instrID);
			}
			public bool isSmokeInstr(string instrID){

				return GasHTable.Contains(instrID);
			}
			public bool isBatteryProbeInstr(string instrID){

				return BattHTable.Contains(instrID);
			}
			public bool isTNetInstr(string instrID){

				return TNetHTable.Contains(instrID);
			}
			/// <summary>
			/// selectedItem is lower-cased with the current UI culture before comparing, so
			/// "INSTRUMENT_033" counts as Bluetooth. A null argument throws NullReferenceException
			/// from ToLower.
			/// </summary>
			public bool isBT(string selectedItem)
			{
				if ((selectedItem.ToLower(System.Threading.Thread.CurrentThread.CurrentUICulture) == IDprodotti.COLLEGAMENTO_BLUETOOTH) ||
					(selectedItem.ToLower(System.Threading.Thread.CurrentThread.CurrentUICulture) == IDprodotti.BLUETOOTH) ||
					(selectedItem.ToLower(System.Threading.Thread.CurrentThread.CurrentUICulture) == IDprodotti.KIT_BLUETOOTH) ||
					(selectedItem.ToLower(System.Threading.Thread.CurrentThread.CurrentUICulture) == IDprodotti.MODULO_BLUETOOTH) ||
					(selectedItem.ToLower(System.Threading.Thread.CurrentThread.CurrentUICulture) == IDprodotti.BLUETOOTH)	)
					return true;
				return false;
			}
			/// <summary>
			/// Follows the same rule as isBT: returns true only for the USB connection ID or the
			/// USB-serial module ID after lower-casing.
			/// </summary>
			public bool isUSB(string selectedItem)
			{
				if ((selectedItem.ToLower(System.Threading.Thread.CurrentThread.CurrentUICulture) == IDprodotti.COLLEGAMENTO_USB) ||
					(selectedItem.ToLower(System.Threading.Thread.CurrentThread.CurrentUICulture) == IDprodotti.MODULO_USB_SERIALE))
					return true;
				return false;
			}

	}
}
