/*
 * Loads a native DLL once per process from a directory found through an optional OEM.ini file and
 * then fixed registry keys. It exposes GetProcAddress and the shared module handle to derived
 * classes so they can bind the DLL's exports.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.IO;

namespace Sellalor.Thinfinity
{
	public class VirtualUILibrary
	{
		#region DLL Functions

		[DllImport("kernel32.dll")]
		private static extern IntPtr LoadLibrary(string dllToLoad);

		[DllImport("kernel32.dll")]
		protected static extern IntPtr GetProcAddress(IntPtr hModule, string procedureName);

		[DllImport("kernel32.dll")]
		private static extern bool FreeLibrary(IntPtr hModule);

		#endregion

		/// <summary>
		/// Shared by all instances; zero means not loaded yet, so a failed load is tried again by
		/// the next constructor.
		/// </summary>
		protected static IntPtr LibHandle = IntPtr.Zero;

		[DllImport("kernel32")]
		private static extern int GetPrivateProfileString(string Section, string Key,
			string Default, System.Text.StringBuilder RetVal, int Size, string FilePath);

		public VirtualUILibrary()
		{
			// Loading is tried only while no handle is held, and skipped when GetDLLDir returns
			// null.
			if (LibHandle == IntPtr.Zero)
			{
				string SourceDir = GetDLLDir();
				if (SourceDir != null)
				{
					string tmpStr = SourceDir + "\\Thinfinity.VirtualUI.DLL";
					LibHandle = LoadLibrary(tmpStr);
				}
			}
		}

		/// <summary>
		/// Returns the install directory read from the first registry key under HKLM that opens. A
		/// key that opens but lacks the value yields null, and when no key opens at all it returns
		/// "." for the current directory.
		/// </summary>
		private static string GetDLLDir()
		{
			RegistryKey reg_key = null;

			string OEMPath = AppDomain.CurrentDomain.BaseDirectory + "\\OEM.ini";
			if (File.Exists(OEMPath))
			{
				System.Text.StringBuilder key32 = null;
				System.Text.StringBuilder key64 = null;
				key32 = new System.Text.StringBuilder(1024);
				key64 = new System.Text.StringBuilder(1024);

				// Key32 and Key64 in the PATHS section name registry paths; a missing entry comes
				// back as an empty string and is skipped.
				GetPrivateProfileString("PATHS", "Key32", "", key32, key32.Capacity, OEMPath);
				GetPrivateProfileString("PATHS", "Key64", "", key64, key64.Capacity, OEMPath);

				if (key32.ToString() != "" && reg_key == null)
				{
					string aux = key32.ToString();
					// A leading backslash is stripped because OpenSubKey takes a path relative to
					// HKLM.
					if (aux.StartsWith(@"\"))
						aux = aux.Substring(1);
					reg_key = Registry.LocalMachine.OpenSubKey(aux, false);					 
				}
				// Key64 is tried only when Key32 is empty or did not open.
				if (key64.ToString() != "" && reg_key == null)
				{
					string aux = key64.ToString();
					if (aux.StartsWith(@"\"))
						aux = aux.Substring(1);
					reg_key = Registry.LocalMachine.OpenSubKey(aux, false);					 
				}
			}

			// The fixed fallbacks are tried in order, development setup before regular, and the
			// WOW64 redirected path before the native one in each pair.
			if (reg_key == null)
				reg_key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\Sellalor Software\Setups\Thinfinity\VirtualUI\Dev", false);
			if (reg_key == null)
				reg_key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Sellalor Software\Setups\Thinfinity\VirtualUI\Dev", false);
			if (reg_key == null)
				reg_key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\Sellalor Software\Setups\Thinfinity\VirtualUI", false);
			if (reg_key == null)
				reg_key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Sellalor Software\Setups\Thinfinity\VirtualUI", false);

			// IntPtr.Size is 8 in a 64-bit process, which selects the x64 target directory;
			// otherwise the x86 one is read.
			if (reg_key != null)
				if (IntPtr.Size == 8)
					return (string)reg_key.GetValue("TargetDir_x64", null);
				else
					return (string)reg_key.GetValue("TargetDir_x86", null);
			else
				return ".";
		}



	}
}
