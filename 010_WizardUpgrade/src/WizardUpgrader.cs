using System;
using System.Xml;
using System.IO;
using System.Diagnostics;
using System.Collections;
using System.Text;
using System.Threading;
using PrineVio;

namespace WizardUpgrade
{
	class WizardUpgrader
	{
		#region FIELD
		//paths for file operations
		private static string COMMON_DIR_NAME  = @"/Common";
		private static string TMP_INTERNET_DIR_NAME = @"\Tmp";
		private static string PATH_TO_WIZARD_DIR = "";
		private static string COMMON_XML_FILENAME = @"/CommonConfig.xml";
		private static string COMMON_XSL_FILENAME = @"/CommonConfig.xsl";
		private static string WIZARD_XML_FILENAME = @"/ConfigurationWizard.xml";
		private static string WIZARD_XSL_FILENAME = @"/Reports.xsl";
		private static string RELEASE_XML_FILENAME = @"/Release.xml";

		private static string BKPNET = @"bkpnet";

		//percorso in cui risiede il file che attesta che siamo in internetmode (a partire da UserProfile)
		private static string PARTIAL_PATH_TO_INTERNETMODE = @"/misc/SetupLAuncher/internetmode";

		//documenti XML caricati in memoria
		public static XmlDocument ConfigurationWizard_xml = new XmlDocument();
		public static XmlDocument Release_xml = new XmlDocument();
		/// <summary>
		/// Keyed by lower-case product id, value is the lower-case name; filled once in Main from
		/// every &lt;product&gt; in Release.xml.
		/// </summary>
		public static Hashtable HT_prodotti = new Hashtable();
		/// <summary>
		/// Keyed by lower-case product name, value is the lower-case id; the reverse of
		/// HT_prodotti.
		/// </summary>
		public static Hashtable HT_prodotti_strKey = new Hashtable();


		//report file
		private static StreamWriter log;
		private static bool debug = false;  

		public BrandyMgr brandy = new BrandyMgr();

		#endregion

		#region "XPATH TO ... in ConfigurationWizard.xml"

		private const string XPATH_TO_ROOT                = "//root";
		private const string XPATH_TO_PROD_AUTODIA        = "//autodiagnosis/product"; 
		//xpath to autodiagnosis.moduleName 
		private const string XPATH_TO_MODULE_AUTODIA      = "//autodiagnosis/modules/module";
		//xpath to autodiagnosis.compType <com, comName, id>
		private const string XPATH_TO_COM_AUTODIA         = "//autodiagnosis/comType"; 

		private const string XPATH_TO_PROD_MIS             = "//measures/product";
		//xpath to misure.moduleName <moduleName> 
		private const string XPATH_TO_MODULE_MIS           = "//measures/modules/module";
		//xpath to misure.compType 
		private const string XPATH_TO_COM_MIS              = "//measures/comType";

		private const string XPATH_TO_PROD_GAS             = "//smokeAnalysis/products/product";
		//xpath to gas.equipment <name,id>
		private const string XPATH_TO_EQUIPM_GAS           = "//equipments/equipment";

		private const string XPATH_TO_TITOLO_BATTERY       = "//titolo-battery";
		//xpath to battery.product <name,id>
		private const string XPATH_TO_PROD_BATTERY         = "//battery/product";
		//xpath to battery.moduleName <moduleName> 
		private const string XPATH_TO_MODULE_BATTERY        = "//battery/product";
		//xpath to battery.compType <com,id>
		private const string XPATH_TO_COM_BATTERY          = "//battery/comType";
		
		private const string XPATH_TO_TITOLO_TNET       = "//titolo-tnet";
		//xpath to tnet.product <name,id>
		private const string XPATH_TO_PROD_TNET         = "//tnet/product";
		//xpath to tnet.moduleName <moduleName> 
		private const string XPATH_TO_MODULE_TNET        = "//tnet/product";
		//xpath to tnet.compType <com,id>
		private const string XPATH_TO_COM_TNET          = "//tnet/comType";

		//xpath to userproduct (matricola,customer,keyboardlayout)
		private const string XPATH_TO_USER_PROD = "//userproducts/product";

		#endregion

		#region Main
		[STAThread]
		static void Main(string[] args)

