/*
 * Copies a fixed set of appSettings values from one application config file into another, driven
 * from Main rather than from the form. Main first joins every argument after the "xPARx" marker
 * into _PathFile. It then reads three file paths (input, output, backup) from this program's own
 * config and passes them to mySetup, which loads both XML documents. Each key is read from the
 * input document and written to the same key in the output document. Both documents are saved only
 * after all keys have been copied.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Configuration;
using System.Resources;
using System.Xml.XPath;


namespace clientManagerAggSetup
{
	public class Form1 : System.Windows.Forms.Form
	{
		static string _PathFile;
		private System.ComponentModel.Container components = null;

		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

	
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(424, 102);
			this.Name = "Form1";
			this.Text = "Form1";
			this.Load += new System.EventHandler(this.Form1_Load);

		}
		#endregion


		[STAThread]
		static void Main(string[] args)
		{

			int numPar = args.Length ;

			_PathFile ="" ;

			bool FindParameter = false;
			if (numPar>0)
				for (int i=0;i<numPar;i++)
				{
					if (FindParameter == true)
					{
						// A space is added only between pieces, so {"xPARx","C:\My","Docs"} yields
						// "C:\My Docs".
						if (_PathFile!="") _PathFile+=" ";
						_PathFile+=args[i].ToString();
					}
					// The marker is tested after the append step, so the marker itself is never
					// added and only the arguments after it are collected.
					if(args[i].ToString().Trim() =="xPARx") FindParameter = true;
				}

			
			
			
			// legge dal file la configurazione
			string conf_FileIN = ConfigurationSettings.AppSettings["FileIN"].ToString();
			string conf_FileOU = ConfigurationSettings.AppSettings["FileOU"].ToString();
			string conf_Filebck = ConfigurationSettings.AppSettings["Filebck"].ToString();
			
			mySetup mys=new mySetup(conf_FileIN ,conf_FileOU , conf_Filebck);

			 
			
			// Each key must exist as an add entry in both files. ReadIN and WriteOU use the found
			// node directly, so a missing key ends in a NullReferenceException.
			string currValue = mys.ReadIN("gblPathLocale"); mys.WriteOU("gblPathLocale" ,  currValue);
			currValue = mys.ReadIN("AppConn"); mys.WriteOU("AppConn" , currValue);
			currValue = mys.ReadIN("PathAppConn"); mys.WriteOU("PathAppConn" ,currValue);

			currValue = mys.ReadIN("gblFileData");  mys.WriteOU("gblFileData" , currValue);
			currValue = mys.ReadIN("gblFileStatus"); mys.WriteOU("gblFileStatus" , currValue);
			currValue = mys.ReadIN("ConfigFile"); mys.WriteOU("ConfigFile" , currValue);
			currValue = mys.ReadIN("PathFileAutodia"); mys.WriteOU("PathFileAutodia" , currValue);
			currValue = mys.ReadIN("ax3webcam"); mys.WriteOU("ax3webcam" , currValue);
			currValue = mys.ReadIN("PathImage" ); mys.WriteOU("PathImage" , currValue);
			currValue = mys.ReadIN("PathOrderTemp"); mys.WriteOU("PathOrderTemp" , currValue);
			currValue = mys.ReadIN("PathMailSend"); mys.WriteOU("PathMailSend" , currValue);

			// salva il setup
			mys.saveIN();
			mys.saveOU();

			
		}

		private void Form1_Load(object sender, System.EventArgs e)
		{
		}
	}
}
