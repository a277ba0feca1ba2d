/*
 * Records a binding's key and target through a fluent chain. Each interface method returns the
 * next builder stage, in the order key, optional name, target, then optional singleton and scope.
 * CreateBinding turns the recorded fields into an ObjectBinding or a ProviderBinding.
 */
using System;

namespace CALTAVIA.IOC.Binding
{
	public sealed class Binder : NamedBindingBuilder, LinkedBindingBuilder, SingletonBindingBuilder, ScopeBindingBuilder
	{
		LinkedBindingBuilder NamedBindingBuilder.NameTo (string name)
		{
			this.namedName = name;
			return this;
		}

		public LinkedBindingBuilder BindKey (Key key)
		{
			this.key = key;
			return this;
		}

		ScopeBindingBuilder LinkedBindingBuilder.To (Provider provider)
		{
			this.targetProvider = provider;
			// Every To and ToObject sets infoOK, and CreateBinding refuses to run without one of
			// them.
			this.infoOK = true;
			return this;
		}

		SingletonBindingBuilder LinkedBindingBuilder.To (Type type)
		{
			this.targetType = type;
			this.infoOK = true;
			return this;
		}

		SingletonBindingBuilder LinkedBindingBuilder.To<T> ()
		{
			this.targetType = typeof(T);
			this.infoOK = true;
			return this;
		}

		ScopeBindingBuilder LinkedBindingBuilder.ToObject (object obj)
		{
			this.targetObj = obj;
			this.infoOK = true;
			return this;
		}

		ScopeBindingBuilder SingletonBindingBuilder.AsSingleton ()
		{
			this.singleton = true;
			return this;
		}

		void ScopeBindingBuilder.In (BindingScope scope)
		{
			// In returns nothing, so choosing the scope ends the chain.
			this.scope = scope;
		}

		public Binding CreateBinding ()
		{
			if (!this.infoOK) {
				throw new Exception ("绑定信息部完整，无法创建绑定!!");
			}

			// A key given through BindKey overrides BindType and NameTo. Otherwise the key is
			// built from them: BindType<IFoo>().NameTo("a") gives Key.ForType(typeof(IFoo), "a").
			if (this.key.IsNotNull ()) {
				this.keyType = key.KeyType;
				this.namedName = key.NamedName;
			} else {
				this.key = Key.ForType (keyType, namedName);
			}

			Binding binding;
			// If more than one target was set, a stored object wins over a type, and a type wins
			// over a provider.
			if (this.targetObj.IsNotNull ()) {
				// 绑定直接提供目标
				binding = new ObjectBinding (this.key, this.scope, this.targetObj);
			} else if (this.targetType.IsNotNull ()) {
				// 绑定提供类型
				if (!this.keyType.IsAssignableFrom (this.targetType)) {
					// The target type must be assignable to the key type. A key of IFoo with
					// target Foo : IFoo passes, but a key of Foo with target IFoo throws.
					throw new Exception ("绑定类型错误!!");
				}

				// Only type targets use the singleton flag, which is handed to the
				// ReflectionProvider.
				ReflectionProvider provider = new ReflectionProvider (this.targetType, this.singleton);
				binding = new ProviderBinding (this.key, this.scope, provider);
			} else {
				// 绑定提供者
				binding = new ProviderBinding (this.key, this.scope, this.targetProvider);
			}

			return binding;
		}

		public NamedBindingBuilder BindType (Type type)
		{
			this.keyType = type;
			return this;
		}

		public NamedBindingBuilder BindType<T> ()
		{
			this.keyType = typeof(T);
			return this;
		}

		public void Dispose ()
		{
			this.key = null;
			this.keyType = null;
			this.namedName = null;
			this.targetProvider = null;
			this.targetType = null;
			this.targetObj = null;
		}

		private Key key = null;

		private Type keyType = null;
		private string namedName = null;

		private Type targetType = null;
		private Provider targetProvider = null;
		private object targetObj = null;
		/// <summary>
		/// When In is never called, the binding gets CONTEXT scope.
		/// </summary>
		private BindingScope scope = BindingScope.CONTEXT;
		private bool singleton = false;

		private bool infoOK = false;
	}
}
