using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Web;

namespace SolmeBex.Tools.Helper.Extensions
{
	public static class NameValueCollectionExtensions
	{
		public static string ToQueryString(this NameValueCollection nvc)
		{
			List<string> values = new List<string>();

			foreach (string e in nvc)
			{
				// Keys and values are URL-encoded; a null key is written as an empty name.
				values.Add(HttpUtility.UrlEncode(e) + "=" + HttpUtility.UrlEncode(nvc[e]));
			}

			string urlData = String.Join("&", values.ToArray());

			return urlData;
		}
	}
}
