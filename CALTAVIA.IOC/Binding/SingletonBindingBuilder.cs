/*
 * Builder step for type bindings, which can first make them singletons.
 */
namespace CALTAVIA.IOC.Binding
{
	public interface SingletonBindingBuilder : ScopeBindingBuilder
	{
		ScopeBindingBuilder AsSingleton ();
	}
}
