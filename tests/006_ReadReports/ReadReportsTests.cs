using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
	/// <summary>ReadReports (006): the bulletin reader's jobs, from its install tree, under Xvfb.</summary>
	public class ReadReportsTests
	{
		const string T1 = "Punto 1.2 8V: spia avaria motore accesa a freddo";
		const string T3 = "Procedura generale di aggiornamento dello strumento";

		// At start the pending bulletins of tmp/ are listed by title, read ones (ReadReports.ini) with
		// icon 1, which is not the unread icon 0.
		[Fact]
		public void Start_lists_pending_bulletins_with_read_state()
		{
			using (var rr = new ReadReportsRun())
			{
				foreach (string x in new[] { "B001", "B003" })
				{
					Directory.CreateDirectory(Path.Combine(rr.Dir, "tmp", x));
					File.WriteAllText(Path.Combine(rr.Dir, "tmp", x, x + "_SC_1.rar"), "scheda");
					File.WriteAllText(Path.Combine(rr.Dir, "tmp", x, x + ".tit"),
						"<bollettino>\n<titolo>" + (x == "B001" ? T1 : T3) + "</titolo>\n</bollettino>\n");
				}
				File.WriteAllText(Path.Combine(rr.Dir, "ReadReports.ini"), "[Version]\nid=2.0\n[BollettiniLetti]\nB001=1\n");

				rr.Open(false);

				Assert.Equal(2, rr.List.Items.Count);
				Assert.Equal(1, rr.Select("B001").ImageIndex);
				Assert.Equal(0, rr.Select("B003").ImageIndex);
				ImageList icons = rr.List.SmallImageList;
				Assert.NotEqual(((Bitmap)icons.Images[0]).GetPixel(8, 8), ((Bitmap)icons.Images[1]).GetPixel(8, 8));
				Assert.Contains(T3, rr.Titles());
				Assert.Empty(rr.Boxes);
			}
		}

		// Scarica with a subscription: connect.exe -connect, the subscription service, FTP
		// <LG>/<C>/<language>, else <LG>/<C>/en-GB; the zips are downloaded, unpacked into tmp/<name>/
		// (subfolders inside it) and listed.
		[Fact]
		public void Download_from_the_subscription_ftp_area()
		{
			using (var rr = new ReadReportsRun())
			{
				string area = Path.Combine(rr.Root, "ftp");
				Support.CopyTree(Path.Combine(rr.Dir, "Bollettini"), Path.Combine(area, "LG", "car", "en-GB"));
				int ftp = rr.Ftp(area);
				rr.Subscription("127.0.0.1§" + ftp + "§bt§secret");
				rr.Open(false);

				rr.Click("btnScarica_Click");

				Assert.Empty(rr.Boxes);
				Assert.Equal(rr.Res("ID_SCARICAMENTO_DONE"), rr.Message);
				Assert.Equal(3, rr.List.Items.Count);
				Assert.Contains(T1, rr.Titles());
				Assert.True(File.Exists(Path.Combine(rr.Dir, "tmp", "B001", "B001_VE_V0001.dat")));
				Assert.True(File.Exists(Path.Combine(rr.Dir, "tmp", "B002", "img", "B002_IM_1.jpg")));
				Assert.False(Directory.Exists(Path.Combine(rr.Dir, "img")));
				Assert.False(File.Exists(Path.Combine(rr.Dir, "B001.zip")));
				Assert.Contains("-connect", File.ReadAllText(Path.Combine(rr.Root, "car", "wincdftp", "connect.log")));
			}
			// an area with the folder of the language (it-IT) is read from there
			using (var rr = new ReadReportsRun())
			{
				string area = Path.Combine(rr.Root, "ftp");
				Support.CopyTree(Path.Combine(rr.Dir, "Bollettini"), Path.Combine(area, "LG", "car", "it-IT"));
				rr.Subscription("127.0.0.1§" + rr.Ftp(area) + "§bt§secret");
				rr.Open(false);
				rr.Click("btnScarica_Click");
				Assert.Equal(3, rr.List.Items.Count);
			}
		}

		// The download rests on the billing check and on the FTP area: no subscription gives "no valid
		// user"; a subscription whose area lacks the folder gives the server's 550, shown as no bulletin.
		// The configured service is not on a port of ClientManager's stand-ins, so both can run.
		[Fact]
		public void Download_without_subscription_or_folder()
		{
			using (var rr = new ReadReportsRun())
			{
				string url = File.ReadAllText(Path.Combine(rr.Dir, "ReadReports.exe.config")).Split(new[] { "<value>", "</value>" }, StringSplitOptions.None)[1];
				Assert.DoesNotContain(new Uri(url).Authority, File.ReadAllText(Path.Combine(Support.Install, "car", "clientmanager", "ClientManager.exe.config")));
				rr.Subscription("");
				rr.Open(false);
				rr.Click("btnScarica_Click");
				Assert.Equal(new[] { rr.Res("ID_ERRORE") + ": " + rr.Res("ID_NOVALIDUSER") }, rr.Boxes.ToArray());
				Assert.Empty(rr.List.Items);
			}
			using (var rr = new ReadReportsRun())
			{
				string area = Path.Combine(rr.Root, "ftp");
				Directory.CreateDirectory(area);
				rr.Subscription("127.0.0.1§" + rr.Ftp(area) + "§bt§secret");
				rr.Open(false);
				rr.Click("btnScarica_Click");
				Assert.Empty(rr.Boxes);
				Assert.Equal(rr.Res("ID_NO_BOLLETTINO"), rr.Message);
			}
		}

		// -S -DEMO downloads from Bollettini/*.zip at start; Reset (demo only) empties ext,
		// ext_disc, ext_trash and tmp, and their view buttons go off.
		[Fact]
		public void Demo_download_at_start_and_reset()
		{
			using (var rr = new ReadReportsRun())
			{
				var psi = new ProcessStartInfo("mono", "ReadReports.exe -S -DEMO -LG LG -L it-IT -C car")
				{ WorkingDirectory = rr.Dir, UseShellExecute = false };
				using (Process p = Process.Start(psi))
				{
					try
					{
						foreach (string x in new[] { "B001", "B002", "B003" })
							Assert.True(ReadReportsRun.WaitFor(Path.Combine(rr.Dir, "tmp", x, x + ".tit"), "titolo", 15000));
						Assert.True(File.Exists(Path.Combine(rr.Dir, "tmp", "B001", "B001_SC_1.rar")));
						Assert.False(p.HasExited);
					}
					finally
					{
						p.Kill();
						p.WaitForExit(5000);
					}
				}
				Directory.CreateDirectory(rr.Data("it-IT/ext/bin"));
				Directory.CreateDirectory(rr.Data("it-IT/ext_disc/B009"));
				Directory.CreateDirectory(rr.Data("it-IT/ext_trash/B008"));

				rr.Open(true);
				Assert.Equal(3, rr.List.Items.Count);
				rr.Click("btnReset_Click");

				Assert.Empty(rr.List.Items);
				Assert.False(Directory.Exists(Path.Combine(rr.Dir, "tmp")));
				Assert.False(Directory.Exists(rr.Data("it-IT/ext")));
				Assert.False(Directory.Exists(rr.Data("it-IT/ext_disc")));
				Assert.True(Directory.Exists(rr.Data("it-IT/reportsn")));
				Assert.False(rr.Field<Button>("btnExtDisc").Enabled);
				Assert.False(rr.Field<Button>("btnTrash").Enabled);
			}
		}

		// Selecting a bulletin shows its groups in the tree; a double click opens it in the viewer
		// and marks it read.
		[Fact]
		public void Select_shows_groups_and_double_click_opens_viewer()
		{
			using (var rr = new ReadReportsRun())
			{
				rr.DemoDownload();
				ListViewItem item = rr.Select("B001");
				Assert.Equal(new[] { "Fiat Punto", "Iniezione", "Centralina" }, Array.ConvertAll(Nodes(rr.Tree.Nodes), n => n.Text));
				Assert.Equal(2, rr.Tree.Nodes[0].Nodes.Count);
				Assert.Equal("1.2 16V", rr.Tree.Nodes[0].Nodes[1].Text);
				Assert.Equal(0, item.ImageIndex);

				rr.Click("listBox_Click", rr.List);

				Assert.Equal(1, item.ImageIndex);
				Assert.True(ReadReportsRun.WaitFor(Path.Combine(rr.Root, "car", "viewer", "viewer.log"), (string)item.Tag + " "));
				rr.Click("btnIndietro_Click");
				Assert.True(rr.List.Visible);
				rr.Form.Close();
				Assert.Contains("B001=1", rr.Ini());
			}
		}

		// Integra: the _VE_ file found in vehiclesn sends the bulletin to ext (rar/tit) and ext/bin;
		// neither _VE_ nor _IM_ to archive; else to ext_disc. The read state saved is the bulletin's own.
		[Fact]
		public void Integra_files_each_bulletin_by_its_vehicle()
		{
			using (var rr = new ReadReportsRun())
			{
				rr.DemoDownload();
				rr.Select("B003").ImageIndex = 1;

				rr.Click("btnProve_Click");
				Assert.Equal(rr.Res("ID_ARCH_DONE"), rr.Message);
				Assert.True(File.Exists(rr.Data("it-IT/archive/B003/B003_SC_1.rar")));
				Assert.Contains("B003=1", rr.Ini());
				Assert.DoesNotContain("B001=", rr.Ini());

				rr.Select("B001");
				rr.Click("btnProve_Click");
				Assert.Equal(rr.Res("ID_INTEGRA_DONE"), rr.Message);
				Assert.True(File.Exists(rr.Data("it-IT/ext/B001_SC_1.rar")));
				Assert.True(File.Exists(rr.Data("it-IT/ext/B001.tit")));
				Assert.True(File.Exists(rr.Data("it-IT/ext/bin/B001_VE_V0001.dat")));

				rr.Select("B002");
				rr.Click("btnProve_Click");
				Assert.Equal(rr.Res("ID_INTEGRA_FAIL") + " (8)", rr.Message);
				Assert.True(File.Exists(rr.Data("it-IT/ext_disc/B002/img/B002_IM_1.jpg")));

				Assert.Empty(rr.List.Items);
				Assert.Empty(Directory.GetDirectories(Path.Combine(rr.Dir, "tmp")));
				Assert.Empty(rr.Boxes);
			}
		}

		// Cancella moves to ext_trash; in the trash view it deletes for good, with its INI key.
		[Fact]
		public void Cancella_to_trash_then_for_good()
		{
			using (var rr = new ReadReportsRun())
			{
				rr.DemoDownload();
				rr.Select("B003").ImageIndex = 1;
				rr.Click("btnCancella_Click");
				Assert.Equal(rr.Res("ID_CANCELLAZIONE_DONE"), rr.Message);
				Assert.True(File.Exists(rr.Data("it-IT/ext_trash/B003/B003.tit")));
				Assert.Contains("B003=1", rr.Ini());

				rr.Click("btnTrash_Click");
				Assert.Equal(new[] { T3 }, rr.Titles().ToArray());
				rr.Select("B003");
				rr.Click("btnCancella_Click");

				Assert.False(Directory.Exists(rr.Data("it-IT/ext_trash/B003")));
				Assert.DoesNotContain("B003=", rr.Ini());
				Assert.Empty(rr.List.Items);
				Assert.Empty(rr.Boxes);
			}
		}

		// The views not integrated / archive list their folders, Indietro returns to tmp/, Esci
		// disconnects (connect.exe -disconnect) and saves the read states.
		[Fact]
		public void Views_back_and_exit()
		{
			using (var rr = new ReadReportsRun())
			{
				rr.DemoDownload();
				rr.Select("B002");
				rr.Click("btnProve_Click");
				rr.Select("B003");
				rr.Click("btnProve_Click");

				rr.Click("btnExtDisc_Click");
				Assert.Equal(rr.Res("ID_BOLLETTIN_NOT_INTEGRATED"), rr.Field<Label>("lblSubTitolo").Text);
				Assert.Single(rr.List.Items);
				Assert.Contains("Golf", rr.List.Items[0].Text);
				rr.Click("btnIndietro_Click");
				Assert.Equal(new[] { T1 }, rr.Titles().ToArray());

				rr.Click("btnArchive_Click");
				Assert.Equal(new[] { T3 }, rr.Titles().ToArray());
				rr.Click("btnIndietro_Click");
				rr.List.Items[0].ImageIndex = 1;

				rr.Click("btnExit_Click");

				Assert.True(rr.Form.IsDisposed || !rr.Form.Visible);
				Assert.Contains("B001=1", rr.Ini());
				Assert.True(ReadReportsRun.WaitFor(Path.Combine(rr.Root, "car", "wincdftp", "connect.log"), "-disconnect"));
				Assert.Empty(rr.Boxes);
			}
		}

		static TreeNode[] Nodes(TreeNodeCollection nodes)
		{
			TreeNode[] a = new TreeNode[nodes.Count];
			nodes.CopyTo(a, 0);
			return a;
		}
	}
}
