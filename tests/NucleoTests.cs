/*
 * Tests Nucleo extension methods on dictionaries, data rows, strings and types. Person supplies a
 * mix of public, private, read-only, attributed and computed properties. Each test builds its own
 * inputs and asserts both the normal results and the exception each bad input is expected to
 * raise, so together the tests record the contracts of DataRowUtility and the name-based
 * reflection helpers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using Nucleo.Collections;
using Nucleo.Data;
using Nucleo.Primitives;
using Nucleo.Reflection;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Each property covers one reflection case: writable Name, nullable Age that can take null
    /// from DBNull, Nick with a Description attribute and a private setter, private Secret, and
    /// read-only Computed.
    /// </summary>
    public class Person
    {
        public string Name { get; set; }
        public int? Age { get; set; }
        [Description("marker")]
        public string Nick { get; private set; }
        private int Secret { get; set; }
        public string Computed { get { return Name + "!"; } }
    }

    public class NucleoTests
    {
        [Fact]
        public void DictionaryValuesBecomeCollectionAndList()
        {
            // Values 1, 2, 1 show that duplicates are kept; the test expects them in insertion
            // order.
            var dictionary = new Dictionary<string, int> { { "a", 1 }, { "b", 2 }, { "c", 1 } };

            Assert.Equal(new[] { 1, 2, 1 }, dictionary.ToCollectionBase());
            Assert.Equal(new List<int> { 1, 2, 1 }, dictionary.ToList());
        }

        [Fact]
        public void RowFieldsGoOntoObjectAndCellsAreRead()
        {
            var table = new DataTable();
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Age", typeof(int));
            // Computed has no setter and Unknown has no property, so AssignFieldsToObject skips
            // both, while DBNull for Age becomes null and overwrites the 5 set below.
            table.Columns.Add("Computed", typeof(string));
            table.Columns.Add("Unknown", typeof(string));
            DataRow row = table.Rows.Add("Ann", DBNull.Value, "ignored", "x");
            var person = new Person { Age = 5 };

            row.AssignFieldsToObject(person);

            Assert.Equal("Ann", person.Name);
            Assert.Null(person.Age);
            Assert.Equal("Ann", row.GetValue("Name"));
            Assert.Null(row.GetValue(1));
            // A missing column name and an index past the four columns give the DataRow indexer's
            // own exceptions.
            Assert.Throws<ArgumentException>(() => row.GetValue("Missing"));
            Assert.Throws<IndexOutOfRangeException>(() => row.GetValue(9));
        }

        [Fact]
        public void ChangeValueMapsKnownValuesOnly()
        {
            // Values found in the map are replaced and others pass through; an empty string or a
            // null map is expected to throw ArgumentNullException.
            var map = new Dictionary<string, string> { { "yes", "1" } };

            Assert.Equal("1", "yes".ChangeValue(map));
            Assert.Equal("no", "no".ChangeValue(map));
            Assert.Throws<ArgumentNullException>(() => "".ChangeValue(map));
            Assert.Throws<ArgumentNullException>(() => "yes".ChangeValue(null));
        }

        [Fact]
        public void IsMatchIgnoresCaseUnlessTold()
        {
            // Case is ignored by default; false makes the match case-sensitive, and an invalid
            // pattern such as "(" throws ArgumentException.
            Assert.True("Hello World".IsMatch("^hello"));
            Assert.False("Hello World".IsMatch("^hello", false));
            Assert.True("Hello World".IsMatch("^Hello", false));
            Assert.Throws<ArgumentException>(() => "a".IsMatch("("));
        }

        [Fact]
        public void ToArrayWrapsTheValue()
        {
            Assert.Equal(new[] { "a" }, "a".ToArray());
            // A null value still gives a one-element array holding null.
            Assert.Equal(new string[] { null }, ((string)null).ToArray());
        }

        [Fact]
        public void TypeIsInstantiated()
        {
            // Asking for string as the result type throws InvalidCastException, and instantiating
            // string, which has no parameterless constructor, throws MissingMethodException.
            Assert.IsType<Person>(typeof(Person).InstantiateType());
            Assert.IsType<Person>(typeof(Person).InstantiateType<object>());
            Assert.IsType<Person>(TypeExtensions.InstantiateType<Person>());
            Assert.Throws<InvalidCastException>(() => typeof(Person).InstantiateType<string>());
            Assert.Throws<MissingMethodException>(() => typeof(string).InstantiateType());
        }

        [Fact]
        public void PropertyAttributeIsFound()
        {
            var person = new Person();

            // Nick carries the attribute and Name yields null; the private Secret is expected to
            // throw exactly Exception, since Assert.Throws checks the exact type.
            Assert.Equal("marker", person.GetAttribute<DescriptionAttribute>("Nick").Description);
            Assert.Null(person.GetAttribute<DescriptionAttribute>("Name"));
            Assert.Throws<ArgumentNullException>(() => ((object)null).GetAttribute<DescriptionAttribute>("Nick"));
            Assert.Throws<Exception>(() => person.GetAttribute<DescriptionAttribute>("Secret"));
        }

        [Fact]
        public void PropertyValuesAreReadAndWrittenByName()
        {
            var person = new Person();

            // Secret and Nick's private setter are written too, so SetPropertyValue reaches
            // non-public members.
            person.SetPropertyValue("Name", "Bob");
            person.SetPropertyValue("Secret", 7);
            person.SetPropertyValue("Nick", "B");

            Assert.Equal("Bob", person.Name);
            Assert.Equal("B", person.Nick);
            Assert.Equal(7, person.GetPropertyValue<int>("Secret"));
            // Computed reads Name when called, giving "Bob!".
            Assert.Equal("Bob!", person.GetPropertyValue("Computed"));
        }

        [Fact]
        public void PropertyAccessByNameRejectsBadNames()
        {
            var person = new Person();

            Assert.Throws<ArgumentNullException>(() => ((object)null).GetPropertyValue("Name"));
            Assert.Throws<ArgumentNullException>(() => person.GetPropertyValue(""));
            Assert.Throws<Exception>(() => person.GetPropertyValue("Missing"));
            // A missing property gives ArgumentNullException on set but exactly Exception on get;
            // a read-only property or a value of the wrong type gives ArgumentException.
            Assert.Throws<ArgumentNullException>(() => person.SetPropertyValue("Missing", 1));
            Assert.Throws<ArgumentException>(() => person.SetPropertyValue("Computed", "x"));
            Assert.Throws<ArgumentException>(() => person.SetPropertyValue("Secret", "not an int"));
        }
    }
}
