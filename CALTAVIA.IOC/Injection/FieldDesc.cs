/*
 * Describes an injectable field. Its Key joins the field's declared type with the optional name,
 * so a string field named "host" gives {key:System.String@host}.
 */
using System.Reflection;

namespace CALTAVIA.IOC.Injection
{
	public sealed class FieldDesc
	{
		public FieldDesc (FieldInfo fieldInfo, string namedName, bool optional)
		{
			this.Info = fieldInfo;
			this.NamedName = namedName;
			this.Optional = optional;
			this.Key = Key.ForType (fieldInfo.FieldType, namedName);
		}

		public FieldInfo Info { get; private set; }

		public string NamedName { get; private set; }

		public bool Optional { get; private set; }

		public Key Key { get; private set; }
	}
}
