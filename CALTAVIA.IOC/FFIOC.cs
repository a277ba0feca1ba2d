/*
 * Static entry point that holds one lazily created root. Each CreateContext registers a new
 * context with that root. CreateInjector builds an injector in a given or a fresh context and can
 * load a module, which AddModule then disposes by default.
 */
using CALTAVIA.IOC.Binding;

namespace CALTAVIA.IOC
{
	public static class FFIOC
	{
		public static InjectorContext CreateContext ()
		{
			if (root.IsNull ()) {
				root = new ContextRootImpl ();
			}

			InjectorContext context = new InjectorContextImpl (root);
			root.AddContext (context);
			return context;
		}

		public static Injector CreateInjector (InjectorContext context = null, IOCModule module = null)
		{
			context = context ?? CreateContext ();
			InjectorImpl injector = new InjectorImpl (context);
			context.AddInjector (injector);
			if (module.IsNotNull ()) {
				injector.AddModule (module);
			}

			return injector;
		}

		public static void DisposeRoot ()
		{
			if (root.IsNotNull ()) {
				root.Dispose ();
				// Once the root is cleared, the next CreateContext builds a new empty root.
				root = null;
			}
		}

		private static ContextRoot root = null;
	}
}
