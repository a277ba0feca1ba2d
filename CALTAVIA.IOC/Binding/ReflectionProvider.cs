using System;

namespace CALTAVIA.IOC.Binding
{
	/// <summary>
	/// Builds the target type with the injector's NewObject; a singleton is built once, on the
	/// first Provide.
	/// </summary>
	internal class ReflectionProvider : Provider
	{
		public ReflectionProvider (Type targetType, bool singleton)
		{
			this.targetType = targetType;
			this.singleton = singleton;
		}

		public object Provide (Injector injector)
		{
			if (!this.singleton) {
				return injector.NewObject (this.targetType);
			}

			if (this.instance.IsNull ()) {
				this.instance = injector.NewObject (this.targetType);
			}

			return this.instance;
		}

		private Type targetType;
		private bool singleton;
		private object instance = null;
	}
}
