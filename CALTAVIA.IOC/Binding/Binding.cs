/*
 * Contract for a disposable keyed binding that knows its scope and yields its object for an
 * injector.
 */
using System;

namespace CALTAVIA.IOC.Binding
{
	public interface Binding : IDisposable
	{
		Key Key { get; }

		BindingScope Scope { get; }

		object Provide (Injector injector);
	}
}
