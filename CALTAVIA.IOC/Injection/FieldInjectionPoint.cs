/*
 * Assigns one field of an existing target from the object its Key resolves to.
 */
using System;

namespace CALTAVIA.IOC.Injection
{
	/// <summary>
	/// 字段注入点
	/// </summary>
	public class FieldInjectionPoint : InjectionPoint
	{
		public FieldInjectionPoint (Type targetType, FieldDesc fieldDesc)
		{
			this.targetType = targetType;
			this.fieldDesc = fieldDesc;
		}

		void InjectionPoint.Inject (ref object target, Injector injector)
		{
			object obj;
			// When no binding exists, an optional field keeps its current value, and a required
			// one throws.
			if (!injector.TryGetObject (this.fieldDesc.Key, out obj)) {
				if (this.fieldDesc.Optional) {
					return;
				} else {
					throw new BindingNotFoundException (this.fieldDesc.Key);
				}
			}

			// The target must already exist, which is why Injections puts the constructor point
			// first.
			this.fieldDesc.Info.SetValue (target, obj);
		}

		private Type targetType;
		private FieldDesc fieldDesc;
	}
}
