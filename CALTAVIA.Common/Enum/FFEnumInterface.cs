/*
 * Non-generic view of an enumeration value: its integer ID and name.
 */
using System;

namespace CALTAVIA.Common.Enum
{
    public interface FFEnum
    {
        int ID { get; }
        string Name { get; }
    }
}
