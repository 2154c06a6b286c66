using System;
using System.IO;
using Microsoft.Win32;

namespace Calbelia.Pen.Utils{
	/// <summary>
	/// Reads and stores the user's preferences in the registry.
	/// </summary>
	public class LRegManager{
		public enum RegEnum{
			OPEN_MY_PENDOC,
			VALIDATION_SHOW
		}

		private const string KeyName = @"Software\Calbelia\Pen";

		/// <summary>
		/// Leaves Value as it is when nothing was stored. CurrentUser picks the user's key, else the machine's.
		/// </summary>
		public static void GetValue(RegEnum Name, ref int Value, bool CurrentUser){
			using (RegistryKey key = (CurrentUser ? Registry.CurrentUser : Registry.LocalMachine).OpenSubKey(KeyName)){
				if (key != null)
					Value = (int)key.GetValue(Name.ToString(), Value);
			}
		}

		public static void SetValue(RegEnum Name, int Value){
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyName)){
				key.SetValue(Name.ToString(), Value);
			}
		}

		public static string GetMyPenDocPath(){
			return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "My Pen Documents");
		}
	}
}
