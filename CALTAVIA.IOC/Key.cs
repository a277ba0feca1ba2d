/*
 * Identifies a binding by a type plus an optional name. The hash is computed once when the key is
 * made. Equality compares type and name, so two keys created separately for the same pair find the
 * same entry in a dictionary.
 */
using System;

using CALTAVIA.Common;

namespace CALTAVIA.IOC
{
	public sealed class Key : IEquatable<Key>
	{
		private Key ()
		{

		}

		public static Key ForType (Type keyType, string namedName = null)
		{
			Key key = new Key ();
			key.keyType = keyType;
			key.namedName = namedName;
			// The hash is stored rather than recomputed, which is safe only because type and name
			// never change after creation.
			key.hashCode = CommonUtils.ComputeHashCode (keyType, namedName);
			return key;
		}

		public static Key ForType<T> (string namedName = null)
		{
			return ForType (typeof(T), namedName);
		}

		public bool Equals (Key other)
		{
			// The casts to object force reference comparison and keep the overloaded == from
			// calling itself.
			if ((object)other == (object)this) {
				return true;
			}

			if ((object)other == null) {
				return false;
			}

			return this.keyType == other.keyType && this.namedName == other.namedName;
		}

		public override bool Equals (object obj)
		{
			if (!(obj is Key)) {
				return false;
			}

			return Equals ((Key)obj);
		}

		public override int GetHashCode ()
		{
			return this.hashCode;
		}

		public static bool operator == (Key l, Key r)
		{
			// Two null keys count as equal, while a null key and a non-null key do not.
			if ((object)l == null) {
				return (object)r == null;
			}

			return l.Equals (r);
		}

		public static bool operator != (Key l, Key r)
		{
			return !(l == r);
		}

		public override string ToString ()
		{
			// A blank name prints only the full type name, for example {key:System.String}. A
			// named key prints {key:System.String@host}.
			if (namedName.IsBlank ()) {
				return "{key:" + this.keyType.FullName + "}";
			}

			return "{key:" + this.keyType.FullName + "@" + this.namedName + "}";
		}

		private Type keyType = null;
		private string namedName = null;
		private int hashCode = -1;

		public Type KeyType { get { return this.keyType; } }
		public string NamedName { get { return this.namedName; } }
		public bool IsNamed { get { return this.namedName.IsNotBlank (); } }
	}
}
