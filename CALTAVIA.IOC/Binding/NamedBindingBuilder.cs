/*
 * First builder step, which can name the binding or finish it as a Binding.
 */
namespace CALTAVIA.IOC.Binding
{
	public interface NamedBindingBuilder : LinkedBindingBuilder
	{
		LinkedBindingBuilder NameTo (string name);

		Binding CreateBinding ();
	}
}
