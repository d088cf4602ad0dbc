// Stand-in for System.Management (WMI), which Mono leaves unimplemented. Only the members that
// 002 ClientManager and 007 SetupLauncher call. The one query the code runs,
// "SELECT * From Win32_LogicalDisk", is answered from System.IO.DriveInfo. Folders listed in the
// environment variable WMI_LOGICALDISKS (separated by ':' or ';') are added as local disks, as a
// "subst" drive would be on Windows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
	public class ManagementBaseObject
	{
		private Dictionary<string, object> properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

		internal ManagementBaseObject(Dictionary<string, object> properties)
		{
			foreach (KeyValuePair<string, object> p in properties) this.properties[p.Key] = p.Value;
		}

		public object this[string propertyName]
		{
			get
			{
				if (!properties.ContainsKey(propertyName)) throw new ManagementException("Not found");
				return properties[propertyName];
			}
		}
	}

	public class ManagementObject : ManagementBaseObject
	{
		internal ManagementObject(Dictionary<string, object> properties) : base(properties) { }
	}

	public class ManagementException : SystemException
	{
		public ManagementException(string message) : base(message) { }
	}

	public class ManagementObjectCollection : IEnumerable, IDisposable
	{
		private List<ManagementObject> items;

		internal ManagementObjectCollection(List<ManagementObject> items)
		{
			this.items = items;
		}

		public int Count { get { return items.Count; } }

		public ManagementObjectEnumerator GetEnumerator()
		{
			return new ManagementObjectEnumerator(items);
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public void Dispose() { }

		public class ManagementObjectEnumerator : IEnumerator, IDisposable
		{
			private List<ManagementObject> items;
			private int index = -1;

			internal ManagementObjectEnumerator(List<ManagementObject> items)
			{
				this.items = items;
			}

			public ManagementBaseObject Current
			{
				get { return index >= 0 && index < items.Count ? items[index] : null; }
			}

			object IEnumerator.Current { get { return Current; } }

			public bool MoveNext()
			{
				index++;
				return index < items.Count;
			}

			public void Reset() { index = -1; }

			public void Dispose() { }
		}
	}

	public class ManagementObjectSearcher : IDisposable
	{
		private string queryString;

		public ManagementObjectSearcher(string queryString)
		{
			this.queryString = queryString;
		}

		/// <summary>
		/// Runs the query. Only Win32_LogicalDisk is known: Name is the mount point (without a
		/// trailing separator, as "C:" on Windows), DriveType the WMI code (2 removable, 3 local,
		/// 4 network, 5 CD-ROM, 6 RAM disk).
		/// </summary>
		public ManagementObjectCollection Get()
		{
			if (queryString.IndexOf("Win32_LogicalDisk", StringComparison.OrdinalIgnoreCase) < 0)
				throw new ManagementException("Invalid class");
			List<ManagementObject> disks = new List<ManagementObject>();
			foreach (DriveInfo d in DriveInfo.GetDrives())
			{
				disks.Add(Disk(d.Name, (int)d.DriveType));
			}
			string extra = Environment.GetEnvironmentVariable("WMI_LOGICALDISKS");
			if (!String.IsNullOrEmpty(extra))
			{
				foreach (string folder in extra.Split(':', ';'))
				{
					if (folder != "" && Directory.Exists(folder)) disks.Add(Disk(folder, (int)DriveType.Fixed));
				}
			}
			return new ManagementObjectCollection(disks);
		}

		private static ManagementObject Disk(string name, int driveType)
		{
			if (name.Length > 1) name = name.TrimEnd(Path.DirectorySeparatorChar);
			else if (name == Path.DirectorySeparatorChar.ToString()) name = "";
			Dictionary<string, object> p = new Dictionary<string, object>();
			p["Name"] = name;
			p["DeviceID"] = name;
			p["DriveType"] = (uint)driveType;
			return new ManagementObject(p);
		}

		public void Dispose() { }
	}
}
