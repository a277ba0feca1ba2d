using System.Collections.Generic;

namespace CALTAVIA.IOC.Binding
{
	/// <summary>
	/// Holds the global bindings and disposes its contexts with itself.
	/// </summary>
	public interface ContextRoot : BindingWarehouse
	{
		ICollection<InjectorContext> Contexts { get; }

		void AddContext (InjectorContext context);
	}
}
