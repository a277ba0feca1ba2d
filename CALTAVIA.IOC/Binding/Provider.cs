namespace CALTAVIA.IOC.Binding
{
	/// <summary>
	/// Gives the object of a binding each time it is looked up.
	/// </summary>
	public interface Provider
	{
		object Provide (Injector injector);
	}
}
