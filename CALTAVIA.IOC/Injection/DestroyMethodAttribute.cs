/*
 * Marks the method Injections stores as the destroy point. Only the first marked method found is
 * used.
 */
using System;

namespace CALTAVIA.IOC.Injection
{
	/// <summary>
	/// 指示销毁时要调用的方法
	/// </summary>
	[AttributeUsage (AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
	public class DestroyMethodAttribute : Attribute
	{
		public DestroyMethodAttribute ()
		{
		}
	}
}
