/*
 * Image picker for print headers or footers; ExplorerForm only hosts an Axone3Explorer that fills
 * the dialog. The explorer lists one folder: a parent entry, subfolders in square brackets, and
 * files with an image extension. It previews the selected image and navigates when Enter is
 * pressed in the path box or a folder is double-clicked. Confirming copies the chosen file into
 * the PathImage folder read from the ClientManager configuration, renamed after the current type,
 * and then closes the hosting form. Callers set the type with setType before showing the form and
 * read getSelectedImg afterwards; it is null if nothing was confirmed.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace PrineVio.Controls
{
	/// <summary>
	/// Finestra di scelta dell'immagine di intestazione (Header) o di pie' di pagina (Bottom)
	/// delle stampe.
	/// </summary>
	public class ExplorerForm : Form
	{
		public Axone3Explorer axone3Explorer2;

		public ExplorerForm()
		{
			axone3Explorer2 = new Axone3Explorer();
			axone3Explorer2.Dock = DockStyle.Fill;
			Text = "Explorer";
			ClientSize = new Size(520, 360);
			StartPosition = FormStartPosition.CenterParent;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Controls.Add(axone3Explorer2);
		}
	}

	/// <summary>
	/// Sfoglia le cartelle e le immagini; alla conferma copia l'immagine scelta nella cartella
	/// immagini delle stampe (PathImage di ClientManager) come Header.* o Bottom.*.
	/// </summary>
	public class Axone3Explorer : UserControl
	{
		/// <summary>
		/// Compared against the lower-cased extension, so ".JPG" matches too.
		/// </summary>
		private static readonly string[] EXT = { ".bmp", ".gif", ".jpg", ".jpeg", ".png" };
		private string type = "Header";
		/// <summary>
		/// Holds the source path before copying and the copied path after success; if the copy
		/// fails, it keeps the source path.
		/// </summary>
		private string selectedImg = null;
		private TextBox textPath;
		private ListBox listFiles;
		private PictureBox picturePreview;
		private Button buttonOK;
		private Button buttonCancel;

		public Axone3Explorer()
		{
			textPath = new TextBox();
			listFiles = new ListBox();
			picturePreview = new PictureBox();
			buttonOK = new Button();
			buttonCancel = new Button();
			textPath.Location = new Point(8, 8);
			textPath.Size = new Size(500, 20);
			textPath.KeyDown += new KeyEventHandler(textPath_KeyDown);
			listFiles.Location = new Point(8, 36);
			listFiles.Size = new Size(240, 280);
			listFiles.SelectedIndexChanged += new EventHandler(listFiles_SelectedIndexChanged);
			listFiles.DoubleClick += new EventHandler(listFiles_DoubleClick);
			picturePreview.Location = new Point(258, 36);
			picturePreview.Size = new Size(250, 250);
			picturePreview.SizeMode = PictureBoxSizeMode.Zoom;
			picturePreview.BorderStyle = BorderStyle.FixedSingle;
			buttonOK.Text = "OK";
			buttonOK.Location = new Point(340, 325);
			buttonOK.Click += new EventHandler(buttonOK_Click);
			buttonCancel.Text = "Cancel";
			buttonCancel.Location = new Point(430, 325);
			buttonCancel.Click += new EventHandler(buttonCancel_Click);
			Controls.Add(textPath);
			Controls.Add(listFiles);
			Controls.Add(picturePreview);
			Controls.Add(buttonOK);
			Controls.Add(buttonCancel);
			showFolder(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures));
		}

		/// <summary>"Header" o "Bottom": il nome con cui l'immagine viene salvata.</summary>
		public void setType(string type)
		{
			this.type = type;
		}

		/// <summary>Percorso dell'immagine scelta e salvata, null se non e' stata scelta.</summary>
		public string getSelectedImg()
		{
			return selectedImg;
		}

		public void showFolder(string folder)
		{
			// Null, empty or nonexistent paths fall back to the Personal folder, so a mistyped
			// path resets the view instead of failing.
			if (folder == null || folder == "" || !Directory.Exists(folder)) folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			// GetFullPath normalizes the text, so the later Combine and GetParent calls work on an
			// absolute path.
			textPath.Text = Path.GetFullPath(folder);
			listFiles.Items.Clear();
			picturePreview.Image = null;
			// ".." is offered only when the folder has a parent, so a drive root shows none.
			if (Directory.GetParent(textPath.Text) != null) listFiles.Items.Add("..");
			foreach (string d in Directory.GetDirectories(textPath.Text))
				listFiles.Items.Add("[" + Path.GetFileName(d) + "]");
			foreach (string f in Directory.GetFiles(textPath.Text))
				if (Array.IndexOf(EXT, Path.GetExtension(f).ToLower()) >= 0) listFiles.Items.Add(Path.GetFileName(f));
		}

		/// <summary>
		/// Maps the selected entry back to a full path: ".." becomes the parent, "[name]" becomes
		/// the subfolder with its brackets stripped, and a file name becomes that file in the shown
		/// folder. Returns null when nothing is selected.
		/// </summary>
		private string selectedPath()
		{
			string item = listFiles.SelectedItem as string;
			if (item == null) return null;
			if (item == "..") return Directory.GetParent(textPath.Text).FullName;
			if (item.StartsWith("[")) item = item.Substring(1, item.Length - 2);
			return Path.Combine(textPath.Text, item);
		}

		private void textPath_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter) showFolder(textPath.Text);
		}

		private void listFiles_DoubleClick(object sender, EventArgs e)
		{
			string p = selectedPath();
			// Folders are opened; any other entry is treated like pressing OK.
			if (p != null && Directory.Exists(p)) showFolder(p);
			else if (p != null) buttonOK_Click(sender, e);
		}

		private void listFiles_SelectedIndexChanged(object sender, EventArgs e)
		{
			string p = selectedPath();
			picturePreview.Image = null;
			if (p != null && File.Exists(p))
			{
				// Copies the image into a new Bitmap and disposes the loaded one, so
				// Image.FromFile does not keep the file locked while it is previewed.
				using (Image img = Image.FromFile(p)) picturePreview.Image = new Bitmap(img);
			}
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			string p = selectedPath();
			// Only an existing file is accepted; a folder or an empty selection does nothing.
			if (p == null || !File.Exists(p)) return;
			selectedImg = p;
			try
			{
				// la cartella immagini e' quella che il wizard usa per l'anteprima
				XmlDocument config = new XmlDocument();
				config.XmlResolver = null;
				// The configuration is looked up in a ClientManager folder that sits beside the
				// executable's own folder, one level up.
				DirectoryInfo dirApp = new DirectoryInfo(new FileInfo(Application.ExecutablePath).DirectoryName);
				config.Load(dirApp.Parent.FullName + "/ClientManager/ClientManager.exe.config");
				// Throws if the PathImage setting is absent; the catch below turns that into a
				// warning.
				string pathIMG = config.SelectSingleNode("//appSettings/add[@key=\"PathImage\"]").Attributes["value"].InnerText;
				DirectoryInfo dir = Directory.CreateDirectory(pathIMG);
				// Every existing type.* file is deleted first, so an old Header.png does not stay
				// beside a new Header.jpg.
				foreach (FileInfo old in dir.GetFiles(type + ".*")) old.Delete();
				// Choosing photo.JPG with type "Header" produces Header.jpg in the image folder.
				string dest = Path.Combine(dir.FullName, type + Path.GetExtension(p).ToLower());
				File.Copy(p, dest, true);
				selectedImg = dest;
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, type, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			// The hosting form closes even after a failed copy.
			FindForm().Close();
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			FindForm().Close();
		}
	}
}
