// Stands in for the host's interop types: the launcher interface that the host calls.
namespace ScaLaunch
{
	public interface IScaLauncher
	{
		string Name { get; }
		object UIAccessor { get; }
		bool Start(ref object objHostProcess, string strParam, string strWatchGuid, object objExParam);
		bool CanBeTerminated();
		bool Terminate(bool blnForce);
		string Parameter(string bstrName);
	}
}
