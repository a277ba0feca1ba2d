/*
 * Gives a member or parameter a name that becomes part of its Key. Multiple instances are allowed,
 * but Injections reads only the first.
 */
using System;

namespace CALTAVIA.IOC.Injection
{
	/// <summary>
	/// 给构造函数和属性/字段指定一个名字
	/// </summary>
	[AttributeUsageAttribute (AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field |
	AttributeTargets.Parameter, Inherited = true, AllowMultiple = true)]
	public class NamedAttribute : Attribute
	{
		public NamedAttribute (string name)
		{
			this.Name = name;
		}

		public string Name { get; private set; }
	}
}
