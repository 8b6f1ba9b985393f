/*
 * Deep-compares two values of the same type T by reflection and reports the first difference as a
 * CompareResult holding the sign, the path of the member and the two differing values. Compare
 * picks a branch by type: nulls, a few exact scalar types, DataTable, IList, IDictionary and
 * delegates are settled directly, and any other object is walked field by field and then property
 * by property. Nested values go back through the CompareObject extension with the same memory
 * list, maxLevel and curLevel, so one list of visited objects and one depth count are shared by
 * the whole walk.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using SolmeBex.Tools.Helper.Attributes;
using SolmeBex.Tools.Helper.Extensions;

namespace SolmeBex.Tools.Helper.DataTypes.Objects
{
    /// <summary>
    /// Non-generic base whose static MaxLevel is one value shared by every CompareObject&lt;T&gt;.
    /// </summary>
    public class CompareObject
    {
        /// <summary>
        /// This global default depth applies whenever a caller passes maxLevel 0.
        /// </summary>
        public static int MaxLevel = 10;

        public CompareObject()
        { }
    }

    /// <summary>
    /// Compare calls back into itself only through the CompareObject extension, passing memory and
    /// maxLevel on unchanged and curLevel as already raised by this call.
    /// </summary>
    public class CompareObject<T> : CompareObject
    {
        /// <summary>
        /// Vergleicht Eigenschaften und wert von Klassen.
        /// </summary>
        public CompareResult Compare
        (
              T x
            , T y
            , string classPath
            , List<object> memory
            , int maxLevel
            , int curLevel)
        {
            // A negative maxLevel is left as it is, so the depth check below returns at once.
            if (maxLevel == 0)
                maxLevel = CompareObject.MaxLevel;

            // Levels are counted before the check: with the default 10 and a top call at curLevel
            // 0, calls at levels 1 to 10 compare, and the call that reaches 11 returns an empty
            // CompareResult without looking at x or y.
            curLevel += 1;
            if (curLevel > maxLevel)
                return new CompareResult();

            // Only the top call gets a new list here, and its x is not recorded in it; nested
            // calls get the shared list from their caller.
            if (memory == null)
            {
                memory = new List<object>();
            }
            else
            {
                // x is looked up first by reference and then through Contains, which uses Equals;
                // a hit ends this call with an empty result, so an object already met on any path,
                // including a cycle back to an ancestor, is not compared again.
                if (memory.Any(d => d == (object)x))
                    return new CompareResult();
                else if (memory.Contains(x))
                    return new CompareResult();

                // Value types and strings stay out of the list, so equal numbers or texts met in
                // several places are still compared each time.
                if (!(x is ValueType) && !(x is string))
                    memory.Add(x);
            }

            // Paths grow from this root, for example this.Items.0.Name for the Name of the first
            // element of an Items field.
            if (classPath == null)
                classPath = "this";

            // Members come from the type argument T, not from x's runtime type, so an object seen
            // through a base type T is compared only by the base's members; the IList, IDictionary
            // and Delegate checks below test the runtime object instead.
            var type = typeof(T);
            // Only readable instance properties without index parameters can be read below.
            var properties = type.GetProperties().Where(p => p.GetGetMethod()?.IsStatic == false && p.GetIndexParameters().Length == 0).ToArray();
            // GetFields and GetProperties without binding flags return public members only, so
            // private fields and properties are not read by the member walk.
            var fields = type.GetFields().Where(d => !d.IsStatic).ToArray();

            int comp = 0;
            // X and Y start as the inputs so the null branches can return result as it stands.
            CompareResult result = new CompareResult();
            result.X = x;
            result.Y = y;

            // Two nulls are equal. One null gives 1 when x is the null and -1 when y is; the
            // member walk below uses the same signs.
            if (x == null && y == null)
                return result;
            else if (x == null && y != null)
            {
                result.Compare = 1;
                result.Property = @"x Object not filled";
                return result;
            }
            else if (x != null && y == null)
            {
                result.Compare = -1;
                result.Property = @"y Object not filled";
                return result;
            }
            else if (type == typeof(string))
            {
                var c1 = ((object)x as string);
                var c2 = ((object)y as string);
                // string.CompareTo uses the current culture, not ordinal order.
                comp = c1.CompareTo(c2);

                result.Compare = comp;
                result.X = c1;
                result.Y = c2;
                result.Property = classPath + ".String";
                return result;
            }
            else if (type == typeof(int))
            {
                // Only these exact types get a direct comparison; a long or double, for instance,
                // is not caught here and goes to the member walk at the end.
                var c1 = (int) (object) x;
                var c2 = (int) (object) y;
                comp = c1.CompareTo(c2);

                result.Compare = comp;
                result.X = c1;
                result.Y = c2;
                result.Property = classPath + ".int";
                return result;
            }
            else if (type == typeof(decimal))
            {
                var c1 = (decimal)(object)x;
                var c2 = (decimal)(object)y;
                comp = c1.CompareTo(c2);

                result.Compare = comp;
                result.X = c1;
                result.Y = c2;
                result.Property = classPath + ".decimal";
                return result;
            }
            else if (type == typeof(bool))
            {
                var c1 = (bool)(object)x;
                var c2 = (bool)(object)y;
                comp = c1.CompareTo(c2);

                result.Compare = comp;
                result.X = c1;
                result.Y = c2;
                result.Property = classPath + ".bool";
                return result;
            }
            else if (type == typeof(DateTime))
            {
                // Both dates become fixed-width text down to ten-thousandths of a second, so finer
                // tick differences vanish: 12:00:00.00001 and 12:00:00.00004 both format as
                // 12:00:00.0000 and compare equal.
                var c1 = ((DateTime)(object)x).ToString("yyyy.MM.dd HH:mm:ss.ffff"); // Genauigkeit Anpassen wenn nötig
                var c2 = ((DateTime)(object)y).ToString("yyyy.MM.dd HH:mm:ss.ffff");
                comp = c1.CompareTo(c2);

                result.Compare = comp;
                result.X = c1;
                result.Y = c2;
                result.Property = classPath + ".datetime";
                return result;
            }
            else if (type == typeof (System.Data.DataTable))
            {
                var c1 = (System.Data.DataTable) (object) x;
                var c2 = (System.Data.DataTable) (object) y;
                string colName = string.Empty;

                // Tables with a different row count are unequal, like lists of different length.
                comp = c1.Rows.Count.CompareTo(c2.Rows.Count);
                if (comp != 0)
                {
                    result.Compare = comp;
                    result.Property = classPath + ".DataTable.Count";
                    result.X = c1.Rows.Count.ToString();
                    result.Y = c2.Rows.Count.ToString();
                    return result;
                }

                // The columns of the first table are walked; one that c2 lacks reads as null
                // there. The last mismatch found is the one reported.
                for (int r = 0; r < c1.Rows.Count; r++)
                {
                    var row1 = c1.Rows[r];
                    
                    foreach (DataColumn col in c1.Columns)
                    {
                        // A column missing from c2 gives null, which differs from any non-null
                        // cell text of c1 and so counts as a mismatch.
                        var value2 = c2.Columns.Contains(col.ColumnName) ? c2.Rows[r][col.ColumnName].ToString() : null;
                        if (row1[col].ToString() != value2)
                        {
                            // Any mismatch sets 1, whichever value is larger; columns present only
                            // in c2 are never looked at.
                            comp = 1;

                            colName = $@"Row {r} / Col {col.ColumnName}";
                            result.X = row1[col].ToString();
                            result.Y = value2;
                        }
                    }
                }

                result.Compare = comp;
                // colName is joined without a separator, giving for example this.DataTableRow 2 /
                // Col Name; when all cells match it stays empty and Compare stays 0.
                result.Property = classPath + ".DataTable" + colName;
                return result;
            }
            else if (x is System.Collections.IList)
            {
                var c1 = x as System.Collections.IList;
                var c2 = y as System.Collections.IList;

                // A different count decides before any element is looked at; counts 3 and 5 give
                // -1 with X "3" and Y "5".
                comp = c1.Count.CompareTo(c2.Count);
                if (comp != 0)
                {
                    result.Compare = comp;
                    result.Property = classPath + ".Count";
                    result.X = c1.Count.ToString();
                    result.Y = c2.Count.ToString();
                    return result;
                }
                else
                {
                    for (int i = 0; i < c1.Count; i++)
                    {
                        var x2 = c1[i];
                        var y2 = c2[i];
                        // Elements keep the list's own classPath without an index, unlike lists
                        // found as fields or properties below. result is replaced by each
                        // element's result, so on success X and Y hold what the last element's
                        // comparison left.
                        result = x2.CompareObject(y2, classPath, memory, maxLevel, curLevel);
                        if (!result.IsEqual)
                            return result;
                    }

                    result.Compare = comp;
                    result.Property = classPath + ".List";
                    return result;
                }
            }
            else if (x is System.Collections.IDictionary)
            {
                var c1 = x as System.Collections.IDictionary;
                var c2 = y as System.Collections.IDictionary;

                comp = c1.Count.CompareTo(c2.Count);
                if (comp != 0)
                {
                    result.Compare = comp;
                    result.Property = classPath + ".Count";
                    result.X = c1.Count.ToString();
                    result.Y = c2.Count.ToString();
                    return result;
                }
                else
                {
                    // The loop variable is not used: each pass compares the full key list and then
                    // the full value list in enumeration order, so two dictionaries holding the
                    // same pairs in a different order can differ, and empty ones skip the
                    // comparison.
                    foreach (var key in c1)
                    {
                        var x3 = c1.Keys.Cast<object>().ToList();
                        var y3 = c2.Keys.Cast<object>().ToList();
                        result = x3.CompareObject(y3, classPath, memory, maxLevel, curLevel);
                        if (!result.IsEqual)
                            return result;

                        var x4 = c1.Values.Cast<object>().ToList();
                        var y4 = c2.Values.Cast<object>().ToList();

                        result = x4.CompareObject(y4, classPath, memory, maxLevel, curLevel);
                        if (!result.IsEqual)
                            return result;
                    }

                    result.Compare = comp;
                    result.Property = classPath + ".Dictionary";
                    return result;
                }
            }
            else if (x is Delegate)
            {
                // Delegates are not compared; result keeps its default Compare.
                return result;
            }
            else
            {
                foreach (var field in fields)
                {
                    // Fields marked [NonSerialized] are skipped.
                    if (field.IsNotSerialized)
                    {
                        continue;
                    }

                    var valX = field.GetValue(x);
                    var valY = field.GetValue(y);

                    // A field null on both sides is skipped; otherwise Field, X and Y are set
                    // first so any return below reports this field.
                    if (valX == null && valY == null)
                    {
                        continue;
                    }

                    result.Field = classPath + "." + field.Name;
                    result.X = valX;
                    result.Y = valY;

                    if (valX == null && valY != null)
                    {
                        result.Compare = 1;
                        return result;
                    }
                    else if (valX != null && valY == null)
                    {
                        result.Compare = -1;
                        return result;
                    }

                    // A value implementing IComparable is settled by one CompareTo call and not
                    // walked further; any other value is walked as a list or passed on to a nested
                    // comparison.
                    IComparable que = valX as IComparable;
                    if (que == null)
                    {
                        CompareResult res = null;

                        var l1 = valX as System.Collections.IList;
                        if (l1 != null)
                        {
                            memory.Add(l1); // Muss sind !!

                            var l2 = valY as System.Collections.IList;

                            // Counts are compared before elements and reported under the field
                            // path plus .Count.
                            comp = l1.Count.CompareTo(l2.Count);
                            if (comp != 0)
                            {
                                result.Compare = comp;
                                result.Field += ".Count";
                                result.X = l1.Count.ToString();
                                result.Y = l2.Count.ToString();
                                return result;
                            }

                            for (int i = 0; i < l1.Count; i++)
                            {
                                var itemX = l1[i];
                                var itemY = l2[i];
                                // Each element gets the path field.index, for example
                                // this.Lines.2.
                                res = itemX.CompareObject(itemY, classPath + "." + field.Name + "." + i, memory, maxLevel, curLevel);
                                if (!res.IsEqual)
                                    return res;
                            }
                        }
                        else
                        {
                            res = valX.CompareObject(valY, classPath + "." + field.Name, memory, maxLevel, curLevel);
                            if (!res.IsEqual)
                                return res;
                        }
                    }
                    else
                    {
                        comp = que.CompareTo(valY);

                        if (comp != 0)
                        {
                            result.Compare = comp;
                            return result;
                        }
                    }
                }

                // Field is cleared so results from the property walk carry only Property.
                result.Field = null;

                foreach (var prop in properties)
                {
                    // Properties marked with NoTestAttribute, also when inherited, are skipped.
                    if (prop.IsDefined(typeof(NoTestAttribute), true))
                    {
                        continue;
                    }

                    var valX = prop.GetValue(x, null);
                    var valY = prop.GetValue(y, null);

                    if (valX == null && valY == null)
                    {
                        continue;
                    }

                    result.Property = classPath + "." + prop.Name;
                    result.X = valX;
                    result.Y = valY;

                    if (valX == null && valY != null)
                    {
                        result.Compare = 1;
                        return result;
                    }
                    else if (valX != null && valY == null)
                    {
                        result.Compare = -1;
                        return result;
                    }

                    IComparable que = valX as IComparable;
                    if (que == null)
                    {
                        CompareResult res = null;

                        var l1 = valX as System.Collections.IList;
                        // Unlike the field walk, a list reached through a property is not added to
                        // memory.
                        if (l1 != null)
                        {
                            var l2 = valY as System.Collections.IList;

                            comp = l1.Count.CompareTo(l2.Count);
                            if (comp != 0)
                            {
                                result.Compare = comp;
                                result.Property += ".Count";
                                result.X = l1.Count.ToString();
                                result.Y = l2.Count.ToString();
                                return result;
                            }

                            for (int i = 0; i < l1.Count; i++)
                            {
                                var itemX = l1[i];
                                var itemY = l2[i];
                                res = itemX.CompareObject(itemY, classPath + "." + prop.Name + "." + i, memory, maxLevel, curLevel);
                                if (!res.IsEqual)
                                    return res;
                            }
                        }
                        else
                        {
                            res = valX.CompareObject(valY, classPath + "." + prop.Name, memory, maxLevel, curLevel);
                            if (!res.IsEqual)
                                return res;
                        }
                    }
                    else
                    {
                        comp = que.CompareTo(valY);

                        if (comp != 0)
                        {
                            result.Compare = comp;
                            return result;
                        }
                    }
                }

                // comp can only be 0 here, because every nonzero assignment above returns; the
                // cleared result marks the whole object as equal.
                result.Property = null;
                result.Compare = comp;
                result.X = null;
                result.Y = null;
                return result;
            }
        }
    }
}