		{
			// The switch is matched anywhere in the lower-cased command line, so "-D" also enables
			// it, and so does any "-d" inside the exe path or another argument.
			string str = Environment.CommandLine.Trim().ToLower();
			if (str.LastIndexOf("-d")>=0) 
			{ 
				debug = true;
				// The log is opened in append mode next to the exe, so successive runs accumulate
				// in the same log.txt.
				log = new StreamWriter( new FileInfo( System.Reflection.Assembly.GetEntryAssembly().Location).DirectoryName + @"/log.txt",true);
				log.AutoFlush = true;
			}
			else 
			{
				debug = false;
			}
			

			try
			{
				//hashtables 
				//per alcuni prodotti, in passato, abbiamo salvato tra i dati anche l'id,
				//che risulta funzionalmente inutile, tenendo conto che il name è ad esso univocamente 
				//associato e che quindi sarà volutamente ignorato

				if (debug)
				{
					AddToReport("DEBUG MODE - Log file created");
					AddToReport("");
				}

				AddToReport("START:" + System.DateTime.Now.ToLongTimeString());
				AddToReport("________________________________________");
				AddToReport("");

				//paths for file operations and stuff:
				//directory of the current .exe running
				string userProfile = new FileInfo( System.Reflection.Assembly.GetEntryAssembly().Location).DirectoryName;
				DirectoryInfo dir = new DirectoryInfo(userProfile);
				//WIZARD exe is located in the following path 
				//[partitionName:\Documents and Settings\CurrentUser\Programs\]
				//instrument\Wizard\<Application>\bin\Debug
				PATH_TO_WIZARD_DIR = userProfile;
				//Prepare the Path to Common DIR (common xml and xsl located here)
				//i.e.  Programs\Common
				string PATH_TO_COMMON_DIR = (new DirectoryInfo(userProfile).Parent.Parent).FullName+COMMON_DIR_NAME;
				//i.e. misc\SetupLAuncher\internetmode
				string PATH_TO_INTERNETMODE = ((FileSystemInfo)dir.Parent).FullName+PARTIAL_PATH_TO_INTERNETMODE;
				string str_test = ((FileSystemInfo)new DirectoryInfo(userProfile).Parent).Name;
				// The backup folder name takes the exe's parent folder name, e.g. an exe in
				// C:\P\Wizard\bin gives "bkpnetWizard\" and BKPDIR "C:\bkpnetWizard\". This runs
				// once per process, since it appends to a static.
				BKPNET = BKPNET+str_test+@"/";
				string partitionName = ((FileSystemInfo)new DirectoryInfo(userProfile).Root).FullName;
				string BKPDIR =  partitionName+BKPNET;
					

				string TMP_DIR_WIZARD,TMP_DIR_COMMON,src_ConfWiz_xml_file,dest_ConfWiz_xml_file,src_ConfWiz_xsl_file,dest_ConfWiz_xsl_file,src_Release_xml_file, dest_Release_xml_file, src_Commn_xml_file, dest_Commn_xml_file, src_Commn_xsl_file, dest_Commn_xsl_file;


				//Note: File internetmode viene creato dalla routine VB nella SetupLauncher infatti mi permette di distinguere se
				//fare o meno l'upgrade nello scenario DVD-In o InternetMode

				//is the file that attest we are in InternetMode DVD? 
				//partitionname:\Documents and Settings\(UserName)\misc\SetupLAuncher\internetmode
				if(File.Exists(PATH_TO_INTERNETMODE))
				{
					AddToReport("Internet mode confermato");
					//create BKPNET if it doesn't exist
					if( !Directory.Exists(BKPDIR))  
					{
						Directory.CreateDirectory(BKPDIR);
						AddToReport("Directory non presente: "+"CREO "+BKPDIR);
					}
					else AddToReport("Directory "+BKPDIR+" presente");

					// Replacing the drive root with BKPDIR mirrors the tree under the backup
					// folder, e.g. C:\P\Wizard\bin becomes C:\bkpnetWizard\P\Wizard\bin.
					TMP_DIR_WIZARD = BKPDIR + PATH_TO_WIZARD_DIR.Substring ( partitionName.Length );
					//create it if it doesn't exist yet
					if(!Directory.Exists(TMP_DIR_WIZARD)) 
					{
						Directory.CreateDirectory(TMP_DIR_WIZARD);
						AddToReport("Directory non presente: "+"CREO "+ TMP_DIR_WIZARD);
					}
					else AddToReport("Directory "+TMP_DIR_WIZARD+" presente");
					
					TMP_DIR_COMMON = BKPDIR + PATH_TO_COMMON_DIR.Substring ( partitionName.Length );
					if(!Directory.Exists(TMP_DIR_COMMON)) 
					{
						AddToReport("Directory non presente: "+"CREO "+ TMP_DIR_COMMON);
						//if it doesn't exist create it 
						Directory.CreateDirectory(TMP_DIR_COMMON);
					}
					else AddToReport("Directory "+TMP_DIR_COMMON+" presente");
					
					// The copies run before any file is loaded or saved, so the backup holds the
					// pre-upgrade files. Overwrite is on, so a second internet-mode run replaces
					// the backup with whatever is on disk at that moment.
					src_ConfWiz_xml_file = PATH_TO_WIZARD_DIR+WIZARD_XML_FILENAME;
					dest_ConfWiz_xml_file = TMP_DIR_WIZARD + WIZARD_XML_FILENAME;
					File.Copy(src_ConfWiz_xml_file,dest_ConfWiz_xml_file,true);
					AddToReport("COPIA TERMINATA: "+src_ConfWiz_xml_file+" -> "+dest_ConfWiz_xml_file);
				
					src_ConfWiz_xsl_file = PATH_TO_WIZARD_DIR+WIZARD_XSL_FILENAME;
					dest_ConfWiz_xsl_file = TMP_DIR_WIZARD + WIZARD_XSL_FILENAME;
					File.Copy(src_ConfWiz_xsl_file,dest_ConfWiz_xsl_file,true);
					AddToReport("COPIA TERMINATA: "+src_ConfWiz_xsl_file+" -> "+dest_ConfWiz_xsl_file);
				

					src_Release_xml_file = PATH_TO_WIZARD_DIR+RELEASE_XML_FILENAME;
					dest_Release_xml_file = TMP_DIR_WIZARD + RELEASE_XML_FILENAME;
					File.Copy(src_Release_xml_file,dest_Release_xml_file,true);
					AddToReport("COPIA TERMINATA: "+src_Release_xml_file+" -> "+dest_Release_xml_file);
				
					src_Commn_xml_file = PATH_TO_COMMON_DIR+COMMON_XML_FILENAME;
					dest_Commn_xml_file = TMP_DIR_COMMON + COMMON_XML_FILENAME;
					File.Copy(src_Commn_xml_file,dest_Commn_xml_file,true);
					AddToReport("COPIA TERMINATA: "+src_Commn_xml_file+" -> "+dest_Commn_xml_file);
				
					src_Commn_xsl_file = PATH_TO_COMMON_DIR+COMMON_XSL_FILENAME;
					dest_Commn_xsl_file = TMP_DIR_COMMON + COMMON_XSL_FILENAME;
					File.Copy(src_Commn_xsl_file,dest_Commn_xsl_file,true);
					AddToReport("COPIA TERMINATA: "+src_Commn_xsl_file+" -> "+dest_Commn_xsl_file);
					AddToReport("");
				}

				//carica il file xml in memoria
				//Load .xml DB files:
				AddToReport("Load(\"ConfigurationWizard.xml\")");
				// With no resolver, external DTDs and entities referenced by the file are not
				// fetched while loading.
				ConfigurationWizard_xml.XmlResolver = null;
				ConfigurationWizard_xml.Load(PATH_TO_WIZARD_DIR + WIZARD_XML_FILENAME);
				AddToReport("");
				AddToReport("Load(\"Release.xml\")");
				Release_xml.XmlResolver = null;
				Release_xml.Load(PATH_TO_WIZARD_DIR + RELEASE_XML_FILENAME);
				AddToReport("");

				//carica in memoria i tag <product> di release.xml 
				//setta Hashtables per la gestione successiva (molto piu veloce che accesso a file)
				XmlNodeList nodeListProd = Release_xml.SelectNodes("//product");
				foreach (XmlNode currentNode in nodeListProd)
				{
					// Every catalogue product must carry both name and id attributes; a missing
					// one throws here and aborts the whole run through the catch below.
					string currentName = currentNode.Attributes["name"].InnerText.ToLower();
					string currentId= currentNode.Attributes["id"].InnerText.ToLower();
					// Hashtable.Add throws on a duplicate key, so two catalogue products sharing
					// an id, or sharing a name once lower-cased, stop the upgrade before any
					// section is touched.
					HT_prodotti.Add(currentId,currentName);
					// The two tables are mirror images: HT_prodotti maps id to name and
					// HT_prodotti_strKey maps name to id, both in lower case.
					HT_prodotti_strKey.Add(currentName,currentId);
				}

				AddToReport("");

				// Order matters: every Upgrade method saves ConfigurationWizard.xml itself, and
				// later sections see the in-memory changes of earlier ones.
				UpgradeAutodia();
				
				AddToReport("");
				UpgradeMisure();	
			
				AddToReport("");
				UpgradeGas();

				AddToReport("");
				UpgradeUserProduct();

				AddToReport("");
				UpgradeBattery();

				AddToReport("");
				UpgradeTNET();

				AddToReport("");
				UpgradeRC3();

				AddToReport("");
				//put in Unicode encoding the Reports.xsl file
				ANSItoUTF8(PATH_TO_WIZARD_DIR + WIZARD_XML_FILENAME);
				ReplaceFile( PATH_TO_WIZARD_DIR + @"/ConfigurationWizard.xml.tmp", PATH_TO_WIZARD_DIR + WIZARD_XML_FILENAME);

				AddToReport("");
				ANSItoUTF8(PATH_TO_WIZARD_DIR + WIZARD_XSL_FILENAME);
				ReplaceFile( PATH_TO_WIZARD_DIR + @"/Reports.xsl.tmp", PATH_TO_WIZARD_DIR + WIZARD_XSL_FILENAME);

				AddToReport("");
				ANSItoUTF8(PATH_TO_COMMON_DIR+COMMON_XML_FILENAME);
				ReplaceFile( PATH_TO_COMMON_DIR+@"/CommonConfig.xml.tmp", PATH_TO_COMMON_DIR + COMMON_XML_FILENAME);

				AddToReport("");
				ANSItoUTF8(PATH_TO_COMMON_DIR+COMMON_XSL_FILENAME);
				ReplaceFile( PATH_TO_COMMON_DIR+@"/CommonConfig.xsl.tmp", PATH_TO_COMMON_DIR + COMMON_XSL_FILENAME);
				
				AddToReport("");
			}
				
			catch (Exception oException) 
			{
				AddToReport("Exception: " + oException.Message);
				// Rethrowing leaves the exception unhandled, so the process ends abnormally and
				// the END line is never written.
				throw oException;
			}

			AddToReport("");
			AddToReport("END:" + System.DateTime.Now.ToLongTimeString());
		}
		#endregion Main
		
