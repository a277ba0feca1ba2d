namespace CALTAVIA.IOC.Binding
{
	/// <summary>
	/// Binding whose object comes from its provider on each lookup.
	/// </summary>
	public class ProviderBinding : AbstractBinding
	{
		public ProviderBinding (Key key, BindingScope scope, Provider provider) : base (key, scope)
		{
			this.provider = provider;
		}

		public override void Dispose ()
		{
			this.provider = null;
		}

		public override object Provide (Injector injector)
		{
			return this.provider.Provide (injector);
		}

		private Provider provider = null;
	}
}
