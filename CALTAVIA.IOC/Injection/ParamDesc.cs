/*
 * Describes a constructor or method parameter. Its Key joins the parameter type with the optional
 * name and is used for HasBinding and GetObject.
 */
using System.Reflection;

namespace CALTAVIA.IOC.Injection
{
	public sealed class ParamDesc
	{
		public ParamDesc (ParameterInfo rawParamInfo, string namedName)
		{
			this.Info = rawParamInfo;
			this.NamedName = namedName;
			this.Key = Key.ForType (rawParamInfo.ParameterType, namedName);
		}

		public string NamedName { get; private set; }

		public ParameterInfo Info { get; private set; }

		public Key Key { get; private set; }
	}
}
