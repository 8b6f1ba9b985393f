/*
 * Holds the outcome of comparing two values: the Compare result, the two objects, and the field or
 * property name that differed. CompareText builds a readable message from these when the values
 * differ.
 */
using System;

namespace SolmeBex.Tools.Helper.DataTypes.Objects
{
    public class CompareResult
    {
        public int Compare { get; set; }
        public string CompareText
        {
            get
            {
                // Only a Compare of zero counts as equal; any other value, positive or negative,
                // produces the message.
                if (IsEqual)
                    return null;
                else
                    return String.Format("Unterschiede in: {0}\r\nOriginal: {1}\r\nVergleich: {2}", DifferentItem, X, Y);
            }
        }
        public Boolean IsEqual
        {
            get
            {
                return Compare == 0;
            }
        }
        public String Field { get; set; }
        public String Property { get; set; }
        protected String DifferentItem
        {
            get
            {
                // A null Field or Property concatenates as empty, so Field "Name" with a null
                // Property gives "Name".
                return Field + Property;
            }
        }
        public Object Y { get; set; }
        public Object X { get; set; }
    }
}
