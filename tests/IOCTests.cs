/*
 * Checks the injector. It covers lookups by type, name and key, refused bindings, construction
 * with constructor, member and init-method injection, injection into an existing object,
 * singletons, scope visibility, disposal of the root and the destroy method. Every test builds its
 * injectors through FFIOC, whose root is shared across tests; Dispose clears that root after each
 * test so bindings from one test do not leak into the next.
 */
using System;

using CALTAVIA.IOC;
using CALTAVIA.IOC.Binding;
using CALTAVIA.IOC.Injection;
using Xunit;

namespace CALTAVIA.Tests
{
	/// <summary>
	/// FFIOC's root is process-wide, so each test leaves it disposed.
	/// </summary>
	public class IOCTests : IDisposable
	{
		public interface Greeter
		{
		}

		public class HelloGreeter : Greeter
		{
		}

		/// <summary>
		/// Returns 1, then 2, and so on, one more on each call, and records the injector it was
		/// called with. This lets a test see that a provider binding asks its provider again on
		/// every lookup.
		/// </summary>
		public class CountingProvider : Provider
		{
			public object Provide (Injector injector)
			{
				this.Last = injector;
				return ++this.count;
			}

			public Injector Last;
			private int count = 0;
		}

		/// <summary>
		/// Has two constructors; the injector must pick the one marked InjectConstructor.
		/// ClientInjector binds no int, so the test expects count to keep its default of 3.
		/// </summary>
		public class Client
		{
			[InjectConstructor]
			public Client (Greeter greeter, [Named ("title")] string title, int count = 3)
			{
				this.CtorGreeter = greeter;
				this.Title = title;
				this.Count = count;
			}

			public Client ()
			{
			}

			[InitMethod]
			private void Setup ([Named ("title")] string title)
			{
				this.InitTitle = title;
			}

			[DestroyMethod]
			private void TearDown ()
			{
				this.Destroyed = true;
			}

			public Greeter CtorGreeter;
			public string Title;
			public int Count;
			public string InitTitle;
			public bool Destroyed;

			[Inject]
			public Greeter Field;

			/// <summary>
			/// This is an optional injection. ClientInjector binds only the named string "title",
			/// so no unnamed string exists and the field keeps "kept".
			/// </summary>
			[Inject (true)]
			public string Optional = "kept";

			/// <summary>
			/// The setter is private, yet the test expects the injector to fill the property with
			/// the "title" binding.
			/// </summary>
			[Inject, Named ("title")]
			public string Property { get; private set; }
		}

		/// <summary>
		/// xUnit calls this after each test, so the shared root is disposed even when an assertion
		/// fails.
		/// </summary>
		public void Dispose ()
		{
			FFIOC.DisposeRoot ();
		}

		private static Injector ClientInjector ()
		{
			IOCModule module = IOCModule.Create ();
			module.Bind<Greeter> ().To<HelloGreeter> ();
			module.Bind<string> ().NameTo ("title").ToObject ("boss");
			return FFIOC.CreateInjector (null, module);
		}

		/// <summary>
		/// Builds the given bindings into an injector so a test can assert that creating it throws.
		/// </summary>
		private static Injector Refused (Action<IOCModule> bind)
		{
			IOCModule module = IOCModule.Create ();
			bind (module);
			return FFIOC.CreateInjector (null, module);
		}

		[Fact]
		public void BindsAndLooksUp ()
		{
			CountingProvider provider = new CountingProvider ();
			IOCModule module = IOCModule.Create ();
			module.Bind<Greeter> ().To<HelloGreeter> ();
			module.Bind<string> ().ToObject ("plain");
			module.Bind<string> ().NameTo ("title").ToObject ("boss");
			// Binding to a provider gives 1 on the first lookup and 2 on the second. The
			// assertions below must therefore keep this order.
			module.Bind<int> ().To (provider);
			// Binding by an explicit Key with a name is the same as Bind<int>().NameTo("answer").
			module.Bind (Key.ForType<int> ("answer")).ToObject (42);
			Injector injector = FFIOC.CreateInjector (null, module);

			Assert.IsType<HelloGreeter> (injector.GetObject<Greeter> ());
			Assert.Equal ("plain", injector.GetObject (typeof(string)));
			Assert.Equal ("boss", injector.GetObject<string> ("title"));
			Assert.Equal (1, injector.GetObject<int> ());
			Assert.Equal (2, injector.GetObject (Key.ForType<int> ()));
			Assert.Same (injector, provider.Last);
			int answer;
			Assert.True (injector.TryGetObject<int> ("answer", out answer));
			Assert.Equal (42, answer);
			Assert.True (injector.HasBinding (Key.ForType<string> ("title")));
			Assert.False (injector.HasBinding (Key.ForType<string> ("other")));
			Assert.False (injector.TryGetObject<string> ("other", out _));
			// The exception carries the key that was not found, here the string key named "other".
			BindingNotFoundException e = Assert.Throws<BindingNotFoundException> (() => injector.GetObject<string> ("other"));
			Assert.Equal (Key.ForType<string> ("other"), e.Key);
		}

