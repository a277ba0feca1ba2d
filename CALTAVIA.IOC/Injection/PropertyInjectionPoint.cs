/*
 * Sets one property of an existing target through its setter, using the object its Key resolves
 * to.
 */
using System;
using System.Reflection;

namespace CALTAVIA.IOC.Injection
{
	/// <summary>
	/// 属性注入点
	/// </summary>
	public class PropertyInjectionPoint : InjectionPoint
	{
		public PropertyInjectionPoint (Type targetType, PropertyDesc desc)
		{
			this.targetType = targetType;
			this.desc = desc;
		}

		void InjectionPoint.Inject (ref object target, Injector injector)
		{
			object obj;
			// When no binding exists, an optional property keeps its value, and a required one
			// throws.
			if (!injector.TryGetObject (this.desc.Key, out obj)) {
				if (desc.Optional) {
					return;
				} else {
					throw new BindingNotFoundException (this.desc.Key);
				}
			}

			object[] parameters = new object[] {
				obj
			};

			// Passing true also returns a non-public setter, so properties with a private set are
			// injected too.
			this.desc.Info.GetSetMethod (true).Invoke (target, parameters);
		}

		private Type targetType;
		private PropertyDesc desc;
	}
}
