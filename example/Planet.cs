/*
 * Declares three planet values of an enumeration type that can be looked up by name or id.
 */
using CALTAVIA.Common.Enum;

namespace CALTAVIA.Example
{
    public class Planet : FFEnum<Planet>
    {
        public static readonly Planet MERCURY = E(1);
        public static readonly Planet VENUS = E(2);
        public static readonly Planet MARS = E(4);
    }
}
