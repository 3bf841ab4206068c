// Stand-in for the NCMB cloud backend SDK (namespace NCMB). The sign-in and data server can't be had here,
// so a small server lives inside the process: the accounts registered by mail, and the saved objects of each class.
// Callbacks are called before the call returns.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace NCMB
{
	public delegate void NCMBCallback(NCMBException error);

	public delegate void NCMBQueryCallback<T>(List<T> objList, NCMBException error);

	public class NCMBException : Exception
	{
		public NCMBException(string message) : base(message)
		{
		}

		public string ErrorMessage { get { return Message; } }
	}

	public class NCMBUser
	{
		// registered mail address -> password (null until the first login sets it)
		static Dictionary<string, string> accounts = new Dictionary<string, string>();

		public static NCMBUser CurrentUser;

		public string UserName;

		public static void RequestAuthenticationMailAsync(string email, NCMBCallback callback)
		{
			if (email == null || !email.Contains("@"))
			{
				callback(new NCMBException("invalid mail address: " + email));
				return;
			}
			if (!accounts.ContainsKey(email))
				accounts[email] = null;
			Debug.Log("NCMB: registration mail sent to " + email);
			callback(null);
		}

		public static void LogInWithMailAddressAsync(string email, string password, NCMBCallback callback)
		{
			string saved;
			if (!accounts.TryGetValue(email, out saved))
			{
				callback(new NCMBException("no user for " + email));
				return;
			}
			// A first login here accepts any non-empty password and keeps it; the real service
			// only accepts the password set through the mailed link.
			if (string.IsNullOrEmpty(password) || (saved != null && saved != password))
			{
				callback(new NCMBException("wrong password for " + email));
				return;
			}
			accounts[email] = password;
			CurrentUser = new NCMBUser { UserName = email.Substring(0, email.IndexOf('@')) };
			callback(null);
		}

		public static void RequestPasswordResetAsync(string email, NCMBCallback callback)
		{
			if (!accounts.ContainsKey(email))
			{
				callback(new NCMBException("no user for " + email));
				return;
			}
			accounts[email] = null;
			Debug.Log("NCMB: password reset mail sent to " + email);
			callback(null);
		}
	}

	public class NCMBObject
	{
		// the server's saved objects
		internal static List<NCMBObject> saved = new List<NCMBObject>();
		static int lastId;

		internal Dictionary<string, object> fields = new Dictionary<string, object>();
		internal string className;
		internal int objectId;

		public NCMBObject(string className)
		{
			this.className = className;
		}

		public object this[string key]
		{
			get { object v; return fields.TryGetValue(key, out v) ? v : null; }
			set { fields[key] = value; }
		}

		public void SaveAsync(NCMBCallback callback)
		{
			// Saving never fails in this stub; the real service can report errors.
			if (objectId == 0)
				objectId = ++lastId;
			saved.RemoveAll(o => o.objectId == objectId);
			saved.Add(copy());
			callback(null);
		}

		internal NCMBObject copy()
		{
			NCMBObject c = new NCMBObject(className);
			c.objectId = objectId;
			c.fields = new Dictionary<string, object>(fields);
			return c;
		}
	}

	public class NCMBQuery<T> where T : NCMBObject
	{
		string className;
		List<Func<NCMBObject, bool>> conditions = new List<Func<NCMBObject, bool>>();
		string descendingKey;

		public NCMBQuery(string className)
		{
			this.className = className;
		}

		public void WhereEqualTo(string key, object value)
		{
			conditions.Add(o => Equals(o[key], value));
		}

		public void WhereLessThanOrEqualTo(string key, object value)
		{
			conditions.Add(o => o[key] != null && Convert.ToDouble(o[key]) <= Convert.ToDouble(value));
		}

		public void AddDescendingOrder(string key)
		{
			descendingKey = key;
		}

		public void FindAsync(NCMBQueryCallback<T> callback)
		{
			List<T> found = new List<T>();
			foreach (NCMBObject o in NCMBObject.saved)
			{
				if (o.className == className && conditions.TrueForAll(c => c(o)))
					found.Add((T)o.copy());
			}
			if (descendingKey != null)
				found.Sort((a, b) => Convert.ToDouble(b[descendingKey]).CompareTo(Convert.ToDouble(a[descendingKey])));
			callback(found, null);
		}
	}
}
