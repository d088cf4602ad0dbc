/*
 * Merges XML settings files behind a small borderless "Please, wait..." window. Main stores the
 * arguments, the load event starts a one-second timer, and its first tick runs operate once and
 * closes the form, so Main returns the exit code held in the shared static result. operate
 * compares the @relase numbers of an old and a new settings file. It then either keeps the old
 * file or carries chosen values and wait="no" flags into the new one, which it saves under the old
 * name. Messages go to fixsettings.log, and the exit code is 0, -1, or -3 when the log cannot be
 * written.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using System.Xml;
using System.Threading;

namespace wfixsettings
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Timer timer1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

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
			this.components = new System.ComponentModel.Container();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(200, 96);
			this.panel1.TabIndex = 0;
			this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(48, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(104, 16);
			this.label2.TabIndex = 2;
			this.label2.Text = "Please, wait...";
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.label1);
			this.panel2.Location = new System.Drawing.Point(-1, -1);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(200, 16);
			this.panel2.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Fixsettings.exe";
			// 
			// timer1
			// 
			this.timer1.Interval = 1000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(200, 96);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Form1";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form1_Closing);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Set by Main before the form runs and read by the timer tick; it starts empty so it is
		/// never null.
		/// </summary>
		private static string [] _args = new string[0];

		/// <summary>
		/// Exit code written by timer1_Tick and returned by Main once Application.Run ends; it
		/// stays 0 if the window closes before the tick fires.
		/// </summary>
		private static int result = 0;

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static int Main(string[] args)
		{
			_args = args;
			Application.Run(new Form1());

			return result;
			
			
		}

		private void Form1_Load(object sender, System.EventArgs e)
		{
			// Running the work from the timer lets the window appear and paint before operate
			// blocks the UI thread.
			this.timer1.Start();
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// Stopping the timer first means operate runs only once, even though the work takes
			// longer than the interval.
			this.timer1.Stop();
			result = operate(_args);

	
			// Closing the only form ends Application.Run, so Main can return result.
			this.Close();
		}

		private void panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void Form1_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		#region fixsettings

		private  int operate(string[] args) 
		{
			int res = 0;

			try { 

				string header_log = "\n  Fix settings v 1.7\n\n --------------------------------\n\n";
				
				Console.WriteLine(header_log);

				Thread.Sleep(1000);

				// Paths whose values are copied from the old file to the new one. A leading {opz}
				// marks a path as optional, so its absence in the old file is not logged.
				string [] nodespath = {"/settings/default-root/@path","/settings/exit/@enable","{opz}/settings/exit/@shutdown"};
				// Replaces the list above when the old file has a /root/link element.
				string [] nodespath_V2 = {"/root/link/@path"};

				// A relative name, so the log is written to the current working directory. Any old
				// log is removed first, so a remaining file reflects only this run, and a failed
				// delete is ignored.
				string log_file = "fixsettings.log";
				//eliminate old log
				if( System.IO.File.Exists(log_file) ) {
					try {
						System.IO.File.Delete(log_file);
					} catch (Exception) {
						
					}
				}

				string log = "";
				
				// Exactly two arguments are required: the old file first, then the new file.
				if( args.Length != 2 ) {
					Console.WriteLine("\nUsage:\n");
					Console.WriteLine("fixsettings.exe \"oldsettingsfile\" \"newsettingsfile\"");
					res = -1;
				} else {
					
					string file_settings_old = args[0];
					string file_settings_new = args[1];
					
				

					if(	! System.IO.File.Exists(file_settings_old) ) {
						log = log + "\n Error:\n\n\t\"" + file_settings_old + "\" not exists.";
						res = -1;
					} else if ( ! System.IO.File.Exists(file_settings_new) ) {
						log = log + "\n Error:\n\n\t\"" + file_settings_new + "\" not exists.";
						res = -1;
					} else {


						XmlDocument o_settings = new XmlDocument();
						XmlDocument n_settings = new XmlDocument();

						n_settings.PreserveWhitespace = true;
						o_settings.PreserveWhitespace = true;

						bool is_opz;
						bool keep_old = false;
						try {
							o_settings.Load(file_settings_old);
							n_settings.Load(file_settings_new);

							if (o_settings.SelectSingleNode("/settings") != null) {

					

								string relase = "/settings/@relase";
								// A missing or non-numeric release becomes -1. For example, old
								// "12" against new "" gives 12 > -1 and the old file is kept,
								// while two missing values tie and the merge proceeds.
								int o_relase = -1;
								int n_relase = -1;
								string str_value ="";
								
								if( o_settings.SelectSingleNode(relase) != null )
									str_value = o_settings.SelectSingleNode(relase).Value;
								try {
									o_relase = Convert.ToInt32(str_value,10);
								} catch ( Exception ex) {
									o_relase = -1;
								}

								str_value = "";
								if( n_settings.SelectSingleNode(relase) != null  )
									str_value = n_settings.SelectSingleNode(relase).Value;
								try {
									n_relase = Convert.ToInt32(str_value,10);
								} catch ( Exception ex) {
									n_relase = -1;
								}

								// Only a strictly newer old file is kept; equal releases fall
								// through to the merge below.
								if( o_relase > n_relase) {
									
									
									try {		
										
										// Here wait="no" flags flow from the new document into the
										// old one, the reverse of the merge path.
										copyWaitNoAttribute(ref n_settings, ref o_settings, ref log,
											file_settings_old);
										
										o_settings.Save(file_settings_old);
									} catch(Exception ex) {
										log = log + "\nError: copy @wait attributes new > old: " + ex.Message;
										res = -1;
									}
									// The new file is deleted even if copying the flags failed,
									// and keep_old still skips the merge.
									try {
										o_settings=null;
										n_settings=null;
								
										System.IO.File.Delete(file_settings_new);
										Console.WriteLine("Operation Completed (old file not change)");
									} catch (System.Exception ex) {
										log = log + "\nError: deleting file: " + ex.Message;
										res = -1;
									}
									keep_old = true;
								}
							} 

							// Also reached when the old file has no /settings root, in which case
							// no release comparison is made.
							if ( ! keep_old ) {
								if (o_settings.SelectSingleNode("/root/link") != null ) {
									nodespath = nodespath_V2;
								}

								for(int i=0; i<nodespath.Length; i++) {
									is_opz = false;
									// The marker counts only at the start; Replace then strips it
									// so the path is a plain XPath.
									if( nodespath[i].IndexOf("{opz}") == 0 ) {
										is_opz = true;
									}
									nodespath[i] = nodespath[i].Replace("{opz}","");

									if( o_settings.SelectSingleNode(nodespath[i]) != null ) {
										// create_path_xml adds any missing elements and the
										// attribute to the new document, so the old value can be
										// assigned even when the new file lacks the node.
										if( create_path_xml(n_settings,nodespath[i]) != null) 
											n_settings.SelectSingleNode(nodespath[i]).Value = o_settings.SelectSingleNode(nodespath[i]).Value;
										else {
											log = log + "\n node \""+ nodespath[i] +"\" not found in: \"" + file_settings_new + "\"";
										}
									} else if ( ! is_opz ) {
											log = log + "\n node \""+ nodespath[i] +"\" not found in: \"" + file_settings_old + "\"";								
									}
								}
								copyWaitNoAttribute(ref o_settings, ref n_settings, ref log,
									file_settings_new);
							}
						} catch (System.Exception ex) {
							log = log + "\n Modification error: " + ex.Message;
							res = -1;
						}
						// no errors...
						if( log == "" && ! keep_old ) {
							try {
								o_settings = null;
								// The old file is replaced by the merged new document, then the
								// new file is removed, so only the old path remains.
								System.IO.File.Delete(file_settings_old);
								n_settings.Save(file_settings_old);
								n_settings = null;
								System.IO.File.Delete(file_settings_new);
								Console.WriteLine("Operation Completed");
							} catch (Exception ex) {
								log = log + "\nError: \tsaving/deleting files: "  + ex.Message;
								res = -1;
							}
						}

					}

					if ( log != "" ) {
						log = header_log + log;
						res = -1;
						try {
							System.IO.StreamWriter w = System.IO.File.CreateText(log_file);
							// Messages use \n internally and are converted to CRLF on disk.
							w.Write(log.Replace("\n","\r\n"));
							w.Close();
							w=null;
						} catch( Exception ex) {
							Console.WriteLine("Error:\n\n\terror log file writing: " + ex.Message );
							// -3 separates a failed log write from other failures.
							res = -3;
						}
					}
					
				}
				Console.WriteLine("");
			} catch (Exception ex ) {
				res = -1;
				Console.WriteLine("Generic Error: " + ex.Message );
			}
			return res;
		}


		public static void copyWaitNoAttribute(
			ref XmlDocument Dsource,
			ref XmlDocument Dtarget,
			ref string log,
			string targetfile
			)
		{
			XmlNodeList programNodes = Dsource.SelectNodes("//program[@wait=\"no\"]");
			
			// copy @wait attrib. (no) 
			for (int i=0; i<programNodes.Count; i++) {
					
				XmlNode nodo_source1;
				
				string name;
				string type;
				name = "-1";
				type = "-1";

				nodo_source1 = programNodes[i].SelectSingleNode("@name");
				if( nodo_source1 != null )
					name = nodo_source1.Value;
				nodo_source1 = programNodes[i].SelectSingleNode("@type");
				if( nodo_source1 != null )
					type = nodo_source1.Value;

				XmlNode n_target = null;
				// Every target program is scanned again for each source node, and only candidates
				// with both attributes can match.
				XmlNodeList candidates = Dtarget.SelectNodes("//program");
				for (int c=0; c<candidates.Count; c++) {
					XmlNode c_name = candidates[c].SelectSingleNode("@name");
					XmlNode c_type = candidates[c].SelectSingleNode("@type");
					if( c_name != null && c_type != null && c_name.Value == name && c_type.Value == type ) {
						n_target = candidates[c];
						break;
					}
				}
				if( n_target != null ) {
					XmlNode attr = n_target.SelectSingleNode("@wait");
					if( attr != null) {
						attr.Value = "no";
					} else {										
						XmlAttribute new_attrib;
						new_attrib = Dtarget.CreateAttribute("wait");
						new_attrib.Value = "no";
						n_target.Attributes.Append(new_attrib);
					}
				} else {									
					log += "\n Error: copy @wait attribute operation, tag: 'program[@name=\"" + name + "\" and @type=\"" + type + "\"]' not found in [" + targetfile + "]";
				}
			}
		}
			
		/// <summary>
		/// Walks the slash-separated path, creating each missing element, or an attribute when a
		/// part starts with @, under the node found for the previous part, and returns the node for
		/// the full path. The leading "/" gives an empty first part, so the queries become "/",
		/// then "//settings", then "//settings/default-root", and so on. Each step therefore
		/// matches the first such chain anywhere in the document.
		/// </summary>
		public static XmlNode create_path_xml(XmlDocument doc, string path) {
			string wpath = path;
			string [] parts = wpath.Split('/');
			string p_xml="";
			XmlNode n_xml = doc.SelectSingleNode("/");
			XmlNode nf_xml = null;

			for(int i=0; i<parts.Length; i++) {
				p_xml += "/" + parts[i];
				nf_xml = doc.SelectSingleNode(p_xml);
				if( nf_xml == null ) {
					if( parts[i].IndexOf("@") == 0 ) {
						// The @ is removed, so "@path" becomes an attribute named path in no
						// namespace.
						nf_xml = doc.CreateNode(XmlNodeType.Attribute,parts[i].Replace("@",""), "");
						n_xml.Attributes.Append( (XmlAttribute) nf_xml );
					} else {
						nf_xml = doc.CreateNode(XmlNodeType.Element, parts[i], "");
						n_xml.AppendChild(nf_xml);
					}
				}
				// p_xml is absolute, so this re-query returns the document-wide first match,
				// including a node just created.
				n_xml = n_xml.SelectSingleNode(p_xml);
			}
			return n_xml;
		}
		#endregion
	}
}
