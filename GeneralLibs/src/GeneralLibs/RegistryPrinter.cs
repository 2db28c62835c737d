/*
 * Lists and changes the current user's printers through the registry. Each value under
 * PrinterPorts becomes a RegistryPrinter holding the value's name and its string data. Renaming a
 * printer rewrites that registry value under the new name. Setting the default writes the Windows
 * key's Device entry from the name and the first two comma-separated fields of the data. Reading
 * the default parses Device back and looks the name up in a freshly read InstalledPrinters list,
 * so each call reopens the registry.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;





namespace GeneralLibs
{
	public class RegistryPrinter
	{
		private string name;
		private string value;

		internal RegistryPrinter(string name,string value)
		{
			this.name=name;
			this.value=value;
		}

		public static RegistryPrinter[] InstalledPrinters
		{
			get
			{
				String keyName="Software\\Microsoft\\Windows NT\\CurrentVersion\\PrinterPorts";
				Microsoft.Win32.RegistryKey key=Microsoft.Win32.Registry.CurrentUser.OpenSubKey(keyName,false);

				// Each value name becomes a printer's Name and its string data becomes Value, in
				// the order GetValueNames returns them.
				string[] values=key.GetValueNames();

				RegistryPrinter[] printers=new RegistryPrinter[values.Length];

				for(int i=0;i<values.Length;i++)
					printers[i]=new RegistryPrinter(values[i],(string)key.GetValue(values[i]));

				key.Close();
				return printers;
			}
		}

		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				String keyName="Software\\Microsoft\\Windows NT\\CurrentVersion\\PrinterPorts";
				Microsoft.Win32.RegistryKey key=Microsoft.Win32.Registry.CurrentUser.OpenSubKey(keyName,true);
				// The new entry is written before the old one is deleted, so the data survives if
				// the delete fails. Renaming to the same name rewrites that one entry and keeps
				// it.
				key.SetValue(value,this.Value);
				if (!string.Equals(value,name,StringComparison.OrdinalIgnoreCase))
					key.DeleteValue(name);
				this.name=value;

				key.Close();
			}
		}

		public string Value
		{
			get
			{
				

				return this.value;
			}
		}

		public void SetAsDefaultPrinter()
		{
			String keyPath="Software\\Microsoft\\Windows NT\\CurrentVersion\\Windows";

			Microsoft.Win32.RegistryKey key=Microsoft.Win32.Registry.CurrentUser.OpenSubKey(keyPath,true);
			// Only the first two comma fields of Value are kept, so data "a,b,15,45" for printer P
			// makes Device "P,a,b".
			string[] valueStr=this.value.Split(',');
			key.SetValue("Device",name+","+valueStr[0]+","+valueStr[1]);
			key.Close();

			return;
		}



		public static RegistryPrinter GetDefaultPrinter()
		{
			String keyPath="Software\\Microsoft\\Windows NT\\CurrentVersion\\Windows";

			Microsoft.Win32.RegistryKey key=Microsoft.Win32.Registry.CurrentUser.OpenSubKey(keyPath,false);
			// Mono has no Windows registry: the system's default printer is asked for instead.
			if (key==null && Environment.OSVersion.Platform==PlatformID.Unix)
				return new RegistryPrinter(new System.Drawing.Printing.PrinterSettings().PrinterName,"");
			// The text before the first comma in Device is the printer name. It is matched with
			// case-sensitive == against the installed list, and no match returns null.
			string name=((string)key.GetValue("Device")).Split(',')[0];
			key.Close();

			foreach(RegistryPrinter printer in RegistryPrinter.InstalledPrinters)
			{
				if (printer.Name==name)
					return printer;
			}

			return null;
		}
	}
}
