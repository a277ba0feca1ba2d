/*
 * Contract for a disposable store of bindings by key: add single bindings or a module's, then look
 * them up, test for them or remove them.
 */
using System;

namespace CALTAVIA.IOC.Binding
{
	public interface BindingWarehouse : IDisposable
	{
		void AddBinding (Binding binding);

		void AddModule (IOCModule module, bool disposeModule = true);

		Binding GetBinding (Key key);

		bool HasBinding (Key key);

		Binding RemoveBinding (Key key);

		bool TryGetBinding (Key key, out Binding binding);
	}
}
