/*
 * Pairs a constructor with its parameter descriptors. ParamDescs is null when Injections chose the
 * parameterless constructor.
 */
using System.Collections.Generic;
using System.Reflection;

namespace CALTAVIA.IOC.Injection
{
	public sealed class ConstructorDesc
	{
		public ConstructorDesc (ConstructorInfo ctorInfo, IList<ParamDesc> paramDescs)
		{
			this.Info = ctorInfo;
			this.ParamDescs = paramDescs;
		}

		public ConstructorInfo Info { get; private set; }

		public IList<ParamDesc> ParamDescs { get; private set; }
	}
}
