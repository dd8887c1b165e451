// Stands in for the host's interop types: the form helper interfaces that the host calls.
namespace ScaUIFormHelpers
{
	public enum ScaUIFormParamDirection
	{
		scaUIFormParameterIn,
		scaUIFormParameterOut,
		scaUIFormParameterInOut
	}

	public interface IScaUIFormParamInfo
	{
		ScaUIFormParamDirection Direction { get; }
		string Name { get; }
	}

	public interface IScaUIFormHelper
	{
		void LoadForm(string formName);
		object ParamsList();
	}
}
