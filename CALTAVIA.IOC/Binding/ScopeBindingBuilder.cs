/*
 * Last builder step, which sets the level that stores the binding.
 */
namespace CALTAVIA.IOC.Binding
{
	public interface ScopeBindingBuilder
	{
		void In (BindingScope scope);
	}
}
