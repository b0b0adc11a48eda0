using System;
using Microsoft.Win32;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// Utility functions for interfacing with the Registry
	/// </summary>
	public class RegUtils
	{
		/// <summary>
		/// Returns TRUE if the wizard indicated should have its Welcome screen skipped. This is set in the registry
		/// </summary>
		/// <param name="WizardName"></param>
		/// <returns></returns>
		public static bool SkipWelcomStepInWizard(string WizardName)
		{
			// OpenSubKey returns null when the key is absent. The resulting exception, like a
			// missing or non-string value, is caught, so the answer stays false. Only the exact
			// string "1" counts.
			bool ret=false;
			RegistryKey baseKey=Registry.LocalMachine;
			RegistryKey PPbaseKey = baseKey.OpenSubKey(@"Software\QuariTo\Policy Patrol\4.0\Wizards");
			try
			{
				if(((string)(PPbaseKey.GetValue("skipwelcome_" + WizardName))).Equals("1"))
				{
					ret=true;
				}
			}
			catch
			{} 
			finally 
			{
				if(PPbaseKey!=null) {PPbaseKey.Close();}
				if(baseKey!=null) {baseKey.Close();}
			}

			return ret;
		}

		/// <summary>
		/// Sets the registry key for a given wizard so that the welcome screen does not appear in future.
		/// </summary>
		/// <param name="WizardName"></param>
		public static void SetSkipWelcomStepInWizard(string WizardName)
		{
			RegistryKey baseKey=Registry.LocalMachine;
			// Makes sure the Wizards key exists before reopening it with write access for
			// SetValue.
			RegistryKey PPbaseKey = baseKey.CreateSubKey(@"Software\QuariTo\Policy Patrol\4.0\Wizards");
			PPbaseKey.Close();
			PPbaseKey = baseKey.OpenSubKey(@"Software\QuariTo\Policy Patrol\4.0\Wizards", true);

			try
			{
				// "1" is the only value SkipWelcomStepInWizard treats as set. Write failures are
				// ignored.
				PPbaseKey.SetValue("skipwelcome_" + WizardName,"1");
			}
			catch {} 
			finally 
			{
				if(PPbaseKey!=null) {PPbaseKey.Close();}
				if(baseKey!=null) {baseKey.Close();}
			}
		}

		/// <summary>
		/// Gets a string from the Local Machine Policy Patrol registry
		/// </summary>
		/// <param name="ValueName"></param>
		/// <returns></returns>
		public static string GetPPString(string ValueName)
		{
			RegistryKey baseKey=Registry.LocalMachine;
			RegistryKey PPbaseKey = baseKey.OpenSubKey(@"Software\QuariTo\Policy Patrol\4.0");
			// A missing key or value throws inside the try and yields "". Callers cannot tell a
			// missing value from an empty one.
			try
			{
				string Value = PPbaseKey.GetValue(ValueName).ToString();
				if(Value!=null)
				{
					return Value;
				}
			}
			catch {} 
			finally 
			{
				if(PPbaseKey!=null) {PPbaseKey.Close();}
				if(baseKey!=null) {baseKey.Close();}
			}

			return "";
		}

		/// <summary>
		/// Gets a string from the Local Machine Policy Patrol registry on a remote computer
		/// </summary>
		/// <param name="Computer"></param>
		/// <param name="ValueName"></param>
		/// <returns></returns>
		public static string GetPPString(string Computer,string ValueName)
		{
			try
			{
				// A failed connection to the remote registry is caught by the outer catch and also
				// yields "".
				RegistryKey baseKey=RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine,Computer);
				RegistryKey PPbaseKey = baseKey.OpenSubKey(@"Software\QuariTo\Policy Patrol\4.0");
				try
				{
					string Value = PPbaseKey.GetValue(ValueName).ToString();
					if(Value!=null)
					{
						return Value;
					}
				}
				catch {} 
				finally 
				{
					if(PPbaseKey!=null) {PPbaseKey.Close();}
					if(baseKey!=null) {baseKey.Close();}
				}
			}
			catch
			{
			}
			return "";
		}

		/// <summary>
		/// Gets a string from the Policy Patrol registry of the computer specified
		/// </summary>
		/// <param name="Computer">Computer to get string from</param>
		/// <param name="ValueName">Name of value to get</param>
		/// <returns></returns>
		public static string GetPPStringEx(PP_Computer Computer,string ValueName)
		{
			// Local computers read their own registry. Others are read through the remote
			// monitoring object at Computer.IP and RemotePort. Any failure returns "".
			string ret="";
			try
			{
				if(Computer.IsLocal)
				{
					ret=GetPPString(ValueName);
				}
				else
				{
					Remoting.Monitoring mon=null;
					System.Runtime.Remoting.Channels.IChannel chan=null;
					string IP=Computer.IP;
					int port=Computer.RemotePort;
					string error=null;
					if(Remoting.RemotingUtils.GetRemoteMonitorObject(IP,port, out mon, out chan,out error))
					{
						ret=mon.GetPPString(ValueName,"");
					}
					// The channel is closed whenever one was handed back, even if getting the
					// monitor failed.
					if(chan!=null)
					{
						System.Runtime.Remoting.Channels.IChannel TempChan=chan;
						Remoting.RemotingUtils.CloseMonitoringObject(TempChan, out error);
					}
				}
			}
			catch
			{
			}
			return ret;
		}


		/// <summary>
		/// Gets a string from the Current User Policy Patrol registry
		/// </summary>
		/// <param name="ValueName"></param>
		/// <returns></returns>
		public static string GetPPCurrentUserString(string ValueName)
		{
			RegistryKey baseKey=Registry.CurrentUser;
			RegistryKey PPbaseKey = baseKey.OpenSubKey(@"Software\QuariTo\Policy Patrol\4.0");
			try
			{
				string Value = PPbaseKey.GetValue(ValueName).ToString();
				if(Value!=null)
				{
					return Value;
				}
			}
			catch {} 
			finally 
			{
				if(PPbaseKey!=null) {PPbaseKey.Close();}
				if(baseKey!=null) {baseKey.Close();}
			}

			return "";
		}

		/// <summary>
		/// Retrieves a PP string value from the Current User registry and converts it to an integer
		/// If the value does not exist, or the string value has a bad format then the default value is returned
		/// </summary>
		/// <param name="ValueName"></param>
		/// <param name="DefaultValue"></param>
		/// <returns></returns>
		public static int GetPPCurrentUserInt(string ValueName, int DefaultValue)
		{
			int ret=DefaultValue;
			try
			{
				// A missing value arrives as "", which Convert.ToInt32 rejects, so DefaultValue is
				// returned. For example, "42" gives 42, while "abc" or a value too large for int
				// gives DefaultValue.
				ret = (int) Convert.ToInt32(GetPPCurrentUserString(ValueName));
			}
			catch
			{
			}
			return ret;
		}


		/// <summary>
		/// Sets the value of a string value in the Policy Patrol Current User registry
		/// </summary>
		/// <param name="ValueName"></param>
		/// <param name="Value"></param>
		/// <returns></returns>
		public static bool SetPPCurrentUserString(string ValueName, string Value)
		{
			RegistryKey baseKey=Registry.CurrentUser;
			// The key is opened for writing but not created. If it is absent, SetValue throws and
			// false is returned.
			RegistryKey PPbaseKey = baseKey.OpenSubKey(@"Software\QuariTo\Policy Patrol\4.0",true);
			try
			{
				PPbaseKey.SetValue(ValueName, Value);
			}
			catch				
			{
				return false;
			} 
			finally 
			{
				if(PPbaseKey!=null) {PPbaseKey.Close();}
				if(baseKey!=null) {baseKey.Close();}
			}

			return true;
		}


		/// <summary>
		/// Sets the value of a string in the Policy Patrol Local Machine registry
		/// </summary>
		/// <param name="ValueName"></param>
		/// <param name="Value"></param>
		/// <returns></returns>
		public static bool SetPPString(string ValueName, string Value)
		{
			RegistryKey baseKey=Registry.LocalMachine;
			// Writing under LocalMachine needs rights the caller may lack. Any such failure, or an
			// absent key, returns false.
			RegistryKey PPbaseKey = baseKey.OpenSubKey(@"Software\QuariTo\Policy Patrol\4.0",true);
			try
			{
				PPbaseKey.SetValue(ValueName, Value);
			}
			catch				
			{
				return false;
			} 
			finally 
			{
				if(PPbaseKey!=null) {PPbaseKey.Close();}
				if(baseKey!=null) {baseKey.Close();}
			}

			return true;
		}

		/// <summary>
		/// Sets the value of a string in the Policy Patrol registry of the remote computer
		/// </summary>
		/// <param name="Computer"></param>
		/// <param name="ValueName"></param>
		/// <param name="Value"></param>
		/// <returns></returns>
		public static bool SetPPString(string Computer,string ValueName, string Value)
		{
			// The remote connection is opened outside the try, so a failure to reach the computer
			// throws to the caller instead of returning false.
			RegistryKey baseKey=RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine,Computer);
			RegistryKey PPbaseKey = baseKey.OpenSubKey(@"Software\QuariTo\Policy Patrol\4.0",true);
			try
			{
				PPbaseKey.SetValue(ValueName, Value);
			}
			catch				
			{
				return false;
			} 
			finally 
			{
				if(PPbaseKey!=null) {PPbaseKey.Close();}
				if(baseKey!=null) {baseKey.Close();}
			}

			return true;
		}

		/// <summary>
		/// Sets the value of a Policy Patrol string on a particular computer
		/// </summary>
		/// <param name="Computer">Computer to set on</param>
		/// <param name="ValueName">Name of value to set</param>
		/// <param name="Value">Value to set for string</param>
		/// <returns></returns>
		public static bool SetPPStringEx(PP_Computer Computer,string ValueName, string Value)
		{
			// Remotely, true only if the monitor was reached and its own SetPPString succeeded.
			// Exceptions are not caught here.
			if(Computer.IsLocal)
			{
				return SetPPString(ValueName, Value);
			}
			else
			{
				bool ret=false;
				Remoting.Monitoring mon=null;
				System.Runtime.Remoting.Channels.IChannel chan=null;
				string IP=Computer.IP;
				int port=Computer.RemotePort;
				string error=null;
				if(Remoting.RemotingUtils.GetRemoteMonitorObject(IP,port, out mon, out chan,out error))
				{
					if(mon.SetPPString(ValueName, Value))
					{
						ret=true;
					}
				}
				if(chan!=null)
				{
					System.Runtime.Remoting.Channels.IChannel TempChan=chan;
					Remoting.RemotingUtils.CloseMonitoringObject(TempChan, out error);
				}
				return ret;
			}
		}


		/// <summary>
		/// Gets custom string from the Local Machine registry
		/// </summary>
		/// <param name="Path">Path of the key to look in, not including the HKEY_LOCAL_MACHINE</param>
		/// <param name="ValueName">Name of the value to look up in the path indicated</param>
		/// <param name="DefValue">Default value to be returned in case of problems</param>
		/// <returns></returns>
		public static string GetLocalMachineCustomString(string Path, string ValueName,string DefValue)
		{
			// DefValue survives only if something throws. An absent key or value makes ToString
			// throw, so DefValue is returned.
			string ret=DefValue;
			try
			{
				RegistryKey baseKey=Registry.LocalMachine;
				RegistryKey Key = baseKey.OpenSubKey(Path);
				ret=(Key.GetValue(ValueName)).ToString();
				if(ret==null)
				{
					ret="";
				}
				Key.Close();
				baseKey.Close();
			}
			catch 
			{
			} 
			return ret;
		}

		/// <summary>
		/// Gets a local machine registry string from a remote computer
		/// </summary>
		/// <param name="Computer"></param>
		/// <param name="Path"></param>
		/// <param name="ValueName"></param>
		/// <param name="DefValue"></param>
		/// <returns></returns>
		public static string GetLocalMachineCustomString(string Computer,string Path, string ValueName,string DefValue)
		{
			try
			{
				RegistryKey baseKey=RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine,Computer);
				RegistryKey Key =baseKey.OpenSubKey(Path);
				try
				{
					// Any failure, local to the key or in reaching the computer, returns DefValue.
					string ret=(Key.GetValue(ValueName)).ToString();
					if(ret!=null)
					{
						return ret;
					}
				}
				catch {} 
				finally 
				{
					if(Key!=null) {Key.Close();}
					if(baseKey!=null) {baseKey.Close();}
				}
			}
			catch
			{
			}
			return DefValue;
		}

		/// <summary>
		/// Gets a custom string from the local machine registry of a particular computer
		/// </summary>
		/// <param name="Computer"></param>
		/// <param name="Path"></param>
		/// <param name="ValueName"></param>
		/// <param name="DefValue"></param>
		/// <returns></returns>
		public static string GetLocalMachineCustomStringEx(PP_Computer Computer,string Path, string ValueName,string DefValue)
		{
			// When the remote monitor cannot be reached, the result is "" rather than DefValue.
			string ret="";
			try
			{
				if(Computer.IsLocal)
				{
					ret=GetLocalMachineCustomString(Path,ValueName,DefValue);
				}
				else
				{
					Remoting.Monitoring mon=null;
					System.Runtime.Remoting.Channels.IChannel chan=null;
					string IP=Computer.IP;
					int port=Computer.RemotePort;
					string error=null;
					if(Remoting.RemotingUtils.GetRemoteMonitorObject(IP,port, out mon, out chan,out error))
					{
						ret=mon.GetLocalMachineCustomString(Path,ValueName,DefValue);
					}
					if(chan!=null)
					{
						System.Runtime.Remoting.Channels.IChannel TempChan=chan;
						Remoting.RemotingUtils.CloseMonitoringObject(TempChan, out error);
					}
				}
			}
			catch
			{
			}
			return ret;
		}

		/// <summary>
		/// Sets a value of a custom string in the Local Machine registry
		/// </summary>
		/// <param name="Path">Path of the key to look in, not including the HKEY_LOCAL_MACHINE</param>
		/// <param name="ValueName">Name of the value to set (under value indicated in path)</param>
		/// <param name="Value">Value to set it to</param>
		/// <returns></returns>
		public static bool SetLocalMachineCustomString(string Path, string ValueName, string Value)
		{
			RegistryKey baseKey=Registry.LocalMachine;
			RegistryKey Key = baseKey.OpenSubKey(Path,true);
			try
			{
				// Creates the key path when it is absent, then opens it writable, so SetValue
				// works in both cases.
				if(Key == null) baseKey.CreateSubKey(Path);
				Key = baseKey.OpenSubKey(Path,true);
				Key.SetValue(ValueName, Value);
			}
			catch
			{
				return false;
			} 
			finally 
			{
				if(Key!=null) {Key.Close();}
				if(baseKey!=null) {baseKey.Close();}
			}
			return true;
		}

		/// <summary>
		/// Sets a local machine custom string on a remote computer
		/// </summary>
		/// <param name="Computer"></param>
		/// <param name="Path"></param>
		/// <param name="ValueName"></param>
		/// <param name="Value"></param>
		/// <returns></returns>
		public static bool SetLocalMachineCustomString(string Computer, string Path, string ValueName, string Value)
		{
			// As in SetPPString, a failure to reach the remote computer throws to the caller.
			RegistryKey baseKey=RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine,Computer);
			RegistryKey Key =baseKey.OpenSubKey(Path,true);
			try
			{
				if(Key == null) baseKey.CreateSubKey(Path);
				Key = baseKey.OpenSubKey(Path,true);
				Key.SetValue(ValueName, Value);
			}
			catch
			{
				return false;
			} 
			finally 
			{
				if(Key!=null) {Key.Close();}
				if(baseKey!=null) {baseKey.Close();}
			}
			return true;
		}

		/// <summary>
		/// Sets a local machine custom string on a computer
		/// </summary>
		/// <param name="Computer">Computer to set string on</param>
		/// <param name="Path">Path of key to set inside local machine key, without hKey local machine</param>
		/// <param name="ValueName">Name of value to set</param>
		/// <param name="Value">Value to set for the string</param>
		/// <returns></returns>
		public static bool SetLocalMachineCustomStringEx(PP_Computer Computer, string Path, string ValueName, string Value)
		{
			// Remotely, true only if the monitor was reached and its own write succeeded.
			if(Computer.IsLocal)
			{
				return SetLocalMachineCustomString(Path,ValueName, Value);
			}
			else
			{
				bool ret=false;
				Remoting.Monitoring mon=null;
				System.Runtime.Remoting.Channels.IChannel chan=null;
				string IP=Computer.IP;
				int port=Computer.RemotePort;
				string error=null;
				if(Remoting.RemotingUtils.GetRemoteMonitorObject(IP,port, out mon, out chan,out error))
				{
					if(mon.SetLocalMachineCustomString(Path, ValueName, Value))
					{
						ret=true;
					}
				}
				if(chan!=null)
				{
					System.Runtime.Remoting.Channels.IChannel TempChan=chan;
					Remoting.RemotingUtils.CloseMonitoringObject(TempChan, out error);
				}
				return ret;
			}
		}

	}
}
