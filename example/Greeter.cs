/*
 * Contract for an object that makes a greeting for a user name.
 */
namespace CALTAVIA.Example
{
    public interface Greeter
    {
        string Greet(string user);
    }
}
