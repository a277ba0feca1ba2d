/*
 * Middle-level warehouse that holds context-scope bindings, the injectors created in the context,
 * and a link to the root. Its members are reachable only through the InjectorContext interface.
 * Dispose releases the bindings, disposes each injector, then drops the root.
 */
using System.Collections.Generic;

namespace CALTAVIA.IOC.Binding
{
	/// <summary>
	/// 内部实现，注意 外部不要调用
	/// </summary>
	internal class InjectorContextImpl : AbstractBindingWarehouse, InjectorContext
	{
		public InjectorContextImpl (ContextRoot root) : base ()
		{
			this.root = root;
		}

		ContextRoot InjectorContext.Root { get { return this.root; } }

		ICollection<Injector> InjectorContext.Injectors { get { return this.injectors; } }

		void InjectorContext.AddInjector (Injector injector)
		{
			this.injectors.Add (injector);
		}

		public override void Dispose ()
		{
			base.Dispose ();

			foreach (var injector in this.injectors) {
				injector.Dispose ();
			}

			this.injectors.Clear ();
			this.injectors = null;
			this.root = null;
		}

		private ContextRoot root = null;
		private List<Injector> injectors = new List<Injector> ();
	}
}
