// Parse stand-in: the Parse SDK calls that src/ makes, and the game's backend behind them (its
// rows, its users and its cloud function "referral_code_function"). The backend keeps its rows in
// one JSON file, the setting PARSE_BACKEND_FILE (backend.json by default), so devices started one
// after the other share it as phones share the server. A device keeps its current user in its folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using UnityEngine;

namespace Parse
{
	public class ParseException : Exception
	{
		public ParseException(string message) : base(message) { }
	}

	public class ParseObject
	{
		internal string className;
		internal JsonObject data = new JsonObject();

		public ParseObject(string className)
		{
			this.className = className;
		}

		public object this[string key]
		{
			set { data[key] = JsonSerializer.SerializeToNode(value); }
		}

		/// <summary>Numbers read back as the type asked for.</summary>
		public T Get<T>(string key)
		{
			return data[key].Deserialize<T>();
		}

		/// <summary>Adds the row, or updates it if it was saved before.</summary>
		public Task SaveAsync()
		{
			Backend.Save(className, data);
			return Task.CompletedTask;
		}

		public static ParseQuery<ParseObject> GetQuery(string className)
		{
			return new ParseQuery<ParseObject>(className, new Dictionary<string, object>());
		}
	}

	public class ParseQuery<T> where T : ParseObject
	{
		string className;
		Dictionary<string, object> conditions;

		internal ParseQuery(string className, Dictionary<string, object> conditions)
		{
			this.className = className;
			this.conditions = conditions;
		}

		public ParseQuery<T> WhereEqualTo(string key, object value)
		{
			return new ParseQuery<T>(className, new Dictionary<string, object>(conditions) { [key] = value });
		}

		/// <summary>A faulted task when no row matches, as Parse does.</summary>
		public Task<T> FirstAsync()
		{
			JsonObject row = Backend.Find(className, conditions).FirstOrDefault();
			if (row == null)
				return Task.FromException<T>(new ParseException("No results matched the query."));
			return Task.FromResult((T)new ParseObject(className) { data = row });
		}

		public Task<int> CountAsync()
		{
			return Task.FromResult(Backend.Find(className, conditions).Count());
		}
	}

	public class ParseUser : ParseObject
	{
		static ParseUser current;

		public ParseUser() : base("_User") { }

		public string Username
		{
			get { return Get<string>("username"); }
			set { this["username"] = value; }
		}

		public string Password
		{
			set { this["password"] = value; }
		}

		static string CurrentUserFile { get { return Path.Combine(Application.persistentDataPath, "ParseCurrentUser"); } }

		/// <summary>The user signed up or logged in on this device, kept across starts.</summary>
		public static ParseUser CurrentUser
		{
			get
			{
				if (current == null && File.Exists(CurrentUserFile))
					current = new ParseUser { Username = File.ReadAllText(CurrentUserFile) };
				return current;
			}
		}

		static void SetCurrent(ParseUser user)
		{
			current = user;
			File.WriteAllText(CurrentUserFile, user.Username);
		}

		/// <summary>Fails when the name is taken; the new user becomes the current one.</summary>
		public Task SignUpAsync()
		{
			if (Backend.Find(className, new Dictionary<string, object> { ["username"] = Username }).Any())
				return Task.FromException(new ParseException("Account already exists for this username."));
			SaveAsync();
			SetCurrent(this);
			return Task.CompletedTask;
		}

		public static Task<ParseUser> LogInAsync(string username, string password)
		{
			JsonObject row = Backend.Find("_User", new Dictionary<string, object> { ["username"] = username, ["password"] = password }).FirstOrDefault();
			if (row == null)
				return Task.FromException<ParseUser>(new ParseException("Invalid username/password."));
			ParseUser user = new ParseUser { data = row };
			SetCurrent(user);
			return Task.FromResult(user);
		}
	}

	public static class ParseCloud
	{
		/// <summary>
		/// The backend's cloud functions. "referral_code_function" adds one use to the UserDataTable
		/// row that holds parameters["referral_code"] as its my_referral_code and answers
		/// "count_updated"; for a code that no row holds it answers "invalid_code". A backend whose
		/// rows can't be read fails the call, as a server error does.
		/// </summary>
		public static Task<T> CallFunctionAsync<T>(string name, IDictionary<string, object> parameters)
		{
			if (name != "referral_code_function")
				return Task.FromException<T>(new ParseException("Invalid function: " + name));
			JsonObject row;
			try
			{
				row = Backend.Find("UserDataTable", new Dictionary<string, object> { ["my_referral_code"] = parameters["referral_code"] }).FirstOrDefault();
			}
			catch (JsonException e)
			{
				return Task.FromException<T>(new ParseException("Server error: " + e.Message));
			}
			if (row == null)
				return Task.FromResult((T)(object)"invalid_code");
			row["referral_used_count"] = row["referral_used_count"].GetValue<int>() + 1;
			Backend.Save("UserDataTable", row);
			return Task.FromResult((T)(object)"count_updated");
		}
	}

	static class Backend
	{
		static string BackendFile { get { return Path.GetFullPath(Application.Setting("PARSE_BACKEND_FILE", "backend.json")); } }

		static JsonObject Load()
		{
			return File.Exists(BackendFile) ? JsonNode.Parse(File.ReadAllText(BackendFile)).AsObject() : new JsonObject();
		}

		internal static IEnumerable<JsonObject> Find(string className, Dictionary<string, object> conditions)
		{
			JsonArray rows = Load()[className] as JsonArray ?? new JsonArray();
			return rows.Select(row => row.AsObject()).Where(row => conditions.All(c =>
				row[c.Key] != null && row[c.Key].ToJsonString() == JsonSerializer.Serialize(c.Value))).ToList();
		}

		internal static void Save(string className, JsonObject data)
		{
			JsonObject backend = Load();
			JsonArray rows = backend[className] as JsonArray;
			if (rows == null)
				backend[className] = rows = new JsonArray();
			if (data["objectId"] == null)
				data["objectId"] = Guid.NewGuid().ToString("N");
			int index = rows.ToList().FindIndex(row => row["objectId"].ToJsonString() == data["objectId"].ToJsonString());
			if (index >= 0)
				rows[index] = data.DeepClone();
			else
				rows.Add(data.DeepClone());
			File.WriteAllText(BackendFile, backend.ToJsonString(new JsonSerializerOptions { WriteIndented = true }));
		}
	}
}
