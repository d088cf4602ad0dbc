// Stands in for the outside FTP client library FTPLib (class FTPLib.FTP) that ReadReports uses to
// download the bulletins: a small passive-mode FTP client with only the members ReadReports calls.
// Every failure throws an Exception whose Message is the server's reply (e.g. "550 ...").
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Resources;
using System.Text;

namespace FTPLib
{
	public class FTP
	{
		private ResourceManager rm;
		private CultureInfo ci;
		private TcpClient control;
		private StreamReader reader;
		private NetworkStream controlStream;
		private TcpClient data;
		private NetworkStream dataStream;
		private FileStream file;
		private long file_size;

		/// <summary>Byte scaricati del file aperto con OpenDownload.</summary>
		public long bytes_total;

		public FTP(ResourceManager rm, CultureInfo ci)
		{
			this.rm = rm;
			this.ci = ci;
		}

		public void Connect(string host, string user, string pass, int port)
		{
			control = new TcpClient(host, port);
			controlStream = control.GetStream();
			reader = new StreamReader(controlStream, Encoding.ASCII);
			Expect(ReadReply(), "220");
			string reply = SendCommand("USER " + user);
			if (reply.StartsWith("331"))
				reply = SendCommand("PASS " + pass);
			Expect(reply, "230");
			Expect(SendCommand("TYPE I"), "200");
		}

		public bool IsConnected()
		{
			return control != null && control.Connected;
		}

		public void Disconnect()
		{
			CloseData();
			if (control == null)
				return;
			try
			{
				SendCommand("QUIT");
			}
			catch { }
			control.Close();
			control = null;
		}

		public void ChangeDir(string dir)
		{
			Expect(SendCommand("CWD " + dir), "250");
		}

		/// <summary>Le righe della risposta a LIST, cosi' come le manda il server.</summary>
		public ArrayList ListFiles()
		{
			OpenData("LIST");
			ArrayList lines = new ArrayList();
			StreamReader dataReader = new StreamReader(dataStream, Encoding.UTF8);
			string line;
			while ((line = dataReader.ReadLine()) != null)
				if (line.Trim() != "")
					lines.Add(line);
			CloseData();
			Expect(ReadReply(), "226", "250");
			return lines;
		}

		/// <summary>Apre lo scaricamento di name nella cartella di lavoro.</summary>
		public void OpenDownload(string name)
		{
			string reply = SendCommand("SIZE " + name);
			Expect(reply, "213");
			file_size = Convert.ToInt64(reply.Substring(4).Trim());
			bytes_total = 0;
			OpenData("RETR " + name);
			file = new FileStream(name, FileMode.Create);
		}

		/// <summary>Scarica un blocco; restituisce la percentuale fatta, 100 a file finito.</summary>
		public int DoDownload()
		{
			byte[] buffer = new byte[8192];
			int n = dataStream.Read(buffer, 0, buffer.Length);
			if (n > 0)
			{
				file.Write(buffer, 0, n);
				bytes_total += n;
			}
			if (n > 0 && bytes_total < file_size)
				return (int)(bytes_total * 100 / file_size);

			while (dataStream.Read(buffer, 0, buffer.Length) > 0)
				;
			file.Close();
			file = null;
			CloseData();
			Expect(ReadReply(), "226", "250");
			return 100;
		}

		// Passive mode: PASV, connection to the given address, then the command.
		private void OpenData(string command)
		{
			string reply = SendCommand("PASV");
			Expect(reply, "227");
			string[] parts = reply.Substring(reply.IndexOf('(') + 1, reply.IndexOf(')') - reply.IndexOf('(') - 1).Split(',');
			string host = parts[0] + "." + parts[1] + "." + parts[2] + "." + parts[3];
			int port = Convert.ToInt32(parts[4]) * 256 + Convert.ToInt32(parts[5]);
			data = new TcpClient(host, port);
			dataStream = data.GetStream();
			reply = SendCommand(command);
			if (!reply.StartsWith("150") && !reply.StartsWith("125"))
			{
				CloseData();
				throw new Exception(reply);
			}
		}

		private void CloseData()
		{
			if (file != null)
			{
				file.Close();
				file = null;
			}
			if (data != null)
			{
				data.Close();
				data = null;
				dataStream = null;
			}
		}

		private string SendCommand(string command)
		{
			byte[] bytes = Encoding.ASCII.GetBytes(command + "\r\n");
			controlStream.Write(bytes, 0, bytes.Length);
			return ReadReply();
		}

		// A multi-line reply "NNN-..." ends with the line "NNN ...".
		private string ReadReply()
		{
			string line = reader.ReadLine();
			if (line == null)
				throw new Exception("421 Connection closed");
			if (line.Length > 3 && line[3] == '-')
			{
				string end = line.Substring(0, 3) + " ";
				string next;
				while ((next = reader.ReadLine()) != null && !next.StartsWith(end))
					;
				if (next != null)
					line = next;
			}
			return line;
		}

		private static void Expect(string reply, params string[] codes)
		{
			foreach (string code in codes)
				if (reply.StartsWith(code))
					return;
			throw new Exception(reply);
		}
	}
}
