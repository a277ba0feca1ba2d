/*
 * Keeps a lock-guarded dictionary from Key to Binding, and the injector, context and root classes
 * all extend it. AddModule reads each binding from a module's enumerator and passes it to the
 * virtual AddBinding, so a subclass override decides where the binding is stored.
 */
using System;
using System.Collections.Generic;

using CALTAVIA.Common;
using CALTAVIA.IOC.Injection;

namespace CALTAVIA.IOC.Binding
{
	/// <summary>
	/// 绑定的仓库
	/// </summary>
	internal abstract class AbstractBindingWarehouse : BindingWarehouse
	{
		public virtual void AddBinding (Binding binding)
		{
			lock (this.bindingMap) {
				// A key may be bound only once per warehouse, and a second binding with an equal
				// Key throws. Key equality compares the type and the name, not the reference.
				if (this.bindingMap.ContainsKey (binding.Key)) {
					throw new ArgumentException ("不能重复绑定!! " + binding.Key);
				}

				this.bindingMap [binding.Key] = binding;
			}
		}

		/// <summary>
        /// 添加一个模块，并销毁此模块
		/// </summary>
		public void AddModule (IOCModule module, bool disposeModule = true)
		{
			IEnumerator<Binding> bindings = module.CreateBindings ();
			while (bindings.MoveNext ()) {
				this.AddBinding (bindings.Current);
			}

			if (disposeModule) {
				module.Dispose ();
			}
		}

		public virtual void Dispose ()
		{
			foreach (var binding in this.bindingMap.Values) {
				binding.Dispose ();
			}

			this.bindingMap.Clear ();
			// After Dispose the map is null, so any later call on this warehouse fails when it
			// tries to lock the map.
			this.bindingMap = null;
		}

		public virtual Binding GetBinding (Key key)
		{
			lock (this.bindingMap) {
				// The indexer throws KeyNotFoundException for a missing key, while TryGetBinding
				// returns false.
				return this.bindingMap [key];
			}
		}

		public virtual bool HasBinding (Key key)
		{
			lock (this.bindingMap) {
				return bindingMap.ContainsKey (key);
			}
		}

		public Binding RemoveBinding (Key key)
		{
			lock (this.bindingMap) {
				Binding binding;
				if (this.bindingMap.TryGetValue (key, out binding)) {
					this.bindingMap.Remove (key);
					return binding;
				}

				return null;
			}
		}

		public virtual bool TryGetBinding (Key key, out Binding binding)
		{
			lock (this.bindingMap) {
				return this.bindingMap.TryGetValue (key, out binding);
			}
		}

		private Dictionary<Key, Binding> bindingMap = new Dictionary<Key, Binding> ();
	}
}
