/*
 * Exception that carries the unresolved Key and builds its message from Key.ToString, for example
 * {key:System.String@host}.
 */
using System;

namespace CALTAVIA.IOC
{
	/// <summary>
	/// 没找到绑定时抛出的异常
	/// </summary>
	public class BindingNotFoundException : Exception
	{
		private Key key;

		public Key Key { get { return this.key; } }

		public BindingNotFoundException (Key key) : base ("没找到指定的绑定 -> " + key.ToString ())
		{
			this.key = key;
		}
	}
}
