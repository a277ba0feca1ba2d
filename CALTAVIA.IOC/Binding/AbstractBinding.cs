namespace CALTAVIA.IOC.Binding
{
	/// <summary>
	/// 绑定的抽象类 多级依赖: 顶层- InjectorContextRoot; 中层- InjectorContext; 底层- Injector;
	/// </summary>
	public abstract class AbstractBinding : Binding
	{
		protected AbstractBinding (Key key, BindingScope scope)
		{
			this.Key = key;
			this.Scope = scope;
		}

		public Key Key { get; private set; }

		public BindingScope Scope { get; private set; }

		public abstract void Dispose ();

		/// <summary>
		/// Called on every lookup, and the subclass decides whether to return the same object or a
		/// new one.
		/// </summary>
		public abstract object Provide (Injector injector);
	}
}
