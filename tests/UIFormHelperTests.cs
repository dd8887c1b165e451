/*
 * Checks ScaPgmNET.UIFormHelper through the host interface: Load passes each form name to LoadForm
 * in turn, then turns the final ParamsList into sorted 'name direction' strings so assertions
 * ignore list order.
 */
using System;
using System.IO;
using System.Linq;
using iScala.Framework.UI.Layout;
using Microsoft.Win32;
using ScaUIFormHelpers;
using Xunit;

/// <summary>Declared before the form below, so LoadForm meets a type with no base type first.</summary>
public interface IBeforeForm
{
}

[FormParameter("key", FormParameterDirection.In)]
public class FormAfterInterface: Form
{
}

public class UIFormHelperTests
{
	private static string[] Load(params string[] forms)
	{
		IScaUIFormHelper helper = new ScaPgmNET.UIFormHelper();
		foreach(string form in forms)
			helper.LoadForm(form);
		return ((object[]) helper.ParamsList()).Cast<IScaUIFormParamInfo>()
			.Select(p => p.Name + " " + p.Direction).OrderBy(s => s).ToArray();
	}

	[Fact]
	public void ListsTheFormsParameters()
	{
		// Example is the sample program's assembly; SampleForm's three FormParameter attributes
		// should come back with their directions mapped to the host enum.
		Assert.Equal(new[] { "customer scaUIFormParameterIn", "note scaUIFormParameterInOut", "order scaUIFormParameterOut" }, Load("Example"));
	}

	[Fact]
	public void SecondLoadReplacesTheList()
	{
		Assert.Equal(3, Load("Example", "Example").Length);
	}

	[Fact]
	public void WebFormLoadsFromWebDSBin()
	{
		string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
		File.Copy(typeof(Launcher).Assembly.Location, Path.Combine(dir, "ExampleWeb.dll"));
		// Only the temporary directory holds ExampleWeb.dll, so the load can succeed only through
		// the WebDSBin path set here under LocalMachine.
		Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Scala Business Solutions NV\Windows Deployment Server\1.0\Paths").SetValue("WebDSBin", dir);
		Assert.Equal(3, Load("ExampleWeb").Length);
	}

	[Fact]
	public void InterfaceBeforeFormIsPassedOver()
	{
		Assert.Equal(new[] { "key scaUIFormParameterIn" }, Load("Tests"));
	}
}
