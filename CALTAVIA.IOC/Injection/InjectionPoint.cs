namespace CALTAVIA.IOC.Injection
{
	/// <summary>
	/// One step of an injection plan; the constructor point may replace target.
	/// </summary>
	public interface InjectionPoint
	{
		void Inject (ref object target, Injector injector);
	}
}
