/*
 * Builder step that picks a binding's source: a provider, a type to construct, or a fixed object.
 */
using System;

namespace CALTAVIA.IOC.Binding
{
	public interface LinkedBindingBuilder
	{
		ScopeBindingBuilder To (Provider provider);

		SingletonBindingBuilder To (Type type);

		SingletonBindingBuilder To<T> ();

		ScopeBindingBuilder ToObject (object obj);
	}
}
