/*
 * Describes an injectable property. Its Key joins the property's declared type with the optional
 * name, and Optional comes from the InjectAttribute.
 */
using System.Reflection;

namespace CALTAVIA.IOC.Injection
{
	public sealed class PropertyDesc
	{
		public PropertyDesc (PropertyInfo info, string namedName, bool optional)
		{
			this.Info = info;
			this.NamedName = namedName;
			this.Optional = optional;
			this.Key = Key.ForType (info.PropertyType, namedName);
		}

		public PropertyInfo Info { get; private set; }

		public string NamedName { get; private set; }

		public bool Optional { get; private set; }

		public Key Key { get; private set; }
	}
}
