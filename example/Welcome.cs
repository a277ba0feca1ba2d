using System;
using CALTAVIA.IOC.Injection;

namespace CALTAVIA.Example
{
    /// <summary>
    /// Made by the injector: the constructor, the field and the init method each take bindings.
    /// </summary>
    public class Welcome
    {
        [InjectConstructor]
        public Welcome(Greeter greeter, [Named("user")] string user)
        {
            Console.WriteLine("constructor received a {0} and user {1}", greeter.GetType().Name, user);
            this.greeter = greeter;
        }

        [Inject]
        public Greeter Greeter;

        [InitMethod]
        public void Init([Named("user")] string user)
        {
            Console.WriteLine("[Inject] field received the same singleton greeter: {0}", ReferenceEquals(Greeter, greeter));
            Console.WriteLine("init method received user {0}: {1}", user, Greeter.Greet(user));
        }

        private Greeter greeter;
    }
}