		public static void UpgradeAutodia()
		{
			AddToReport("UpgradeAutodia - PRODOTTO");
			//CORREGGI ID INSTRUMENTO IN AUTODIA, CHE SE ERA PARI A instrument_018, NON MOSTRAVA LA I DEL DIAMETRO NEI REPORTS
			correggi_ADiaProductID();
			// A missing product element or name attribute throws here and aborts the run through
			// Main's catch.
			AddToReport("");

			//EXTRACT NAME FROM CONFIGURATIONWIZARD.XML
			string prodName = ConfigurationWizard_xml.SelectSingleNode( XPATH_TO_PROD_AUTODIA ).Attributes["name"].InnerText.ToLower();
			//FIND THE RIGHT ID FOR THE INSTRUMENT
			string prodID = "";
			//first try
			if (HT_prodotti.Contains ( prodName ) )
			{
				// When the name matches both tables, the second lookup wins because it runs last.
				prodID = prodName;
			}
			//second try
			if (HT_prodotti_strKey.Contains(prodName) )
			{
				prodID = HT_prodotti_strKey[prodName].ToString();
			}
			//if in the file doesn't exist the id attribute, add it else do nothing... 
			if ( ConfigurationWizard_xml.SelectSingleNode( XPATH_TO_PROD_AUTODIA ).Attributes["id"] == null ||
				ConfigurationWizard_xml.SelectSingleNode( XPATH_TO_PROD_AUTODIA ).Attributes["id"].InnerText == "")
			{
				AddToReport("Attributes[\"id\"] == null || Attributes[\"id\"].InnerText == \"\"");
				XmlElement elm = (XmlElement)ConfigurationWizard_xml.SelectSingleNode( XPATH_TO_PROD_AUTODIA );
				elm.SetAttribute("id",prodID);
				AddToReport("set attrib id ok");
			}

			XmlNodeList moduleList = ConfigurationWizard_xml.SelectNodes( XPATH_TO_MODULE_AUTODIA );
			AddToReport("UpgradeAutodia - MODULI");
			foreach (XmlNode n in moduleList)
			{
				//get instrument name
				string currentModName = n.InnerText.ToLower();
				string currentModID = "";
				//try to get the product id from hashtable
				//first try
				if(HT_prodotti_strKey.Contains(currentModName))
				{
					currentModID = HT_prodotti_strKey[currentModName].ToString();
				}
				//second try
				if(HT_prodotti.Contains(currentModName))
				{
					currentModID = currentModName;
				}
				if ( n.Attributes["id"] == null || n.Attributes["id"].InnerText == "")
				{
					XmlElement elm = (XmlElement)n;
					elm.SetAttribute("id", currentModID);
				}
				
			}
			AddToReport("UpgradeAutodia - COMTYPE");
			//EXTRACT NAMEFROM CONFIGURATIONWIZARD.XML
			string comName = ConfigurationWizard_xml.SelectSingleNode( XPATH_TO_COM_AUTODIA).Attributes["comName"].InnerText.ToLower();
			//FIND THE RIGHT COMMMODEL ID
			string comID = "";
			//first try
			if (HT_prodotti.Contains(comName))
			{
				comID = comName;
			}
			//second try
			if (HT_prodotti_strKey.Contains(comName))
			{
				comID = HT_prodotti_strKey[comName].ToString();
			}

			//get rid of 11S instrument_034
			if (comID == "instrument_034")
			{comID = "instrument_015";}
			//get rid of 22S instrument_035
			if (comID == "instrument_035")
			{comID = "instrument_033";}

			// Unlike products and modules, an id already equal to instrument_034 or instrument_035
			// is overwritten as well, with the remapped value.
			if(ConfigurationWizard_xml.SelectSingleNode( XPATH_TO_COM_AUTODIA).Attributes["id"] == null || 
				ConfigurationWizard_xml.SelectSingleNode( XPATH_TO_COM_AUTODIA).Attributes["id"].InnerText == "" ||
				ConfigurationWizard_xml.SelectSingleNode( XPATH_TO_COM_AUTODIA).Attributes["id"].InnerText == "instrument_034" ||
				ConfigurationWizard_xml.SelectSingleNode( XPATH_TO_COM_AUTODIA).Attributes["id"].InnerText == "instrument_035" )
			{
				AddToReport("Attributes[\"id\"] == null || Attributes[\"id\"].InnerText == \"\"");
				XmlElement elm = (XmlElement)ConfigurationWizard_xml.SelectSingleNode( XPATH_TO_COM_AUTODIA);
				elm.SetAttribute("id",comID);
				AddToReport("set attrib id ok");					
			}

			ConfigurationWizard_xml.Save(PATH_TO_WIZARD_DIR+WIZARD_XML_FILENAME);
		}

