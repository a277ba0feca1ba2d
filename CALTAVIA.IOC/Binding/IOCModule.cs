/*
 * Collects one Binder per Bind call so that callers can describe many bindings before any are
 * built. CreateBindings lazily calls CreateBinding on each binder in creation order. Dispose
 * clears the binders, after which the module cannot produce bindings.
 */
using System;
using System.Collections.Generic;

namespace CALTAVIA.IOC.Binding
{
	public sealed class IOCModule : IDisposable
	{
		public static IOCModule Create ()
		{
			return new IOCModule ();
		}

		/// <summary>
		/// 新创建一个绑定器 <see cref = "NamedBindingBuilder"/>, 之需要调用 <see cref = "NamedBindingBuilder.CreateBinding"/> 就可以得到一个 <see cref = "Binding"/>
		/// </summary>
		public NamedBindingBuilder Bind (Type type)
		{
			return NewBuilder ().BindType (type);
		}

		public NamedBindingBuilder Bind<T> ()
		{
			return NewBuilder ().BindType<T> ();
		}

		public LinkedBindingBuilder Bind (Key key)
		{
			return NewBuilder ().BindKey (key);
		}

		public void Dispose ()
		{
			foreach (Binder binder in this.binders) {
				binder.Dispose ();
			}

			this.binders = null;
		}

		public IEnumerator<Binding> CreateBindings ()
		{
			for (int i = 0; i < this.binders.Count; i++) {
				// The enumeration is lazy, so an incomplete binder throws only when it is reached.
				// Bindings yielded before it have already been added by AddModule.
				yield return binders [i].CreateBinding ();
			}
		}

		private IOCModule ()
		{

		}

		private Binder NewBuilder ()
		{
			Binder binder = new Binder ();
			binders.Add (binder);
			return binder;
		}

		private List<Binder> binders = new List<Binder> ();
	}
}
