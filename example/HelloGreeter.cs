/*
 * Greets by wrapping the user name. For example, "Ada" gives "Hello, Ada!".
 */
namespace CALTAVIA.Example
{
    public class HelloGreeter : Greeter
    {
        public string Greet(string user)
        {
            return "Hello, " + user + "!";
        }
    }
}