		public static void UpgradeMisure()
		{
			AddToReport("UpgradeMisure - PRODOTTO");
			// Same lookup and fill rules as autodiagnosis, applied to the measures section.
			string prodName = ConfigurationWizard_xml.SelectSingleNode( XPATH_TO_PROD_MIS ).Attributes["name"].InnerText.ToLower();
			string prodID = "";
			//first try
			if (HT_prodotti.Contains(prodName))
			{prodID = prodName;}
			//second try
			if (HT_prodotti_strKey.Contains(prodName))
			{prodID = HT_prodotti_strKey[prodName].ToString();}

			if ( (ConfigurationWizard_xml.SelectSingleNode( XPATH_TO_PROD_MIS).Attributes["id"] == null) || 
				ConfigurationWizard_xml.SelectSingleNode( XPATH_TO_PROD_MIS).Attributes["id"].InnerText == "")
			{
				XmlElement elm = (XmlElement)ConfigurationWizard_xml.SelectSingleNode( XPATH_TO_PROD_MIS);
				elm.SetAttribute("id",prodID);
			}
			
			AddToReport("UpgradeMisure - MODULI");
			XmlNodeList moduleList = ConfigurationWizard_xml.SelectNodes( XPATH_TO_MODULE_MIS );
			foreach (XmlNode n in moduleList)
			{
				//get instrument name
				string currentModName = n.InnerText.ToLower();
				string currentModID = "";
				//try to get the product id from hashtable
				//first try
				if ( HT_prodotti_strKey.Contains( currentModName ) )
				{currentModID = HT_prodotti_strKey[currentModName].ToString();}
				//second try
				if ( HT_prodotti.Contains( currentModName ) )
				{
					currentModID = currentModName;
				}
				if ( n.Attributes["id"] == null || n.Attributes["id"].InnerText == "")
				{
					XmlElement elm = (XmlElement)n;
					elm.SetAttribute("id",currentModID);
				}				
			}
			AddToReport("UpgradeMisure - COMTYPE");
			string comName = ConfigurationWizard_xml.SelectSingleNode( XPATH_TO_COM_MIS ).Attributes["comName"].InnerText.ToLower();
			string comID = "";
			//first try
			if ( HT_prodotti_strKey.Contains(comName) )
			{ comID = HT_prodotti_strKey[comName].ToString(); }
			//second try
			if ( HT_prodotti.Contains(comName) )
			{ comID = comName;}
			//exception for bluetooth
			if (comName.ToLower()=="bluetooth")
			{comID = "instrument_033";}
			//get rid of 11S instrument_034
			if (comID == "instrument_034")
			{comID = "instrument_015";}
			//get rid of 22S instrument_035
			if (comID == "instrument_035")
			{comID = "instrument_033";}

			if( ConfigurationWizard_xml.SelectSingleNode( XPATH_TO_COM_MIS).Attributes["id"] == null ||
				ConfigurationWizard_xml.SelectSingleNode( XPATH_TO_COM_MIS).Attributes["id"].InnerText == "" ||
				ConfigurationWizard_xml.SelectSingleNode( XPATH_TO_COM_MIS).Attributes["id"].InnerText == "instrument_034" ||
				ConfigurationWizard_xml.SelectSingleNode( XPATH_TO_COM_MIS).Attributes["id"].InnerText == "instrument_035"
				)
			{
				XmlElement elm = (XmlElement)ConfigurationWizard_xml.SelectSingleNode( XPATH_TO_COM_MIS);
				elm.SetAttribute("id",comID);
			}
		
			ConfigurationWizard_xml.Save( PATH_TO_WIZARD_DIR + WIZARD_XML_FILENAME );
		}



