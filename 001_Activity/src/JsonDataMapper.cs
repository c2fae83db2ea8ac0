using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using LitJson;

/// <summary>
/// Maps parsed JSON (LitJson's JsonData) onto a type by member names, as JsonMapper does, but also
/// fills dictionaries whose keys are not strings (Dictionary&lt;int, T&gt;: JSON object keys are
/// converted to the key type). JSON members with no public field or writable property are skipped.
/// </summary>
public static class JsonDataMapper
{
	public static T ToObject<T>(string json)
	{
		return (T)ReadValue(typeof(T), JsonMapper.ToObject(json));
	}

	public static object ReadValue(Type type, JsonData data)
	{
		if (type == typeof(JsonData) || (type == typeof(object) && data != null && (data.IsArray || data.IsObject)))
			return data;
		if (data == null || data.GetJsonType() == JsonType.None)
			return type.IsValueType ? Activator.CreateInstance(type) : null;
		Type under = Nullable.GetUnderlyingType(type);
		if (under != null)
			type = under;

		switch (data.GetJsonType())
		{
			case JsonType.Int: return ToScalar(type, (int)data);
			case JsonType.Long: return ToScalar(type, (long)data);
			case JsonType.Double: return ToScalar(type, (double)data);
			case JsonType.Boolean: return ToScalar(type, (bool)data);
			case JsonType.String: return ToScalar(type, (string)data);
			case JsonType.Array:
				if (type.IsArray)
				{
					Array array = Array.CreateInstance(type.GetElementType(), data.Count);
					for (int i = 0; i < data.Count; i++)
						array.SetValue(ReadValue(type.GetElementType(), data[i]), i);
					return array;
				}
				IList list = (IList)Activator.CreateInstance(type);
				Type elem = type.IsGenericType ? type.GetGenericArguments()[0] : typeof(object);
				for (int i = 0; i < data.Count; i++)
					list.Add(ReadValue(elem, data[i]));
				return list;
		}

		object obj = Activator.CreateInstance(type);
		IDictionary dict = obj as IDictionary;
		// A class deriving from Dictionary<K, V> (UnionBattle.RankList) takes its key and value types from its base.
		Type[] args = (type.IsGenericType || type.BaseType == null ? type : type.BaseType).GetGenericArguments();
		foreach (DictionaryEntry entry in (IDictionary)data)
		{
			string name = (string)entry.Key;
			JsonData value = (JsonData)entry.Value;
			if (dict != null)
			{
				dict[ToScalar(args[0], name)] = ReadValue(args[1], value);
				continue;
			}
			FieldInfo field = type.GetField(name, BindingFlags.Public | BindingFlags.Instance);
			if (field != null)
			{
				field.SetValue(obj, ReadValue(field.FieldType, value));
				continue;
			}
			PropertyInfo prop = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
			if (prop != null && prop.CanWrite && prop.GetSetMethod() != null)
				prop.SetValue(obj, ReadValue(prop.PropertyType, value), null);
		}
		return obj;
	}

	// Lays a JSON object's members onto an existing object: an object onto the member's (or same-key entry's)
	// current value, anything else read anew; a null dictionary entry removes that key.
	public static void Fill(object obj, JsonData data)
	{
		Type type = obj.GetType();
		IDictionary dict = obj as IDictionary;
		foreach (DictionaryEntry entry in (IDictionary)data)
		{
			JsonData value = (JsonData)entry.Value;
			if (dict != null)
			{
				Type[] args = type.GetGenericArguments();
				object key = ToScalar(args[0], (string)entry.Key);
				if (value == null) dict.Remove(key);
				else if (value.IsObject && dict.Contains(key) && dict[key] != null) Fill(dict[key], value);
				else dict[key] = ReadValue(args[1], value);
				continue;
			}
			FieldInfo field = type.GetField((string)entry.Key, BindingFlags.Public | BindingFlags.Instance);
			if (field == null)
			{
				// A writable property (OneEquipInfo.Site, CardID, ...) is set through its setter, as ReadValue does.
				PropertyInfo prop = type.GetProperty((string)entry.Key, BindingFlags.Public | BindingFlags.Instance);
				object now = prop != null && prop.GetGetMethod() != null && !prop.PropertyType.IsValueType ? prop.GetValue(obj, null) : null;
				if (value != null && value.IsObject && now != null) Fill(now, value);
				else if (prop != null && prop.GetSetMethod() != null)
					prop.SetValue(obj, ReadValue(prop.PropertyType, value), null);
				continue;
			}
			object current = field.GetValue(obj);
			if (value != null && value.IsObject && current != null && !field.FieldType.IsValueType) Fill(current, value);
			else field.SetValue(obj, ReadValue(field.FieldType, value));
		}
	}

	private static object ToScalar(Type type, object value)
	{
		if (type == typeof(object) || type.IsInstanceOfType(value))
			return value;
		if (type.IsEnum)
			return value is string ? Enum.Parse(type, (string)value) : Enum.ToObject(type, Convert.ToInt64(value));
		return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
	}
}
