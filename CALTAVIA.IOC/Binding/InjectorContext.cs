using System.Collections.Generic;

namespace CALTAVIA.IOC.Binding
{
	/// <summary>
	/// Holds the bindings shared by its injectors and disposes them with itself.
	/// </summary>
	public interface InjectorContext : BindingWarehouse
	{
		ContextRoot Root { get; }

		ICollection<Injector> Injectors { get; }

		void AddInjector (Injector injector);
	}
}
