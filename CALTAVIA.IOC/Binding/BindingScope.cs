namespace CALTAVIA.IOC.Binding
{
	/// <summary>
	/// The level that stores a binding: the injector, its context, or the global root.
	/// </summary>
	public enum BindingScope
	{
		INJECTOR,
		CONTEXT,
		GLOBAL
	}
}
