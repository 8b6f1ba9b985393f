using System;

namespace SolmeBex.Tools.Helper.DataTypes.Emails
{
    /// <summary>
    /// Serializable key and value pair, e.g. one header value or one MIME parameter.
    /// </summary>
    [Serializable]
    public class TransferNameValueItem
    {
        public TransferNameValueItem()
        {

        }
        public TransferNameValueItem(String key, String value)
        {
            Key = key;
            Value = value;
        }
        public String Key { get; set; }
        public String Value { get; set; }
    }
}
