/*
 * Marks the method that Injections adds as the last injection point. Only the first marked method
 * found is used.
 */
using System;

namespace CALTAVIA.IOC.Injection
{
	/// <summary>
	/// 指示注入完成后要调用的初始化方法
	/// </summary>
	[AttributeUsage (AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
	public class InitMethodAttribute : Attribute
	{
		public InitMethodAttribute ()
		{
		}
	}
}
