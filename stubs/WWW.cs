// Plain stand-in for Unity 4's WWW and WWWForm, not the real web requests: there is no network.
// A WWW only records its URL and form fields in WWW.Requests and prints them; it never completes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class WWWForm
	{
		// The fields in the order they were added, values as text.
		public readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

		public void AddField(string fieldName, string value)
		{
			fields.Add(new KeyValuePair<string, string>(fieldName, value));
		}

		public void AddField(string fieldName, int i)
		{
			AddField(fieldName, i.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}
	}

	public sealed class WWW
	{
		// Every request made in this run, in order.
		public static readonly List<WWW> Requests = new List<WWW>();

		public readonly string url;
		public readonly List<KeyValuePair<string, string>> fields;

		public WWW(string url) : this(url, null) { }

		public WWW(string url, WWWForm form)
		{
			this.url = url;
			fields = form == null ? new List<KeyValuePair<string, string>>() : new List<KeyValuePair<string, string>>(form.fields);
			Requests.Add(this);
			Console.WriteLine("request: " + url + string.Concat(fields.Select(f => " " + f.Key + "=" + f.Value)));
		}
	}
}
