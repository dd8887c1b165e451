// Does the host's part: creates the ScaPgmNET classes and calls them through the host's interfaces.
using System;
using System.Collections.Generic;
using iScala.Framework.UI.Layout;
using ScaLaunch;
using ScaUIFormHelpers;

/// <summary>Sample module: answers Parameter from the name=value pairs of its launch parameters.</summary>
public class Launcher
{
	private Dictionary<string, string> _values = new Dictionary<string, string>();

	public void Start(ref object objHostProcess, string strParam, string strWatchGuid, object objExParam)
	{
		foreach(string pair in strParam.Split(';'))
		{
			int pos = pair.IndexOf('=');
			if(pos > 0)
				_values[pair.Substring(0, pos)] = pair.Substring(pos + 1);
		}
	}

	public string Parameter(string name)
	{
		string value;
		return _values.TryGetValue(name, out value) ? value : null;
	}
}

/// <summary>Sample form with one parameter of each direction.</summary>
[FormParameter("customer", FormParameterDirection.In)]
[FormParameter("order", FormParameterDirection.Out)]
[FormParameter("note", FormParameterDirection.InOut)]
public class SampleForm: Form
{
}

public static class Program
{
	public static void Main(string[] args)
	{
		if(args[0] == "-form")
		{
			IScaUIFormHelper helper = new ScaPgmNET.UIFormHelper();
			for(int i = 1; i < args.Length; i++)
			{
				helper.LoadForm(args[i]);
				foreach(IScaUIFormParamInfo param in (object[]) helper.ParamsList())
					Console.WriteLine(args[i] + " " + param.Name + " " + param.Direction);
			}
			return;
		}
		IScaLauncher launcher = new ScaPgmNET.Launcher();
		object host = null;
		launcher.Start(ref host, args[0], "", null);
		for(int i = 1; i < args.Length; i++)
			Console.WriteLine(launcher.Parameter(args[i]));
	}
}
