/*
 * Process-wide cache from Type to Injection, shared by every injector. Each operation locks the
 * dictionary.
 */
using System;
using System.Collections.Generic;

namespace CALTAVIA.IOC.Injection
{
	/// <summary>
	/// 注入点的仓库. 全局只有一个。
	/// </summary>
	public sealed class InjectionWarehouse
	{
		public static InjectionWarehouse Ins {
			get {
				return INS;
			}
		}

		/// <summary>
		/// 添加一个注入点
		/// </summary>
		public void AddInjection (Injection injection)
		{
			lock (this.type_injection_map) {
				// Dictionary.Add throws ArgumentException when the type already has an Injection.
				this.type_injection_map.Add (injection.TargetType, injection);
			}
		}

		/// <summary>
		/// 是否有某类型的注入点
		/// </summary>
		public bool HasInjection (Type type)
		{
			lock (this.type_injection_map) {
				return this.type_injection_map.ContainsKey (type);
			}
		}

		/// <summary>
		/// 试着取出关联该类型的注入点
		/// </summary>
		public bool TryGetInjection (Type type, out Injection injection)
		{
			lock (this.type_injection_map) {
				return this.type_injection_map.TryGetValue (type, out injection);
			}
		}

		private InjectionWarehouse ()
		{
		}

		private Dictionary<Type, Injection> type_injection_map = new Dictionary<Type, Injection> ();

		/// <summary>
		/// The only instance is created once when the class is first used. The private constructor
		/// prevents any other.
		/// </summary>
		private static readonly InjectionWarehouse INS = new InjectionWarehouse ();
	}
}
