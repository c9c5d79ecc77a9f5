// Stands in for the easy.JSON reader: JsonDecode hands the parsing to System.Text.Json and returns Hashtable, ArrayList, int (whole numbers), double, bool, string or null.
using System.Collections;
using System.Text.Json;

namespace easy
{
	public static class JSON
	{
		/// <summary>success tells whether the text was JSON; on failure the result is null.</summary>
		public static object JsonDecode(string json, ref bool success)
		{
			success = false;
			if (json == null)
			{
				return null;
			}
			try
			{
				using (JsonDocument document = JsonDocument.Parse(json))
				{
					object result = ToObject(document.RootElement);
					success = true;
					return result;
				}
			}
			catch (JsonException)
			{
				return null;
			}
		}

		private static object ToObject(JsonElement element)
		{
			switch (element.ValueKind)
			{
				case JsonValueKind.Object:
					Hashtable table = new Hashtable();
					foreach (JsonProperty property in element.EnumerateObject())
					{
						table[property.Name] = ToObject(property.Value);
					}
					return table;
				case JsonValueKind.Array:
					ArrayList list = new ArrayList();
					foreach (JsonElement item in element.EnumerateArray())
					{
						list.Add(ToObject(item));
					}
					return list;
				case JsonValueKind.String:
					return element.GetString();
				case JsonValueKind.Number:
					int whole;
					if (element.TryGetInt32(out whole))
					{
						return whole;
					}
					return element.GetDouble();
				case JsonValueKind.True:
					return true;
				case JsonValueKind.False:
					return false;
				default:
					return null;
			}
		}
	}
}
