/*
 * Exercises the table helpers. Fixed-width fields are read out of a text line, and a small table
 * is exported as CSV, fixed-length text, HTML and plain text. Duplicate and longest-value reports
 * are checked, and nulls are cleaned, duplicates removed and rows copied into another table.
 * Columns are reordered and pruned, and lists are converted into tables. The steps run in order on
 * one shared table, so each assert depends on the changes made before it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using SolmeBex.Tools.Helper.DataTypes.DataTables;
using SolmeBex.Tools.Helper.Extensions;
using Xunit;

namespace SolmeBex.Tests.Tools
{
    public class ToolsTableTests
    {
        /// <summary>
        /// The nullable Alter lets the list conversion be checked for an int column type and for
        /// DBNull where no value was set.
        /// </summary>
        public class Person
        {
            public string Name { get; set; }
            public int? Alter { get; set; }
        }

        [Fact]
        public void Tables_FixedWidthRead_CsvExport_CleanUp_ListToDataTable()
        {
            // Positions appear 1-based. Start 1 with length 6 covers the two spaces, ABC and one
            // space, and the expected "ABC" shows the padding is trimmed. Start 7 with length 4 is
            // 0042, and start 11 with length 5 is 12.50. The date field asks for 20 characters
            // from position 16 although only 8 remain, and 20241231 is still expected.
            const string line = "  ABC 004212.5020241231";
            Assert.Equal(("ABC", 42, 12.5m), (CsvHelper.ReadAsString(line, 1, 6), CsvHelper.ReadAsInt32(line, 7, 4), CsvHelper.ReadAsDecimal(line, 11, 5, CultureInfo.InvariantCulture)));
            Assert.Equal(new DateTime(2024, 12, 31), CsvHelper.ReadAsDate(line, 16, 20, "yyyyMMdd"));

            var dt = new DataTable("Kunden");
            dt.Columns.Add("Name");
            dt.Columns.Add("a;b");
            // The Ignore flag keeps Intern out of both file exports below, while
            // OutputDataTableString still prints it.
            dt.Columns.Add("Intern").ExtendedProperties.Add("Ignore", true);
            // The quote in x"y and the semicolon in the header a;b test escaping; the two Meier
            // spellings differ only in case.
            dt.Rows.Add("x\"y", "1", "geheim");
            dt.Rows.Add("Meier", null, "z");
            dt.Rows.Add("MEIER", null, "q");
            string nl = Environment.NewLine, csv = Path.GetTempFileName();
            try
            {
                dt.SaveAsCSV(csv, false, true);
                // The expected CSV uses semicolons and quotes a field only when it holds a
                // semicolon or a quote. Inner quotes are doubled and nulls are written as empty
                // fields.
                Assert.Equal("Name;\"a;b\"" + nl + "\"x\"\"y\";1" + nl + "Meier;" + nl + "MEIER;" + nl, File.ReadAllText(csv));
                dt.SaveAsFixedLength(csv);
                // The values are joined with no separator or visible padding, and the null column
                // adds nothing.
                Assert.Equal("x\"y1" + nl + "Meier" + nl + "MEIER" + nl, File.ReadAllText(csv));
            }
            finally
            {
                File.Delete(csv);
            }
            Assert.Contains("<tr><th colspan=\"3\">Kunden</th></tr><tr><th>Name</th>", dt.OutputDataTableString(true));
            Assert.Contains("Name\ta;b\tIntern\t" + nl + "--------------" + nl + "x\"y\t1\tgeheim\t", dt.OutputDataTableString(false));
            // Meier and MEIER both count as duplicates, so the comparison on Name ignores case.
            Assert.Equal(2, dt.ShowDoppelteZeilen("Name").Rows.Count);
            // The format is rank, length in parentheses, then value; Meier is 5 characters long.
            Assert.Equal("1. (5) Meier", dt.ShowMaxLengthZeilen().Rows[0]["Name"]);

            dt.ReplaceNullWerte("a;b");
            Assert.Equal("", dt.Rows[1]["a;b"]);
            dt.RemoveDoppelteZeilen("Name");
            Assert.Equal(2, dt.Rows.Count);
            var paare = new DataTable();
            paare.Columns.Add("A");
            paare.Columns.Add("B");
            paare.Rows.Add("a_b", "c");
            paare.Rows.Add("a", "b_c");
            // Joining A and B with an underscore would make both keys "a_b_c". Both rows survive,
            // so the two-column key keeps column boundaries apart.
            paare.RemoveDoppelteZeilen("A", "B");
            Assert.Equal(2, paare.Rows.Count);
            var target = new DataTable();
            target.Columns.Add("Name");
            target.Columns.Add("Neu");
            dt.CopyToDataTable(target);
            // Columns are matched by name, so Neu, which the source lacks, stays DBNull; row 1 is
            // Meier because duplicate removal left x"y and Meier.
            Assert.Equal(("Meier", DBNull.Value), (target.Rows[1]["Name"], target.Rows[1]["Neu"]));

            // Naming another column places the moved column right after it, and null moves it to
            // the front.
            dt.Columns["Name"].MoveColumn("a;b");
            Assert.Equal(new[] { "a;b", "Name", "Intern" }, dt.GetColumnNames());
            dt.Columns["Intern"].MoveColumn(null);
            Assert.Equal(new[] { "Intern", "a;b", "Name" }, dt.GetColumnNames());
            dt.RemoveColumnsExcept("Name");
            Assert.Equal(new[] { "Name" }, dt.GetColumnNames());

            var lt = new List<Person> { new Person { Name = "A", Alter = 3 }, new Person { Name = "B" } }.ToDataTable();
            Assert.Equal(typeof(int), lt.Columns["Alter"].DataType);
            Assert.Equal(("A", 3, DBNull.Value), (lt.Rows[0]["Name"], lt.Rows[0]["Alter"], lt.Rows[1]["Alter"]));
            Assert.Equal("b", new List<string> { "a", "b" }.ToDataTable("Wert").Rows[1]["Wert"]);
        }
    }
}
