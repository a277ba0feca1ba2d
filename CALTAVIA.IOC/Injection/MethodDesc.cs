/*
 * Pairs a method with its parameter descriptors. ParamDescs is null for a method without
 * parameters.
 */
using System.Collections.Generic;
using System.Reflection;

namespace CALTAVIA.IOC.Injection
{
	public sealed class MethodDesc
	{
		public MethodDesc (MethodInfo info, IList<ParamDesc> paramDescs)
		{
			this.Info = info;
			this.ParamDescs = paramDescs;
		}

		public MethodInfo Info { get; private set; }

		public IList<ParamDesc> ParamDescs { get; private set; }
	}
}
