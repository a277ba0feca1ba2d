/*
 * Marks the public constructor Injections must use. It is not inherited, so only the type's own
 * constructors count.
 */
using System;

namespace CALTAVIA.IOC.Injection
{
	/// <summary>
	/// 指示要注入构造函数。只能使用在构造函数上
	/// </summary>
	[AttributeUsage (AttributeTargets.Constructor, AllowMultiple = false, Inherited = false)]
	public class InjectConstructorAttribute : Attribute
	{
		public InjectConstructorAttribute () : base ()
		{
		}
	}
}
