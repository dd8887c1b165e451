// Stands in for the form framework's types, which UIFormHelper compares by full name only.
using System;

namespace iScala.Framework.UI.Layout
{
	public class Form
	{
	}

	public class Page
	{
	}

	public enum FormParameterDirection
	{
		In,
		Out,
		InOut
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class FormParameterAttribute: Attribute
	{
		public FormParameterAttribute(string name, FormParameterDirection direction)
		{
			Name = name;
			Direction = direction;
		}

		public string Name { get; private set; }
		public FormParameterDirection Direction { get; private set; }
	}
}
