/*
 * Tests assorted helpers: a reflection-based object comparer, holiday and date functions, string
 * utilities, enum flag extensions, small extensions on Guid, exceptions, lists and query strings,
 * a process runner and a type binder. The comparer takes a maximum depth and reports the first
 * difference as a path from "this", with both values and a compare sign.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using SolmeBex.Tools.Helper.Attributes;
using SolmeBex.Tools.Helper.DataTypes.DateTimes;
using SolmeBex.Tools.Helper.DataTypes.Enums;
using SolmeBex.Tools.Helper.DataTypes.Objects;
using SolmeBex.Tools.Helper.DataTypes.Processes;
using SolmeBex.Tools.Helper.DataTypes.Strings;
using SolmeBex.Tools.Helper.Extensions;
using SolmeBex.Tools.Helper.Tools;
using SolmeBex.Tools.Helper.Tools.FileSystemHelperClasses;
using Xunit;

namespace SolmeBex.Tests.Tools
{
    public class ToolsHelperTests
    {
        public class Kind
        {
            public string Name;
            public int Alter { get; set; }
        }

        public class Familie
        {
            public Kind Erstes { get; set; }
            public List<Kind> Kinder { get; set; }
            /// <summary>
            /// NoTest excludes this property from comparison, so families that differ only here
            /// compare equal.
            /// </summary>
            [NoTest]
            public int Ignoriert { get; set; }
        }

        private static Familie Neu(string name, int alter) => new Familie
        {
            Erstes = new Kind { Name = name, Alter = 1 },
            Kinder = new List<Kind> { new Kind { Name = "a" }, new Kind { Name = "b", Alter = alter } },
            Ignoriert = alter
        };

        [Fact]
        public void CompareObject_ReportsFirstDifferenceWithPath_EqualAsEqual()
        {
            var cmp = new CompareObject<Familie>();
            var r = cmp.Compare(Neu("x", 5), Neu("y", 5), null, null, 10, 0);
            // Name is a field, so the difference is reported in Field; "x" against "y" gives -1.
            Assert.Equal(("this.Erstes.Name", -1), (r.Field, r.Compare));
            r = cmp.Compare(Neu("x", 5), Neu("x", 7), null, null, 10, 0);
            // List elements appear in the path by index, so the second child's age shows as
            // Kinder.1.Alter with both values.
            Assert.Equal(("this.Kinder.1.Alter", 5, 7), (r.Property, r.X, r.Y));
            var gleich = Neu("x", 5);
            gleich.Ignoriert = 99;
            Assert.True(cmp.Compare(Neu("x", 5), gleich, null, null, 10, 0).IsEqual);
        }

        [Fact]
        public void CompareObject_DepthLimitCountsEqual_ListCountDiffers()
        {
            var cmp = new CompareObject<Familie>();
            // The differing age lies below a depth of 1, so that limit reports equal; with 0 the
            // difference is found.
            Assert.True(cmp.Compare(Neu("x", 5), Neu("x", 7), null, null, 1, 0).IsEqual);
            Assert.False(cmp.Compare(Neu("x", 5), Neu("x", 7), null, null, 0, 0).IsEqual);
            var b = Neu("x", 5);
            b.Kinder.RemoveAt(1);
            var r = cmp.Compare(Neu("x", 5), b, null, null, 10, 0);
            // A shorter second list is reported on Count, where 1 means the first object has more.
            Assert.Equal(("this.Kinder.Count", 1), (r.Property, r.Compare));
        }

        public class Gemischt
        {
            public string Wert { get; set; }
            public string NurSchreiben { set { } }
            public string PrivatLesen { private get; set; }
            public string this[int i] => Wert;
        }

        [Fact]
        public void CompareObject_SkipsUnreadableAndIndexedProperties_TablesDifferInRowsAndColumns()
        {
            // Of Gemischt only Wert is compared; the write-only, privately readable and indexed
            // properties are skipped without error.
            Assert.Equal("this.Wert", new CompareObject<Gemischt>().Compare(new Gemischt { Wert = "a" }, new Gemischt { Wert = "b" }, null, null, 10, 0).Property);

            var a = new System.Data.DataTable();
            a.Columns.Add("Name");
            a.Rows.Add("x");
            // Clone copies the columns but no rows, so the compare differs on the row count, and
            // the sign flips when the arguments are swapped.
            var b = a.Clone();
            var cmp = new CompareObject<System.Data.DataTable>();
            var r = cmp.Compare(a, b, null, null, 10, 0);
            Assert.Equal(("this.DataTable.Count", 1), (r.Property, r.Compare));
            Assert.Equal(-1, cmp.Compare(b, a, null, null, 10, 0).Compare);
            b.Columns.Add("Anderer");
            b.Rows.Add(null, "x");
            Assert.Equal("this.DataTableRow 0 / Col Name", cmp.Compare(a, b, null, null, 10, 0).Property);
        }

        [Fact]
        public void Feiertage_YearAndState_Easter_DateHelpers()
        {
            Assert.Equal(new DateTime(2024, 3, 31), FeiertagHelper.GetOsterSonntag(2024));
            // Without a state the year has 15 holidays; Sachsen's list has 11, including Buß- und
            // Bettag but not Fronleichnam.
            Assert.Equal(15, FeiertagHelper.GetFeiertage(2024).Count);
            var sachsen = FeiertagHelper.GetFeiertage(new DateTime(2024, 1, 1), new DateTime(2024, 12, 31), Bundeslaender.Sachsen);
            Assert.Equal(11, sachsen.Count);
            Assert.Contains(sachsen, f => f.Name == "Buß- und Bettag" && f.Datum == new DateTime(2024, 11, 20));
            Assert.Contains(sachsen, f => f.Name == "Neujahr");
            Assert.DoesNotContain(sachsen, f => f.Name == "Fronleichnam");

            // DaysToAdd counts forward to the target weekday, giving a full week rather than 0
            // when both days match.
            Assert.Equal((2, 7), (DateTimeHelper.DaysToAdd(DayOfWeek.Monday, DayOfWeek.Wednesday), DateTimeHelper.DaysToAdd(DayOfWeek.Friday, DayOfWeek.Friday)));
            Assert.Equal(new DateTime(2021, 1, 4), DateTimeHelper.WeekToDateTime(1, 2021));
            // From a Friday the next Wednesday lies five days later; GetLastDayOfMonth keeps the
            // time of day and handles a leap-year February.
            Assert.Equal(new DateTime(2024, 3, 6), new DateTime(2024, 3, 1).GetNextDateForDay(DayOfWeek.Wednesday));
            Assert.Equal(new DateTime(2024, 2, 29, 12, 30, 0), new DateTime(2024, 2, 10, 12, 30, 0).GetLastDayOfMonth());
            Assert.Equal(1, new DateTime(2024, 12, 30).GetIso8601WeekOfYear());
        }

#pragma warning disable CS0618
        [Fact]
        public void StringHelper_Country_Barcode_Split_Url_Password()
        {
            // The vehicle-code lookup is case-sensitive: the lower-case input finds nothing.
            Assert.Equal(("DE", null), (StringHelper.GetISOCountryCodeFromKfzCode("D"), StringHelper.GetISOCountryCodeFromKfzCode("d")));
            Assert.Equal("ÑABÓ", StringHelper.ToBarcode_Code128("A"));
            Assert.Equal("Ò,BrÓ", StringHelper.ToBarcode_Code128("1234"));
            Assert.Null(StringHelper.ToBarcode_Code128("a\u0001"));
            // With whole words the break falls after the space; without them, existing line breaks
            // split first and the rest is cut every three characters.
            Assert.Equal(new[] { "abc ", "def" }, StringHelper.SplitNachZeilenlaenge("abc def", 5, ganzeWoerter: true));
            Assert.Equal(new[] { "ab", "cde", "f" }, StringHelper.SplitNachZeilenlaenge("ab\r\ncdef", 3));
            // ParseUrl trims spaces, drops a trailing slash and adds an http scheme when none is
            // given.
            Assert.Equal("https://example.org/a", StringHelper.ParseUrl(" https://example.org/a/ "));
            Assert.Equal("http://example.org", StringHelper.ParseUrl("example.org"));
            string pw = StringHelper.GenerierePasswort(40, "!", "0O");
            Assert.Equal(40, pw.Length);
            Assert.All(pw, c => Assert.True(char.IsAsciiLetterOrDigit(c) && c != '0' && c != 'O' || c == '!'));
        }
#pragma warning restore CS0618

        [Fact]
        public void SmallHelpers_Enums_Guids_Exceptions_Lists_Query_Process_Binder()
        {
            Assert.Equal(17, EnumHelper.ToList<Bundeslaender>().Count);
            Assert.Equal("Hessen", EnumHelper.ToDictionary<Bundeslaender>()[16]);
            Assert.Throws<ArgumentException>(() => EnumHelper.ToList<int>());
            var flags = DifferenzChecks.MD5.Add(DifferenzChecks.Dateigroesse);
            // Add combines flags bitwise into the value 9; Has and Remove test and clear single
            // flags.
            Assert.Equal((DifferenzChecks)9, flags);
            Assert.True(flags.Has(DifferenzChecks.Dateigroesse) && !flags.Has(DifferenzChecks.LetzteAenderung));
            Assert.Equal(DifferenzChecks.MD5, flags.Remove(DifferenzChecks.Dateigroesse));
            Assert.Equal("Bayern", Bundeslaender.Bayern.ToDictionary()[2]);
            Assert.True(DifferenzChecks.Keine.IsDefined() && flags.IsDefined());
            // IsDefined accepts combinations of defined flags but rejects 16.
            Assert.False(((DifferenzChecks)16).IsDefined());

            Assert.Equal(5, Guid.Empty.Add(5).ToInt32());
            var inner = new InvalidOperationException("innen");
            Assert.True(new Exception("a", new Exception("b", inner)).ContainsException<InvalidOperationException>(out Exception gefunden));
            Assert.Same(inner, gefunden);
            Assert.False(new Exception("a").ContainsException<InvalidOperationException>());

            var liste = new List<int> { 1, 2, 3 };
            // Pop removes and returns the last element; on an empty list it throws
            // IndexOutOfRangeException.
            Assert.Equal((3, 2), (liste.Pop(), liste.Count));
            Assert.Throws<IndexOutOfRangeException>(() => new List<int>().Pop());
            // Values are form-encoded: spaces become + and the ampersand becomes %26.
            Assert.Equal("a=1&b=x+%26+y", new NameValueCollection { { "a", "1" }, { "b", "x & y" } }.ToQueryString());

            Assert.Equal("hallo\n", ProcessHelper.StartProcess("/bin/sh", "-c \"echo hallo\""));
            // Both pipes receive 200000 bytes, so the runner has to drain standard error while
            // reading standard output, or the child would block on a full pipe; only standard
            // output is returned.
            Assert.Equal(200000, ProcessHelper.StartProcess("/bin/sh", "-c \"head -c 200000 /dev/zero >&2; head -c 200000 /dev/zero\"").Length);
            // A non-zero exit raises Exception with the error text in Data["Error"], starting with
            // standard error output and ending with the exit code.
            var ex = Assert.Throws<Exception>(() => ProcessHelper.StartProcess("/bin/sh", "-c \"echo kaputt >&2; exit 3\""));
            Assert.StartsWith("kaputt", (string)ex.Data["Error"]);
            Assert.EndsWith("Exit Code 3", (string)ex.Data["Error"]);
            string key = "tools-test-" + Guid.NewGuid();
            // The first holder of a key learns that no other instance runs; a second request with
            // the same key, while the first is still held, reports one.
            using (ProcessHelper.LaeuftProzessBereits(key, out bool erster))
            using (ProcessHelper.LaeuftProzessBereits(key, out bool zweiter))
                Assert.Equal((false, true), (erster, zweiter));

            // Unknown names fall back to the given default type, while "Alt.AlterName" resolves
            // through the ".AlterName" entry.
            var binder = new AssemblyBinder(typeof(Kind), new Dictionary<string, Type> { { ".AlterName", typeof(Familie) } });
            Assert.Equal(typeof(Kind), binder.BindToType("x", "y"));
            Assert.Equal(typeof(Familie), binder.BindToType("x", "Alt.AlterName"));
            Assert.Equal(typeof(Feiertag), new AssemblyBinder().BindToType(typeof(Feiertag).Assembly.FullName, typeof(Feiertag).FullName));
        }
    }
}