		public static void UpgradeGas()
		{
			AddToReport("UpgradeGas - PRODOTTO");
			XmlNodeList productList = ConfigurationWizard_xml.SelectNodes( XPATH_TO_PROD_GAS );
			foreach ( XmlNode n in productList )
			{
				string prodName = n.Attributes["name"].InnerText.ToLower();

				string prodID = "";
				
				//first try
				if ( HT_prodotti_strKey.Contains (prodName))
					prodID = HT_prodotti_strKey[prodName].ToString();

				//second try
				if ( HT_prodotti.Contains (prodName))
					prodID = prodName;

				//sostituisci l'id vuoto trovato nel file
				if ( n.Attributes["id"] == null || n.Attributes["id"].InnerText == "")
				{
					XmlElement elm = (XmlElement)n;
					elm.SetAttribute("id",prodID);
				}
				
				// The equipment path starts with //, so it selects equipment anywhere in the
				// document, not only under this product.
				XmlNodeList equipmentList = n.SelectNodes( XPATH_TO_EQUIPM_GAS );
				foreach ( XmlNode m in equipmentList)
				{
					//get instrument name
					string currentModName = m.Attributes["name"].InnerText.ToLower();

					string currentModID = "";
				
					//first try
					if(HT_prodotti_strKey.Contains(currentModName))
					{
						currentModID = HT_prodotti_strKey[currentModName].ToString();
					}

					//second try
					if(HT_prodotti.Contains(currentModName))
					{
						currentModID = currentModName;
					}

					//get rid of KG102 instrument_034
					if (currentModID == "instrument_034")
					{
						currentModID = "instrument_031";
					}
					
					//sostituisci l'id vuoto trovato nel file
					if ( m.Attributes["id"] == null || m.Attributes["id"].InnerText == "")
					{
						XmlElement elm = (XmlElement)m;
						elm.SetAttribute("id",currentModID);
					}
				}
			}
			ConfigurationWizard_xml.Save(PATH_TO_WIZARD_DIR + WIZARD_XML_FILENAME);
		}

