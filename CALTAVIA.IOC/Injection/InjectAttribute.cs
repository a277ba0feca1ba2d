/*
 * Marks a field or property for injection. When optional is true, a missing binding leaves the
 * member unchanged instead of throwing.
 */
using System;

namespace CALTAVIA.IOC.Injection
{
	/// <summary>
	/// 指示属性/字段要被注入
	/// </summary>
	[AttributeUsage (AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
	public class InjectAttribute : Attribute
	{
		public InjectAttribute (bool optional = false)
		{
			this.optional = optional;
		}

		public bool Optional { get { return this.optional; } }

		private bool optional = false;
	}
}
