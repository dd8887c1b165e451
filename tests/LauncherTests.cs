/*
 * Checks ScaPgmNET.Launcher through the host interface: Start passes a launch string made of a
 * module name, a '#', then semicolon-separated name=value pairs, and the tests read values back
 * through Parameter.
 */
using System.IO;
using ScaLaunch;
using Xunit;

public class LauncherTests
{
	private static IScaLauncher Start(string launch)
	{
		IScaLauncher launcher = new ScaPgmNET.Launcher();
		object host = null;
		launcher.Start(ref host, launch, "", null);
		return launcher;
	}

	[Fact]
	public void ParametersComeFromTheModule()
	{
		IScaLauncher launcher = Start("Example#customer=C100;order=42");
		Assert.Equal("42", launcher.Parameter("order"));
		Assert.Equal("C100", launcher.Parameter("customer"));
		// No note pair was given, so an empty string, not null, is expected.
		Assert.Equal("", launcher.Parameter("note"));
	}

	[Fact]
	public void OnlyTheFirstHashSplits()
	{
		Assert.Equal("a#b", Start("Example#note=a#b").Parameter("note"));
		Assert.Equal("", Start("Example").Parameter("note"));
	}

	[Fact]
	public void ParameterBeforeStartIsEmpty()
	{
		Assert.Equal("", new ScaPgmNET.Launcher().Parameter("order"));
	}

	[Fact]
	public void MissingModuleThrows()
	{
		Assert.Throws<FileNotFoundException>(() => Start("NoSuchModule#order=42"));
	}
}
