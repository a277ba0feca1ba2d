/*
 * Demo entry point. It sends log entries at INFO and above to the console and prints each planet
 * value with its id. It then builds a Welcome through an injector whose module binds a singleton
 * greeter and a user name. Finally it disposes the injector root.
 */
using System;
using CALTAVIA.Common.Logging;
using CALTAVIA.IOC;
using CALTAVIA.IOC.Binding;

namespace CALTAVIA.Example
{
    public static class Program
    {
        public static void Main()
        {
            LogContext.Target = new ConsoleLogTarget();
            LogContext.Level = LogLevel.INFO;
            Logger logger = LogContext.GetLogger("example");
            logger.LogDebug("this {0} entry is under the level and is dropped", LogLevel.DEBUG);
            logger.LogInfo("logging at {0} and above; the DEBUG entry before this one was dropped", LogContext.Level);

            foreach (Planet planet in Planet.GetValues().ToSet())
            {
                Console.WriteLine("planet {0} has id {1}", planet, planet.ID);
            }
            Console.WriteLine("Planet.ForName(\"MARS\") has id {0}", Planet.ForName("MARS").ID);

            IOCModule module = IOCModule.Create();
            module.Bind<Greeter>().To<HelloGreeter>().AsSingleton();
            module.Bind<string>().NameTo("user").ToObject("Ada");
            Injector injector = FFIOC.CreateInjector(null, module);
            // This prints the constructor, field and init method lines, and the greeting reads
            // "Hello, Ada!".
            injector.NewObject<Welcome>();

            FFIOC.DisposeRoot();
            logger.LogInfo("root disposed");
        }
    }
}