		[Fact]
		public void RefusesBadBindings ()
		{
			// Two unnamed bindings for the same type clash, and the injector is refused with
			// ArgumentException.
			Assert.Throws<ArgumentException> (() => Refused (m => {
				m.Bind<string> ().ToObject ("a");
				m.Bind<string> ().ToObject ("b");
			}));
			// xUnit's Throws matches the exact type. These two cases, a target type that does not
			// fit and a bind left without a target, must throw a plain Exception.
			Assert.Throws<Exception> (() => Refused (m => m.Bind<Greeter> ().To<string> ()));
			Assert.Throws<Exception> (() => Refused (m => m.Bind<Greeter> ()));
		}

		[Fact]
		public void NewObjectInjectsConstructorMembersAndInitMethod ()
		{
			Client client = ClientInjector ().NewObject<Client> ();
			Assert.IsType<HelloGreeter> (client.CtorGreeter);
			Assert.Equal ("boss", client.Title);
			Assert.Equal (3, client.Count);
			Assert.IsType<HelloGreeter> (client.Field);
			Assert.Equal ("boss", client.Property);
			Assert.Equal ("kept", client.Optional);
			Assert.Equal ("boss", client.InitTitle);
		}

		[Fact]
		public void InjectMemberFillsACallersObject ()
		{
			// InjectMember does not run a constructor. Title keeps "mine", while the field and the
			// init method are still injected and the same object is returned.
			Client client = new Client (null, "mine");
			Assert.Same (client, ClientInjector ().InjectMember (client));
			Assert.Equal ("mine", client.Title);
			Assert.IsType<HelloGreeter> (client.Field);
			Assert.Equal ("boss", client.InitTitle);
		}

		[Fact]
		public void AsSingletonGivesOneObject ()
		{
			IOCModule module = IOCModule.Create ();
			module.Bind<Greeter> ().To<HelloGreeter> ().AsSingleton ();
			// To(typeof(...)) without AsSingleton builds a new object on each lookup. That is why
			// the "fresh" lookups give different objects.
			module.Bind<Greeter> ().NameTo ("fresh").To (typeof(HelloGreeter));
			Injector injector = FFIOC.CreateInjector (null, module);
			Assert.Same (injector.GetObject<Greeter> (), injector.GetObject<Greeter> ());
			Assert.NotSame (injector.GetObject<Greeter> ("fresh"), injector.GetObject<Greeter> ("fresh"));
		}

		[Fact]
		public void ScopesDecideWhoSeesABinding ()
		{
			IOCModule module = IOCModule.Create ();
			// A binding with no In call behaves as context scope. The "context" binding is seen by
			// the sibling that shares the context, but not by the injector made with a null
			// context.
			module.Bind<string> ().NameTo ("injector").ToObject ("i").In (BindingScope.INJECTOR);
			module.Bind<string> ().NameTo ("context").ToObject ("c");
			module.Bind<string> ().NameTo ("global").ToObject ("g").In (BindingScope.GLOBAL);
			// The injector-level "near" binding in the other injector wins over the global "wide"
			// one, as its own level is searched first.
			module.Bind<string> ().NameTo ("wide").ToObject ("far").In (BindingScope.GLOBAL);
			InjectorContext context = FFIOC.CreateContext ();
			Injector own = FFIOC.CreateInjector (context, module);
			Injector sibling = FFIOC.CreateInjector (context);
			IOCModule near = IOCModule.Create ();
			near.Bind<string> ().NameTo ("wide").ToObject ("near").In (BindingScope.INJECTOR);
			Injector other = FFIOC.CreateInjector (null, near);

			Assert.Equal ("i", own.GetObject<string> ("injector"));
			Assert.False (sibling.HasBinding (Key.ForType<string> ("injector")));
			Assert.Equal ("c", sibling.GetObject<string> ("context"));
			Assert.False (other.HasBinding (Key.ForType<string> ("context")));
			Assert.Equal ("g", other.GetObject<string> ("global"));
			Assert.Equal ("far", sibling.GetObject<string> ("wide"));
			Assert.Equal ("near", other.GetObject<string> ("wide"));
			// The binding lives in the context, not the sibling. RemoveBinding on the sibling
			// therefore returns null, and the lookup still finds "c".
			Assert.Null (sibling.RemoveBinding (Key.ForType<string> ("context")));
			Assert.Equal ("c", sibling.GetObject<string> ("context"));
		}

		[Fact]
		public void DisposeRootDisposesBindingsContextsAndInjectors ()
		{
			IOCModule module = IOCModule.Create ();
			module.Bind<string> ().ToObject ("g").In (BindingScope.GLOBAL);
			Injector injector = FFIOC.CreateInjector (null, module);
			InjectorContext context = injector.Context;
			CALTAVIA.IOC.Binding.Binding global = injector.GetBinding (Key.ForType<string> ());

			// After disposal, the global binding provides null, the context has lost its root, and
			// the injector has lost its context. A fresh injector no longer sees the old global
			// binding.
			FFIOC.DisposeRoot ();
			Assert.Null (global.Provide (null));
			Assert.Null (context.Root);
			Assert.Null (injector.Context);
			Assert.False (FFIOC.CreateInjector ().HasBinding (Key.ForType<string> ()));
		}

		[Fact]
		public void DestroyRunsTheDestroyMethod ()
		{
			// The test expects NewObject to have stored Client's injection in InjectionWarehouse.
			// Destroy takes a ref object, so client is declared as object.
			object client = ClientInjector ().NewObject<Client> ();
			Injection injection;
			Assert.True (InjectionWarehouse.Ins.TryGetInjection (typeof(Client), out injection));
			injection.Destroy (ref client);
			Assert.True (((Client)client).Destroyed);
		}
	}
}
