using System;
using System.Runtime.InteropServices;
using System.Collections;
using ScaUIFormHelpers;
using System.Reflection;

namespace ScaPgmNET
{
	[ComVisible(false)]
	public class UIFormParamInfo: IScaUIFormParamInfo
	{
		protected string _name;
		protected ScaUIFormParamDirection _direction;

		public UIFormParamInfo(string name, ScaUIFormParamDirection direction) 
		{
			_name = name;
			_direction = direction;
		}

		public ScaUIFormParamDirection Direction
		{
			get { return _direction; }
		}

		public string Name
		{
			get { return _name; }
		}
	}

	[Guid("717251E8-F8A6-425d-8354-F75FD3133C40"),
	ClassInterface(ClassInterfaceType.AutoDual),
	ComVisible(true)]
	public class UIFormHelper: IScaUIFormHelper
	{
		protected ArrayList _params = null;
		
		public UIFormHelper()
		{
			_params = new ArrayList();
		}
		#region IScaUIFormHelper Members

		void IScaUIFormHelper.LoadForm(string formName)
		{
            _params.Clear();

			Assembly assembly = null;
			try
			{
				// check the formname
				if(formName.EndsWith("Web"))
				{
					// WebDS form
					Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine;
					// Opening the deployment server paths key; if it is absent, OpenSubKey returns
					// null and the next line throws, which the catch below passes on.
					using(key = key.OpenSubKey(@"SOFTWARE\Scala Business Solutions NV\Windows Deployment Server\1.0\Paths"))
						formName = System.IO.Path.Combine( (string) key.GetValue("WebDSBin"), formName + ".dll");
					// The name ending in "Web" is resolved to a DLL file in the WebDSBin folder,
					// so it is loaded by path rather than by display name.
					assembly = Assembly.LoadFrom(formName);
				}
				else
				{
					assembly = Assembly.Load(formName);
				}
			}
			catch(Exception)
			{
				// Load failures are passed on to the caller as they are.
				throw;
			}

			// get the type to instantiate and execute
			Type[] types = assembly.GetTypes();

			foreach(Type dsFormType in types)
			{
				// Only the first type deriving directly from Form or Page is read; the break below
				// stops the scan after it.
				if( dsFormType.BaseType?.FullName == "iScala.Framework.UI.Layout.Form" ||
					dsFormType.BaseType?.FullName == "iScala.Framework.UI.Layout.Page")
				{
					object[] customAttributes = dsFormType.GetCustomAttributes(false);
	
					foreach(object attr in customAttributes)
					{
						if(attr.GetType().FullName == "iScala.Framework.UI.Layout.FormParameterAttribute")
						{
							string name = (string) attr.GetType().GetProperty("Name").GetValue(attr, null);  
							object direction = attr.GetType().GetProperty("Direction").GetValue(attr, null);
							ScaUIFormParamDirection paramDir = new ScaUIFormParamDirection();
				
							// Matches on the enum's text, so any other value keeps the default
							// direction from the constructor above.
							switch(direction.ToString())
							{
								case "In":
									paramDir = ScaUIFormParamDirection.scaUIFormParameterIn;
									break;
								case "Out":
									paramDir = ScaUIFormParamDirection.scaUIFormParameterOut;
									break;
								case "InOut":
									paramDir = ScaUIFormParamDirection.scaUIFormParameterInOut;
									break;
							}

							UIFormParamInfo param = new UIFormParamInfo(name, paramDir);
							_params.Add(param);
						}	
					}
					break;
				}
			}
		}

		/// <summary>
		/// Returns a copy of the list from the last LoadForm as an object array for COM callers.
		/// </summary>
		public object ParamsList()
		{
			return _params.ToArray();
		}

		#endregion
	}
}
