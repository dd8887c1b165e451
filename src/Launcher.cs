/*
 * Loads an assembly named by the text before the first "#" of the start parameter, creates its
 * top-level type "Launcher" and forwards Start to it through reflection. That instance, kept in
 * _launcher, also answers later Parameter calls, which return an empty string until Start has
 * succeeded. Termination is always refused.
 */
using System;
using System.Runtime.InteropServices;
using ScaLaunch;
using System.Reflection; 
using Microsoft.Win32;

namespace ScaPgmNET
{
	[Guid("BF6986A4-4C83-4ffb-BA87-27FAEEE20131"),
	ClassInterface(ClassInterfaceType.None),
	ComVisible(true)]
	public class Launcher: IScaLauncher
	{
		protected object _launcher;
		
		/// <summary>Name</summary>
		public string Name
		{
			get { return "ScaPgmNET"; }
		}

		/// <summary>UIAccessor</summary>
		public object UIAccessor
		{	
			get { return null; }
		}

		/// <summary>Start</summary>
		public bool Start(ref object objHostProcess, string strParam, string strWatchGuid, object objExParam) 
		{
			try
			{
				// For "Forms#a=1" the assembly is "Forms" and "a=1" is passed on; without "#" the
				// whole text names the assembly and an empty parameter is passed.
				int pos = strParam.IndexOf("#");
				string assemblyFile;

				if(pos == -1)
				{
					assemblyFile = strParam;
					strParam = "";
				}
				else 
				{
					assemblyFile = strParam.Substring(0, pos);
					strParam = strParam.Substring(pos + 1);
				}

				// Get the assembly to load
				Assembly assembly = Assembly.Load(assemblyFile);

				// get the type to instantiate and execute
				Type launcherType = assembly.GetType("Launcher");

				// create an instance of the type
				_launcher = Activator.CreateInstance(launcherType);

				// invoke the start method
				object[] args = { objHostProcess, strParam, strWatchGuid, objExParam};
				Type type = _launcher.GetType();
				// The inner Start's return value is ignored; success here means only that no
				// exception occurred.
				type.InvokeMember("Start", BindingFlags.InvokeMethod, null, _launcher, args);
			}
			catch(Exception e)
			{
				throw e;
			}
			return true;
		}

		/// <summary>CanBeTerminated</summary>
		public bool CanBeTerminated() 
		{
			return false;
		}

		/// <summary>Terminate</summary>
		public bool Terminate(bool blnForce) 
		{
			return false;
		}

		/// <summary>Parameter</summary>
		public System.String Parameter(string bstrName) 
		{
			if(_launcher == null) 
				return "";

			Type type = _launcher.GetType();
            object[] args = { bstrName };
			object objParam = type.InvokeMember("Parameter", BindingFlags.InvokeMethod, null, _launcher, args);
				
			// A null result is returned as an empty string.
			if(objParam != null)
				return objParam.ToString();
			return "";
		}

		private static void Main()
		{
		}
	}
}
