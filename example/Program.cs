// Does the host's part: creates the ScaPgmNET classes and calls them through the host's interfaces.
using System;
using System.Collections.Generic;
using ScaLaunch;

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

public static class Program
{
	public static void Main(string[] args)
	{
		IScaLauncher launcher = new ScaPgmNET.Launcher();
		object host = null;
		launcher.Start(ref host, args[0], "", null);
		for(int i = 1; i < args.Length; i++)
			Console.WriteLine(launcher.Parameter(args[i]));
	}
}
