/*
 * Calls an init or destroy method on an existing target. Each argument is resolved from the
 * injector by its Key, with the same rules the constructor point uses.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace CALTAVIA.IOC.Injection
{
	public class MethodInjectionPoint : InjectionPoint
	{
		public MethodInjectionPoint (Type targetType, MethodDesc desc)
		{
			this.targetType = targetType;
			this.desc = desc;
		}

		void InjectionPoint.Inject (ref object target, Injector injector)
		{
			// 如果没参数
			if (this.desc.ParamDescs.IsBlank ()) {
				// The method is called with no arguments, and any return value is discarded.
				this.desc.Info.Invoke (target, null);
				return;
			}

			// 如果有参数
			IList<ParamDesc> paramDescs = this.desc.ParamDescs;
			object[] paramObjs = new object[paramDescs.Count];
			for (int i = 0; i < paramObjs.Length; i++) {
				ParamDesc paramDesc = paramDescs [i];
				ParameterInfo paramInfo = paramDesc.Info;

				// 如果有这个绑定
				if (injector.HasBinding (paramDesc.Key)) {
					paramObjs [i] = injector.GetObject (paramDesc.Key);
				} // 如果它是可选的
				else if (paramInfo.IsOptional) {
					paramObjs [i] = paramInfo.RawDefaultValue;
				} // 否则就抛异常
				else {
					throw new BindingNotFoundException (paramDesc.Key);
				}
			}

			this.desc.Info.Invoke (target, paramObjs);
		}

		private Type targetType;
		private MethodDesc desc;
	}
}
