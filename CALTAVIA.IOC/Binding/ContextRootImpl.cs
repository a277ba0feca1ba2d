/*
 * Top-level warehouse that holds global bindings and every context created under it. Dispose
 * releases the root's own bindings first, then disposes each registered context and drops the
 * list.
 */
using System.Collections.Generic;

namespace CALTAVIA.IOC.Binding
{
	/// <summary>
	/// 内部实现，注意 外部不要调用
	/// </summary>
	internal class ContextRootImpl : AbstractBindingWarehouse, ContextRoot
	{
		public ContextRootImpl () : base ()
		{
			this.Contexts = new List<InjectorContext> ();
		}

		public ICollection<InjectorContext> Contexts { get; private set; }

		public void AddContext (InjectorContext context)
		{
			this.Contexts.Add (context);
		}

		public override void Dispose ()
		{
			base.Dispose ();

			foreach (InjectorContext context in this.Contexts) {
				context.Dispose ();
			}

			this.Contexts.Clear ();
			this.Contexts = null;
		}
	}
}
