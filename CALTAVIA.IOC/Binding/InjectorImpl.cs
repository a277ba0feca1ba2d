/*
 * Bottom-level warehouse that resolves objects. Lookups search this injector, then its context,
 * then the root, and AddBinding sends each binding to one of those three levels according to its
 * Scope. Provide receives this injector, so a binding's own dependencies resolve from the same
 * starting level. InjectMember and NewObject fetch the Injection for a type from the global
 * InjectionWarehouse, building and caching it on first use. They then run its points against an
 * existing object or a null target.
 */
using System;

using CALTAVIA.IOC.Injection;

namespace CALTAVIA.IOC.Binding
{
	/// <summary>
	/// 内部实现，注意 外部不要调用
	/// </summary>
	internal class InjectorImpl : AbstractBindingWarehouse, Injector
	{
		public InjectorImpl (InjectorContext context) : base ()
		{
			this.Context = context;
		}

		public InjectorContext Context { get; private set; }

		public bool TryGetObject (Key key, out object obj)
		{
			Binding binding;
			// This calls the overridden three-level TryGetBinding, not only the local map.
			if (TryGetBinding (key, out binding)) {
				obj = binding.Provide (this);
				return true;
			}

			obj = null;
			return false;
		}

		public bool TryGetObject<T> (out T obj)
		{
			return TryGetObject<T> (null, out obj);
		}

		public bool TryGetObject<T> (string namedName, out T obj)
		{
			Binding binding;
			if (TryGetBinding (Key.ForType<T> (namedName), out binding)) {
				// The cast throws InvalidCastException if the provided object is not a T.
				obj = (T)binding.Provide (this);
				return true;
			}

			obj = default(T);
			return false;
		}

		public object GetObject (Key key)
		{
			Binding binding;
			if (TryGetBinding (key, out binding)) {
				return binding.Provide (this);
			}

			// Unlike TryGetObject, a missing key throws here instead of returning false.
			throw new BindingNotFoundException (key);
		}

		public object GetObject (Type keyType, string namedName = null)
		{
			Key key = Key.ForType (keyType, namedName);
			return GetObject (key);
		}

		public T GetObject<T> (string namedName = null)
		{
			Key key = Key.ForType<T> (namedName);
			return (T)GetObject (key);
		}

		public override void AddBinding (Binding binding)
		{
			// A Scope value other than these three matches no case, and the binding is not stored
			// anywhere.
			switch (binding.Scope) {
			case BindingScope.INJECTOR:
				base.AddBinding (binding);
				break;

			case BindingScope.CONTEXT:
				this.Context.AddBinding (binding);
				break;

			case BindingScope.GLOBAL:
				this.Context.Root.AddBinding (binding);
				break;
			}
		}

		public override bool TryGetBinding (Key key, out Binding binding)
		{
			// 先从本地获取绑定
			if (base.TryGetBinding (key, out binding)) {
				return true;
			}

			// 如果本地没有绑定 试着从Context获取
			if (this.Context.TryGetBinding (key, out binding)) {
				return true;
			}

			// 如果Context也没有，绝着从ContextRoot获取
			return this.Context.Root.TryGetBinding (key, out binding);
		}

		public override Binding GetBinding (Key key)
		{
			Binding binding;
			// The base call searches only the local map and leaves binding null on a miss.
			base.TryGetBinding (key, out binding);
			if (binding.IsNotNull ()) {
				return binding;
			}

			this.Context.TryGetBinding (key, out binding);
			if (binding.IsNotNull ()) {
				return binding;
			}

			// If no level has the key, the root's indexer throws KeyNotFoundException.
			return this.Context.Root.GetBinding (key);
		}

		public override bool HasBinding (Key key)
		{
			if (base.HasBinding (key)) {
				return true;
			}

			if (this.Context.HasBinding (key)) {
				return true;
			}

			return this.Context.Root.HasBinding (key);
		}

		public T InjectMember<T> (T obj)
		{
			return (T)InjectMember ((object)obj);
		}

		public object InjectMember (object obj)
		{
			Type type = obj.GetType ();
			Injection.Injection injection;
			// The Injection is cached per runtime type, so reflection over that type runs once for
			// the whole process.
			if (!InjectionWarehouse.Ins.TryGetInjection (type, out injection)) {
				injection = Injections.CreateInjection (type);
				InjectionWarehouse.Ins.AddInjection (injection);
			}

			object target = obj;
			// Because the target is not null, the constructor point skips creation for class
			// types, and only the member and init points run.
			injection.Inject (ref target, this);
			return target;
		}

		public T NewObject<T> () where T : class
		{
			return (T)NewObject (typeof(T));
		}

		public object NewObject (Type type)
		{
			Injection.Injection injection;
			if (!InjectionWarehouse.Ins.TryGetInjection (type, out injection)) {
				injection = Injections.CreateInjection (type);
				InjectionWarehouse.Ins.AddInjection (injection);
			}

			object target = null;
			// Starting from null makes the constructor point build the instance before the field,
			// property and init points fill it.
			injection.Inject (ref target, this);
			return target;
		}

		public override void Dispose ()
		{
			base.Dispose ();
			this.Context = null;
		}
	}
}