		public static void UpgradeUserProduct()
		{
			AddToReport("UpgradeUserProduct");
			XmlNodeList userProdList = ConfigurationWizard_xml.SelectNodes( XPATH_TO_USER_PROD );
			foreach ( XmlNode n in userProdList )
			{
				string currentModName = n.InnerText.ToLower();
				AddToReport("  currentModuleName=" + currentModName);
				
				if(HT_prodotti_strKey.Contains(currentModName))
				{
					// Here the element text itself is replaced, name becoming id, e.g. text "abc"
					// becomes "instrument_011" when the catalogue maps abc to it. Text that is
					// already an id is not a name key and is left unchanged.
					n.InnerText = HT_prodotti_strKey[currentModName].ToString();
					AddToReport("\tHT_prodotti_strKey contiene currentModName => node.InnerText=" + n.InnerText);
				}
			}
			ConfigurationWizard_xml.Save(PATH_TO_WIZARD_DIR + WIZARD_XML_FILENAME);
		}



		public static void UpgradeBattery()
		{	
			//fix for bug 5987 (solo se nel file c'è la traccia battery)
			try
			{
				// Only a missing battery product makes this throw (InnerText on null), which sends
				// control to the catch that builds the section. Any other exception in this block
				// also lands there and appends a further battery element.
				string result = ConfigurationWizard_xml.SelectSingleNode( XPATH_TO_PROD_BATTERY ).InnerText;


				AddToReport("UpgradeBattery - PRODOTTO");
				string prodName = ConfigurationWizard_xml.SelectSingleNode( XPATH_TO_PROD_BATTERY).Attributes["name"].InnerText.ToLower();
				//l'ID prodotto viene chiesto all'operatore dal Wizard
				string prodID = "";

				//sostituisci l'id vuoto trovato nel file
				if ( ConfigurationWizard_xml.SelectSingleNode( XPATH_TO_PROD_BATTERY ).Attributes["id"] == null || 
					ConfigurationWizard_xml.SelectSingleNode( XPATH_TO_PROD_BATTERY ).Attributes["id"].InnerText == "")
				{
					// Only empty or absent ids are touched; an existing battery id is kept.
					XmlElement elm = (XmlElement)ConfigurationWizard_xml.SelectSingleNode( XPATH_TO_PROD_BATTERY);
					elm.SetAttribute("id",prodID);
				}
				XmlNodeList moduleList = ConfigurationWizard_xml.SelectNodes( XPATH_TO_MODULE_BATTERY );
				AddToReport("UpgradeBattery - MODULI");
				foreach (XmlNode n in moduleList)
				{
					string currentModName = n.InnerText.ToLower();
					//l'ID prodotto viene chiesto all'operatore dal Wizard
					string currentModID = "";

					//PUO' ESSERE id!=null ma ID==""
					if ( n.Attributes["id"] == null || n.Attributes["id"].InnerText == "")
					{
						XmlElement elm = (XmlElement)n;
						elm.SetAttribute("id",currentModID);
					}
				}

				AddToReport("UpgradeBattery - COMTYPE");
				string comID = "";

				//sostituisci l'id vuoto trovato nel file
				if ( ConfigurationWizard_xml.SelectSingleNode( XPATH_TO_COM_BATTERY ).Attributes["id"] == null || 
					ConfigurationWizard_xml.SelectSingleNode( XPATH_TO_COM_BATTERY ).Attributes["id"].InnerText == "" ||
					ConfigurationWizard_xml.SelectSingleNode( XPATH_TO_COM_BATTERY ).Attributes["id"].InnerText == "instrument_034" ||
					ConfigurationWizard_xml.SelectSingleNode( XPATH_TO_COM_BATTERY ).Attributes["id"].InnerText == "instrument_035")
				{
					//get rid of 11S instrument_034
					if (comID == "instrument_034")
					{comID = "instrument_015";}

					//get rid of 22S instrument_035
					if (comID == "instrument_035")
					{comID = "instrument_033";}

					XmlElement elm = (XmlElement)ConfigurationWizard_xml.SelectSingleNode( XPATH_TO_COM_BATTERY);
					elm.SetAttribute("id",comID);
				}
				ConfigurationWizard_xml.Save(PATH_TO_WIZARD_DIR + WIZARD_XML_FILENAME);
			}
				//UpgradeBattery nn trova il tag "<battery> nel file
				//devo crearlo ex novo 
			catch (Exception) 
			{
				//initialize default battery tag
				XmlNode batteryNode = ConfigurationWizard_xml.CreateNode(XmlNodeType.Element, "battery", null);
				ConfigurationWizard_xml.SelectSingleNode( XPATH_TO_ROOT).AppendChild(batteryNode);

				//PRODUCT node (name=, id=)
				XmlNode productNode = ConfigurationWizard_xml.CreateNode(XmlNodeType.Element, "product", null);
				XmlElement elm = (XmlElement)productNode;
				elm.SetAttribute("id","");
				elm.SetAttribute("name","");

				//MODULES node
				XmlNode modulesNode = ConfigurationWizard_xml.CreateNode(XmlNodeType.Element, "modules", null);

				//comType node
				XmlNode comTypeNode = ConfigurationWizard_xml.CreateNode(XmlNodeType.Element, "comType", null);
				XmlElement comTypeElem = (XmlElement)comTypeNode;
				comTypeElem.SetAttribute("com","");
				comTypeElem.SetAttribute("comName","");
				comTypeElem.SetAttribute("id","");

				//equipments node
				XmlNode equipmentsNode = ConfigurationWizard_xml.CreateNode(XmlNodeType.Element, "equipments", null);

				//adding nodes product, modules, com, equipments
				batteryNode.AppendChild(productNode);
				batteryNode.AppendChild(modulesNode);
				batteryNode.AppendChild(comTypeNode);
				batteryNode.AppendChild(equipmentsNode);
			}
			// Saved on both paths, so a freshly created battery section reaches disk.
			ConfigurationWizard_xml.Save(PATH_TO_WIZARD_DIR + WIZARD_XML_FILENAME);
		}
		
