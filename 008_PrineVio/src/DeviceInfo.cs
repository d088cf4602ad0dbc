/*
 * Lists serial and USB-serial ports through the Windows SetupAPI device-installation functions
 * declared here by P/Invoke. EnumerateDevices is the single native path: for one class name and
 * one zero-based index, it resolves the class GUID, builds the set of present devices, copies that
 * device's name into a caller buffer and returns a status code. The three public list methods call
 * it with increasing indices until it reports the end of the list. They then select names with the
 * private marker checks and cut the port name out of the trailing parentheses. Each index rebuilds
 * and destroys the device set, so no native handle is kept between calls. The only instance state
 * is the BrandyMgr used for the brand check.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Collections;
namespace PrineVio
{
    public class DeviceInfo
    {

        // STRUTTURE
        [StructLayout(LayoutKind.Sequential)]
        public class SP_DEVINFO_DATA
        {
            /// <summary>
            /// The class is passed to native calls marked [In, Out]. SetupDiEnumDeviceInfo fills
            /// this same object, which is then handed to the property query.
            /// </summary>
            public int cbSize;
            public Guid ClassGuid;
            public Int32 DevInst;
            public UInt64 Reserved;
        }

        // DEFINIZIONI CHIAVI
        public const int DIGCF_PRESENT = 2;
        /// <summary>
        /// Used as the capacity given to the caller's StringBuilder and as the buffer size passed
        /// to the property query. With the ANSI call, one character takes one byte.
        /// </summary>
        public const int MAX_DEV_LEN = 1000;
        /// <summary>
        /// SetupAPI property codes. The friendly name is read first, and the device description
        /// only when that read fails.
        /// </summary>
        public const int SPDRP_FRIENDLYNAME = 12;
        public const int SPDRP_DEVICEDESC = 0; // Device Description

        // Dichiarazioni PINVOKE Signature
        [DllImport("setupapi.dll")]
        public static extern bool SetupDiClassGuidsFromNameA(string ClassN, ref Guid guids, UInt32 ClassNameSize, ref UInt32 ReqSize);

        [DllImport("setupapi.dll")]
        public static extern IntPtr SetupDiGetClassDevsA(ref Guid ClassGuid, UInt32 Enumerator, IntPtr hwndParent, UInt32 Flags);

        [DllImport("setupapi.dll")]
        public static extern bool SetupDiEnumDeviceInfo(IntPtr DeviceInfoSet, UInt32 MemberIndex, [In, Out] SP_DEVINFO_DATA DeviceInfoData);

        [DllImport("setupapi.dll")]
        public static extern bool SetupDiDestroyDeviceInfoList(IntPtr DeviceInfoSet);

        [DllImport("setupapi.dll", CharSet = CharSet.Ansi)]
        public static extern bool SetupDiGetDeviceRegistryPropertyA(IntPtr DeviceInfoSet, [In, Out] SP_DEVINFO_DATA DeviceInfoData, UInt32 Property, UInt32 PropertyRegDataType, [Out] StringBuilder PropertyBuffer, UInt32 PropertyBufferSize, IntPtr RequiredSize);

        /// <summary>
        /// Returns 0 and fills DeviceName for the device at DeviceIndex. Returns -1 when the
        /// enumeration call fails, which callers treat as the end of the list; -2 when the class
        /// name yields no GUID; -3 when the device set cannot be built; and -4 when neither name
        /// property can be read. Only the first GUID of the class is used to build the set.
        /// </summary>
        public static int EnumerateDevices(UInt32 DeviceIndex, string ClassName, StringBuilder DeviceName)
        {
            // The first SetupDiClassGuidsFromNameA call passes a buffer size of 0, so it mainly
            // reports the GUID count in NumberOfGuids. If that call fails with a non-zero count,
            // the array is reallocated to the exact count and the call repeated.
            UInt32 NumberOfGuids = 0;
            Guid DeviceGuid = Guid.Empty;
            Guid[] guids = new Guid[1]; // Arryay di Guid a un singolo elemento
            IntPtr hDevInfo;
            SP_DEVINFO_DATA devInfoData = new SP_DEVINFO_DATA();

            // Recupera le Guid relative alla Classe Ports = 4d36e978-e325-11ce-bfc1-08002be10318
            bool returnValue = SetupDiClassGuidsFromNameA(ClassName, ref guids[0], NumberOfGuids, ref NumberOfGuids);
            // Nessuna Guid -> esci
            if (NumberOfGuids == 0)
            {
                DeviceName = new StringBuilder("");
                return -2; // Classe inesistente 
            }
            // Risultato failure mentre ho almeno una Guid
            if (returnValue == false)
            {
                // Prova nuovamente con numero esatto di Guid
                guids = new Guid[NumberOfGuids];
                returnValue = SetupDiClassGuidsFromNameA(ClassName, ref guids[0], NumberOfGuids, ref NumberOfGuids);

                if ((returnValue == false) || (NumberOfGuids == 0))
                {
                    DeviceName = new StringBuilder("");
                    return -2;
                }
            }

            // Popola la struttura DevInfoData asssociata all\Device Information Set
            hDevInfo = SetupDiGetClassDevsA(ref guids[0], 0, IntPtr.Zero, DIGCF_PRESENT);

            if ((hDevInfo.ToInt32() == -1) && (returnValue == false))
            {
                DeviceName = new StringBuilder("");
                return -3; // Errore
            }

            // cbSize must be set before SetupDiEnumDeviceInfo reads the structure; the other
            // fields are cleared here and filled by that call.
            devInfoData.cbSize = 28;
            devInfoData.DevInst = 0;
            devInfoData.ClassGuid = Guid.Empty;
            devInfoData.Reserved = 0;

            // Dati Device Information
            returnValue = SetupDiEnumDeviceInfo(hDevInfo, DeviceIndex, devInfoData);
            // Any failure here is reported as the end of the list (-1), after the device set has
            // been destroyed.
            if (!returnValue)
            {
                SetupDiDestroyDeviceInfoList(hDevInfo);
                DeviceName = new StringBuilder("");
                return -1; // Fine device elenco
            }

            // Gestione buffer insufficiente
            DeviceName.Capacity = MAX_DEV_LEN;

            // Recupera il nome/descrizione logico
            if (!SetupDiGetDeviceRegistryPropertyA(hDevInfo, devInfoData, SPDRP_FRIENDLYNAME, 0, DeviceName, MAX_DEV_LEN, IntPtr.Zero))
            {
                // Fallback to the device description. If this also fails, the set is destroyed and
                // -4 is returned.
                returnValue = SetupDiGetDeviceRegistryPropertyA(hDevInfo, devInfoData, SPDRP_DEVICEDESC, 0, DeviceName, MAX_DEV_LEN, IntPtr.Zero);
                if (!returnValue)
                {
                    SetupDiDestroyDeviceInfoList(hDevInfo);
                    DeviceName = new StringBuilder("");
                    return -4;
                }
            } 
            // The set is released on success as well; the name remains in the caller's
            // StringBuilder.
            SetupDiDestroyDeviceInfoList(hDevInfo);
            return 0; // Positivo risultato            
        }

        /// <summary>
        /// Used only by the brand check that decides whether getUSBDevice also collects the paired
        /// instrument's port.
        /// </summary>
        public BrandyMgr brandy = new BrandyMgr();
        public DeviceInfo()
        {
        }


        /// <summary>
        /// restituisce le seriali
        /// </summary>
        /// <returns></returns>
        public ArrayList getAllSerialDevice()
        {

            // Collects the raw names of every present device in the ports class, with no filter
            // and with the parentheses left in. The index starts at 0, and the same StringBuilder
            // is reused for every call.
            ArrayList arrcom = new ArrayList();


            StringBuilder devName = new StringBuilder("");
            UInt32 i = 0;
            int retval = 0;
            // Stops on -1 (end of list) or on -2 (after a message box). On -3 and -4 nothing is
            // added and the loop moves to the next index.
            while (1 == 1)
            {
                retval = EnumerateDevices(i, "ports", devName);

                // Update index
                i += 1;

                // Check return value
                if (retval == -2)
                {
                    MessageBox.Show("Incorrect name of Class = {0}", "ports");
                    break;
                }

                else if (retval == -1)
                {
                    break;
                }

                // Stampa del nome logico del Device oppure restituisco la devname alle funzioni chiamate
                else if (retval == 0)
                {
                    arrcom.Add(devName.ToString());
                }
            }
            return arrcom;
        }

        /// <summary>
        /// restituisce le seriali attive/pronte per essere usate
        /// </summary>
        /// <returns></returns>
        public ArrayList getSerialDevice(string className, string nomeStrumento)
        {

            // Runs the same loop, always over the ports class. It keeps only names that isSerial
            // accepts and stores just the port name; nomeStrumento then drops some low COM
            // numbers.
            ArrayList arrcom = new ArrayList();


            StringBuilder devName = new StringBuilder("");
            UInt32 i = 0;
            int retval = 0;
            while (1 == 1)
            {
                retval = EnumerateDevices(i, "ports", devName);
                
                // Update index
                i += 1;

                // Check return value
                if (retval == -2)
                {
                    MessageBox.Show("Incorrect name of Class = {0}", "ports");
                    break;
                }

                else if (retval == -1)
                {
                    break;
                }

                // Stampa del nome logico del Device oppure restituisco la devname alle funzioni chiamate
                else if (retval == 0)
                {
                    string tmpCOMname = devName.ToString().ToUpper(System.Threading.Thread.CurrentThread.CurrentUICulture);                            
                    if (isSerial(tmpCOMname))
                    {
                        int pos1 = 0;
                        int pos2 = 0;

                        //tolgo le parentesi
                        pos1 = tmpCOMname.LastIndexOf("(");
                        pos2 = tmpCOMname.LastIndexOf(")");

                        // Takes the text between the last "(" and the last ")". For USB SERIAL
                        // PORT (COM5), pos1 is 16 and pos2 is 21, so lunghe is 4 and the result is
                        // COM5. A name without that pair gives a length of -1, and Substring
                        // throws.
                        int lunghe = pos2 - pos1 - 1;

                        tmpCOMname = tmpCOMname.Substring(pos1 + 1, lunghe);

                        #region AddCom
                        //07092010 | 083_ETLX
                        if (nomeStrumento.ToLower(System.Threading.Thread.CurrentThread.CurrentUICulture) == "instrument_011" && (tmpCOMname != "COM1" && tmpCOMname != "COM2" && tmpCOMname != "COM3" && tmpCOMname != "COM4"))
                        {
                            // instrument_011 never receives COM1 to COM4, instrument_009 never
                            // receives COM3 or COM4, and any other id receives every port.
                            // nomeStrumento is lower-cased first, so the case of the id does not
                            // matter here.
                            arrcom.Add(tmpCOMname);
                        }
                        else if (nomeStrumento.ToLower(System.Threading.Thread.CurrentThread.CurrentUICulture) == "instrument_009")
                        {
                            if (tmpCOMname != "COM3" && tmpCOMname != "COM4")
                            {
                                arrcom.Add(tmpCOMname);
                            }
                        }
                        else if (nomeStrumento.ToLower(System.Threading.Thread.CurrentThread.CurrentUICulture) != "instrument_009" && nomeStrumento.ToLower(System.Threading.Thread.CurrentThread.CurrentUICulture) != "instrument_011")
                        {
                            arrcom.Add(tmpCOMname);
                        }
                        #endregion
                    }
                }
            }
            return arrcom;
        }

        public ArrayList getUSBDevice(string className,string nomeStrumento)
        { 
            // Scans the devices of className in index order and stops at the first whose
            // upper-cased name carries the marker for nomeStrumento, so the scan yields at most
            // one port. nomeStrumento is compared with upper-cased ids, so callers must pass it
            // upper-case. An unknown id matches nothing, and the scan runs to the end of the list.
            ArrayList arrcom = new ArrayList();


            StringBuilder devName = new StringBuilder("");
            UInt32 i = 0;
            int retval = 0;

            string tmpCOMname = "";
            bool trovato = false;
            while (1 == 1)
            {
                retval = EnumerateDevices(i, className, devName);

                // Update index
                i += 1;

                // Check return value
                if (retval == -2)
                {
                    MessageBox.Show("Incorrect name of Class = {0}", "ports");
                    break;
                }

                else if (retval == -1)
                {
                    break;
                }

                // Stampa del nome logico del Device oppure restituisco la devname alle funzioni chiamate
                else if (retval == 0)
                {
                    // The substring markers are NMB01 for instrument_003, TRC301 for
                    // instrument_038, TNXB01 for instrument_040, TNXT01 for instrument_039 and
                    // TBX1 for instrument_002. The first four are tested before instrument_002.
                    tmpCOMname = devName.ToString().ToUpper(System.Threading.Thread.CurrentThread.CurrentUICulture);
                    //NMB
                    if (((nomeStrumento == "instrument_003".ToUpper(System.Threading.Thread.CurrentThread.CurrentUICulture)) && isUSB_Serial_NAVIGATORMB(tmpCOMname)) ||
                        ((nomeStrumento == "instrument_038".ToUpper(System.Threading.Thread.CurrentThread.CurrentUICulture)) && isUSB_Serial_RC3(tmpCOMname)) ||
                        ((nomeStrumento == "instrument_040".ToUpper(System.Threading.Thread.CurrentThread.CurrentUICulture)) && isUSB_Serial_TXB(tmpCOMname)) ||
                        ((nomeStrumento == "instrument_039".ToUpper(System.Threading.Thread.CurrentThread.CurrentUICulture)) && isUSB_Serial_TXT(tmpCOMname)))
                    {
                        trovato = true;
                        break;
                    }
                    else
                    {
                        if ((nomeStrumento == "instrument_002".ToUpper(System.Threading.Thread.CurrentThread.CurrentUICulture)) && isUSB_Serial_TRIBOX(tmpCOMname))
                        {
                            trovato = true;
                            break;
                        }
                    }
                }
                else
                {
                    // Codes -3 and -4 skip that index instead of ending the scan.
                    continue;
                }
            }

            // Applies the same parenthesis cut as getSerialDevice, once, to the matched name. It
            // relies on the name containing "(" before ")".
            if (trovato)
            {
                int pos1 = 0;
                int pos2 = 0;

                //tolgo le parentesi
                pos1 = tmpCOMname.LastIndexOf("(");
                pos2 = tmpCOMname.LastIndexOf(")");

                int lunghe = pos2 - pos1 - 1;
                tmpCOMname = tmpCOMname.Substring(pos1 + 1, lunghe);
                arrcom.Add(tmpCOMname);
            }

        // 077_LOGO_CON_UNICO_STRUMENTO_TXT/NMB
        if (logoConUnicoStrumentoTXT_NMB() && nomeStrumento == "instrument_003".ToUpper(System.Threading.Thread.CurrentThread.CurrentUICulture))
        {
            // With brand ID 2 or 5, a request for instrument_003 also returns the first
            // instrument_039 port, appended after its own. The nested call asks for
            // instrument_039, which does not meet this condition, so the recursion goes only one
            // level deep.
            foreach (object obj in this.getUSBDevice(className, "instrument_039".ToUpper(System.Threading.Thread.CurrentThread.CurrentUICulture)))
            {
                arrcom.Add(obj.ToString());
            }

            return arrcom;
        }

        return arrcom;
    }

        // 077_LOGO_CON_UNICO_STRUMENTO_TXT/NMB
        private bool logoConUnicoStrumentoTXT_NMB()
        {
            // True when this instance's BrandyMgr reports ID "2" or "5"; GetID is called once for
            // each comparison.
            return ((this.brandy.GetID() == "2") || (this.brandy.GetID() == "5"));
        }


        #region type check device
        //-------------------------------
        private bool isSerial(string tmpCOMname)
        {
            //usb-serial|bluetooth-dev porta fisima|Com3,4
            if ((tmpCOMname.Trim().ToUpper(System.Threading.Thread.CurrentThread.CurrentUICulture).LastIndexOf("USC1")) != -1 &&
                (tmpCOMname.Trim().ToUpper(System.Threading.Thread.CurrentThread.CurrentUICulture).LastIndexOf("COM")) != -1 &&
                (tmpCOMname.Trim().ToUpper(System.Threading.Thread.CurrentThread.CurrentUICulture).LastIndexOf("NMB01")) == -1 &&
                (tmpCOMname.Trim().ToUpper(System.Threading.Thread.CurrentThread.CurrentUICulture).LastIndexOf("RC01")) == -1 &&
                (tmpCOMname.Trim().ToUpper(System.Threading.Thread.CurrentThread.CurrentUICulture).LastIndexOf("TBX1")) == -1)
            {
                // First rule: a name containing both USC1 and COM, and none of NMB01, RC01 or
                // TBX1, counts as serial even if it mentions BLUETOOTH.
                return true;
            }
            // Second rule: any COM name without BLUETOOTH and without those three markers is
            // accepted. So BLUETOOTH PORT (COM7) fails both rules, while a name that also contains
            // USC1 passes the first.
            if ((tmpCOMname.Trim().ToUpper(System.Threading.Thread.CurrentThread.CurrentUICulture).LastIndexOf("BLUETOOTH")) == -1 &&
                (tmpCOMname.Trim().ToUpper(System.Threading.Thread.CurrentThread.CurrentUICulture).LastIndexOf("COM")) != -1 &&
                (tmpCOMname.Trim().ToUpper(System.Threading.Thread.CurrentThread.CurrentUICulture).LastIndexOf("NMB01")) == -1 &&
                (tmpCOMname.Trim().ToUpper(System.Threading.Thread.CurrentThread.CurrentUICulture).LastIndexOf("RC01")) == -1 &&
                (tmpCOMname.Trim().ToUpper(System.Threading.Thread.CurrentThread.CurrentUICulture).LastIndexOf("TBX1")) == -1)
            {
                return true;
            }
            return false;
        }

        private bool isUSB_Serial_NAVIGATORMB(string tmpCOMname)
        {
            // Each marker check trims and upper-cases the name and looks for the marker anywhere
            // inside it.
            if ((tmpCOMname.Trim().ToUpper(System.Threading.Thread.CurrentThread.CurrentUICulture).LastIndexOf("NMB01")) != -1)
            {
                return true;
            }
            return false;
        }

        private bool isUSB_Serial_TRIBOX(string tmpCOMname)
        {
            if ((tmpCOMname.Trim().ToUpper(System.Threading.Thread.CurrentThread.CurrentUICulture).LastIndexOf("TBX1")) != -1)
            {
                return true;
            }

            return false;
        }

        private bool isUSB_Serial_RC3(string tmpCOMname)
        {
            if ((tmpCOMname.Trim().ToUpper(System.Threading.Thread.CurrentThread.CurrentUICulture).LastIndexOf("TRC301")) != -1)
            {
                return true;
            }
            return false;
        }

        private bool isUSB_Serial_TXB(string tmpCOMname)
        {
            if ((tmpCOMname.Trim().ToUpper(System.Threading.Thread.CurrentThread.CurrentUICulture).LastIndexOf("TNXB01")) != -1)
            {
                return true;
            }
            return false;
        }

        private bool isUSB_Serial_TXT(string tmpCOMname)
        {
            if ((tmpCOMname.Trim().ToUpper(System.Threading.Thread.CurrentThread.CurrentUICulture).LastIndexOf("TNXT01")) != -1)
            {
                return true;
            }
            return false;
        }
        #endregion

    }
}
