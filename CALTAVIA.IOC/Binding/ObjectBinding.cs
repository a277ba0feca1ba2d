/*
 * Returns the same stored object on every Provide and ignores the injector. After Dispose clears
 * the reference, Provide returns null.
 */
namespace CALTAVIA.IOC.Binding
{
	/// <summary>
	/// 对象绑定
	/// </summary>
	public class ObjectBinding : AbstractBinding
	{
		public ObjectBinding (Key key, BindingScope scope, object obj) : base (key, scope)
		{
			this.obj = obj;
		}

		public override void Dispose ()
		{
			this.obj = null;
		}

		public override object Provide (Injector injector)
		{
			return this.obj;
		}

		private object obj = null;
	}
}
