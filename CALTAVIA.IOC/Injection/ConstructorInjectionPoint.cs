/*
 * Creates the target through the constructor that Injections chose, and resolves each parameter
 * through the injector by its Key.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace CALTAVIA.IOC.Injection
{
	/// <summary>
	/// 构造函数注入点
	/// </summary>
	public sealed class ConstructorInjectionPoint : InjectionPoint
	{
		public ConstructorInjectionPoint (Type targetType, ConstructorDesc ctorDesc)
		{
			if (targetType.IsNull ()) {
				throw new ArgumentNullException ("targetType");
			}

			this.targetType = targetType;
			this.ctorDesc = ctorDesc;
		}

		void InjectionPoint.Inject (ref object target, Injector injector)
		{
			// 如果目标对象是类并且已经有值了，则不用注入
			if (this.targetType.IsClass && target.IsNotNull ()) {
				return;
			}

			if (this.ctorDesc.IsNull ()) {
				// A type with neither a marked nor a parameterless public constructor gets a null
				// desc, and it fails here only when an instance must be created.
				throw new NullReferenceException ("没有可用的构造函数! " + this.targetType.Name);
			}

			// 如果构造函数没参数，直接创建对象
			if (this.ctorDesc.ParamDescs.IsBlank ()) {
				// ParamDescs is null for the parameterless case, and IsBlank handles null as well
				// as empty.
				target = Activator.CreateInstance (this.targetType);
				return;
			}

			IList<ParamDesc> paramDescs = this.ctorDesc.ParamDescs;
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

			// The new instance replaces the target through the ref argument, so later points
			// receive it.
			target = this.ctorDesc.Info.Invoke (paramObjs);
		}

		private Type targetType;
		private ConstructorDesc ctorDesc;
	}
}
