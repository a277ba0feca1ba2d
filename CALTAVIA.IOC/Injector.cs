using System;

using CALTAVIA.IOC.Binding;

namespace CALTAVIA.IOC
{
	/// <summary>
	/// Looks bindings up at its own level, then its context, then the root, and builds and injects
	/// objects with them.
	/// </summary>
	public interface Injector : BindingWarehouse
	{
		InjectorContext Context { get; }

		bool TryGetObject (Key key, out object obj);

		bool TryGetObject<T> (out T obj);

		bool TryGetObject<T> (string namedName, out T obj);

		object GetObject (Key key);

		object GetObject (Type keyType, string namedName = null);

		T GetObject<T> (string namedName = null);

		T InjectMember<T> (T obj);

		object InjectMember (object obj);

		T NewObject<T> () where T : class;

		object NewObject (Type type);
	}
}
