/*
 * Flattens a NameValueCollection into a list of key and value items for serialization, and
 * rebuilds a collection from that list.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace SolmeBex.Tools.Helper.DataTypes.Emails
{
    public class TransferNameValueCollection
    {
        public TransferNameValueCollection()
        {

        }
        public TransferNameValueCollection(NameValueCollection item)
        {
            Items = new List<TransferNameValueItem>();
            // A key holding several values yields one item per value: key X with values a and b
            // gives two items.
            foreach (String key in item.Keys)
            {
                String[] values = item.GetValues(key);
                foreach (String value in values)
                {
                    Items.Add(new TransferNameValueItem(key, value));
                }
            }
        }
        /// <summary>
        /// XmlIgnore limits the serializer to Items. This property builds a new collection on each
        /// read, and Add gathers the values of a repeated key back under that one key.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public NameValueCollection NameValueCollection 
        {
            get
            {
                NameValueCollection nvc = new NameValueCollection();
                foreach (TransferNameValueItem item in Items) nvc.Add(item.Key, item.Value);
                return nvc;
            }
        }
        public List<TransferNameValueItem> Items { get; set; }
    }
}
