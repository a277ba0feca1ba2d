/*
 * Checks that a two-value enumeration looks values up by id and by static field name, and that an
 * unknown id or name throws ArgumentException.
 */
using System;
using CALTAVIA.Common.Enum;
using Xunit;

namespace CALTAVIA.Tests
{
    public class EnumTests
    {
        public class Fruit : FFEnum<Fruit>
        {
            public static readonly Fruit APPLE = E(1);
            public static readonly Fruit PEAR = E(2);
        }

        [Fact]
        public void LooksUpValuesByIdAndFieldName()
        {
            Assert.Same(Fruit.PEAR, Fruit.ForID(2));
            Assert.Same(Fruit.APPLE, Fruit.ForName("APPLE"));
            // Name and ToString both give the name of the static field that holds the value.
            Assert.Equal("PEAR", Fruit.PEAR.Name);
            Assert.Equal("APPLE", Fruit.APPLE.ToString());
            Assert.True(Fruit.ForID(1).Equals(Fruit.APPLE));
            Assert.False(Fruit.APPLE.Equals(Fruit.PEAR));
            // GetValues holds exactly the two declared values, so the set from ToSet has two
            // members.
            Assert.Equal(new[] { Fruit.APPLE, Fruit.PEAR }, Fruit.GetValues().ToSet());
        }

        [Fact]
        public void UnknownIdOrNameThrows()
        {
            Assert.Throws<ArgumentException>(() => Fruit.ForID(3));
            Assert.Throws<ArgumentException>(() => Fruit.ForName("PLUM"));
        }
    }
}