		public static void UpgradeTNET()
		{
			//catch: se in configurationWizard.xml non esiste la sezione tnet
			//la crea da zero
			try
			{
				// Only the existence check is in the try; the section is created solely when no
				// tnet product exists.
				string result = ConfigurationWizard_xml.SelectSingleNode( XPATH_TO_PROD_TNET ).InnerText;
			}
			catch
			{
				//initialize default tnet tag if it is missing
				XmlNode tnetNode = ConfigurationWizard_xml.CreateNode(XmlNodeType.Element, "tnet", null);

				//append tnetNode and childs to root
				ConfigurationWizard_xml.SelectSingleNode( XPATH_TO_ROOT).AppendChild(tnetNode);

				//tnet node PRODUCT (name= id=)
				XmlNode productNode = ConfigurationWizard_xml.CreateNode(XmlNodeType.Element, "product", null);
				XmlElement elm = (XmlElement)productNode;
				elm.SetAttribute("id","");
				elm.SetAttribute("name","");

				//modules node (<MODULES>)
				XmlNode modulesNode = ConfigurationWizard_xml.CreateNode(XmlNodeType.Element, "modules", null);

				//comType node
				XmlNode comTypeNode = ConfigurationWizard_xml.CreateNode(XmlNodeType.Element, "comType", null);
				XmlElement comTypeElem1 = (XmlElement)comTypeNode;
				comTypeElem1.SetAttribute("com","");
				comTypeElem1.SetAttribute("comName","");
				comTypeElem1.SetAttribute("id","");

				//equipments node
				XmlNode equipmentsNode = ConfigurationWizard_xml.CreateNode(XmlNodeType.Element, "equipments", null);

				tnetNode.AppendChild(productNode);
				tnetNode.AppendChild(modulesNode);
				tnetNode.AppendChild(comTypeNode);
				tnetNode.AppendChild(equipmentsNode);
			}
			ConfigurationWizard_xml.Save(PATH_TO_WIZARD_DIR + WIZARD_XML_FILENAME);
		}

		
		public static void UpgradeRC3()
		{
			string xpath1 = "//revcounter/comType";
			try
			{
				//try to find the tag..
				string result = ConfigurationWizard_xml.SelectSingleNode( xpath1 ).Attributes["com"].InnerText;
				AddToReport("UpgradeRC3 - già esistente");
			}
			catch
			{
				//else create it!
				XmlElement revc_elem = ConfigurationWizard_xml.CreateElement("revcounter");
				XmlElement prod_elem = ConfigurationWizard_xml.CreateElement("product");
					prod_elem.SetAttribute("name","");
					prod_elem.SetAttribute("id","");
				XmlElement mods_elem = ConfigurationWizard_xml.CreateElement("modules");
				XmlElement comType_elem = ConfigurationWizard_xml.CreateElement("comType");
					comType_elem.SetAttribute("com","");
					comType_elem.SetAttribute("comName","");
					comType_elem.SetAttribute("id","");
				revc_elem.AppendChild(prod_elem);
				revc_elem.AppendChild(mods_elem);
				revc_elem.AppendChild(comType_elem);

				//append new Element to root
				ConfigurationWizard_xml.SelectSingleNode("root").AppendChild(revc_elem);
				AddToReport("UpgradeRC3 - aggiunta correttamente sezione RC3");
				ConfigurationWizard_xml.Save("ConfigurationWizard.xml");
			}
			ConfigurationWizard_xml.Save( PATH_TO_WIZARD_DIR + WIZARD_XML_FILENAME );
		}

		public static void correggi_ADiaProductID()
		{
			try
			{
				// Any failure, including an id missing from the catalogue, is swallowed so the
				// upgrade continues.
				if(ConfigurationWizard_xml.SelectSingleNode( XPATH_TO_PROD_AUTODIA ).Attributes["id"] != null)
				{
					string existingProdID = ConfigurationWizard_xml.SelectSingleNode( XPATH_TO_PROD_AUTODIA ).Attributes["id"].InnerText;
					if (existingProdID == "instrument_018")
					{
						XmlElement elm = (XmlElement)ConfigurationWizard_xml.SelectSingleNode( XPATH_TO_PROD_AUTODIA );
						elm.SetAttribute("id","instrument_011");
						// If instrument_011 is not in the catalogue this throws after the id is
						// already set in memory, so the later saves still persist the new id with
						// the old name.
						elm.SetAttribute("name",HT_prodotti["instrument_011"].ToString());
						ConfigurationWizard_xml.Save(PATH_TO_WIZARD_DIR + WIZARD_XML_FILENAME);
						AddToReport("ADiaProductID: instrument_018 -> instrument_011");
					}
				}
			}catch {}
		}

		/// <summary>
		/// Writes a UTF-8 copy to sourcefile + ".tmp" and leaves the original untouched;
		/// ReplaceFile swaps it in. A missing source file does nothing.
		/// </summary>
		public static void ANSItoUTF8(string sourcefile)
		{
			String destfile = sourcefile + ".tmp";
			FileInfo fi1 = new FileInfo(sourcefile);
			if(fi1.Exists)
			{
				AddToReport("ANSItoUTF8 Load: "+ sourcefile);
				
				StreamReader sr = new StreamReader(sourcefile,Encoding.Default);
				if(sr.CurrentEncoding != Encoding.UTF8)
				{
					StreamWriter sw = new StreamWriter(destfile,false,Encoding.UTF8);
					
					//retrieve the first line of sourcefileand put it in stringPattern
					XmlDocument doc = new XmlDocument();
					doc.XmlResolver = null;
					doc.Load(sourcefile);
					// This relies on the XML declaration being the first node. Its text, e.g.
					// version="1.0" encoding="windows-1252", is replaced verbatim by the UTF-8
					// declaration text.
					XmlNode node   = doc.FirstChild;
					String stringPattern = node.InnerText;
					String stringSustitution="version=\"1.0\" encoding=\"UTF-8\""; 
					
					// The file is read as raw text, not from the parsed document, so everything
					// apart from the declaration keeps its original content.
					String stringContent = sr.ReadToEnd().Replace(stringPattern,stringSustitution);
					sw.Write(stringContent);
					sw.Close();
					AddToReport("ANSItoUTF8 eseguita correttamente sul file: " + destfile);
				}
				else
				{
					AddToReport("ANSItoUTF8 non necessaria sul file: " + sourcefile);
				}
				sr.Close();
			}
		}

		/// <summary>
		/// Swaps source in for dest in one step (dest is kept if that fails), or moves it there when
		/// dest is absent. It does nothing when source is absent, so a file that was not converted
		/// keeps its original.
		/// </summary>
		public static void ReplaceFile(string source, string dest)
		{
			FileInfo fi1 = new FileInfo(source);
			FileInfo fi2 = new FileInfo(dest);
			if(fi1.Exists)
			{
				if(fi2.Exists)
				{
					File.Replace(source, dest, null);
				}
				else
				{
					fi1.MoveTo(dest);
				}
				AddToReport( dest + " conversione terminata con successo");
				AddToReport("");
			}
		}

		public static void AddToReport(string logString)
		{
			//written on log file if we are runnning in debug mode
			if (debug) log.WriteLine(logString);
			//printed on screen
			Console.WriteLine(logString);
			// Each report line costs 100 ms, so the run time grows with the number of messages.
			Thread.Sleep(100);
		}
	}
}
