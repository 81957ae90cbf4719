// Stand-in for the SimpleJSON library, which no package registry serves. It holds only the
// members that JSONSaveFile and Activator call: JSON.Parse, JSONNode, JSONClass and
// JSONLazyCreator, plus JSONData for single values. Values are written back as JSON strings.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace SimpleJSON {
	public class JSONNode {
		public virtual JSONNode this[string aKey] { get { return null; } set { } }

		public virtual string Value { get { return ""; } set { } }

		public virtual bool AsBool {
			// Text that is neither true nor false reads as false in this stub, while the
			// SimpleJSON library reads any such non-empty text as true.
			get { bool v; return bool.TryParse(Value, out v) && v; }
			set { Value = value ? "true" : "false"; }
		}

		public virtual int AsInt {
			get { int v; return int.TryParse(Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : 0; }
			set { Value = value.ToString(CultureInfo.InvariantCulture); }
		}

		public static implicit operator JSONNode(string s) {
			return new JSONData(s);
		}

		internal static string Quote(string s) {
			StringBuilder sb = new StringBuilder("\"");
			foreach (char c in s) {
				if (c == '"' || c == '\\') sb.Append('\\').Append(c);
				else if (c < ' ') sb.Append("\\u").Append(((int)c).ToString("x4"));
				else sb.Append(c);
			}
			return sb.Append('"').ToString();
		}
	}

	public class JSONData : JSONNode {
		private string m_Data;

		public JSONData(string aData) {
			m_Data = aData;
		}

		public override string Value { get { return m_Data; } set { m_Data = value; } }

		public override string ToString() {
			return Quote(m_Data);
		}
	}

	public class JSONClass : JSONNode {
		public Dictionary<string, JSONNode> m_Dict = new Dictionary<string, JSONNode>();

		public override JSONNode this[string aKey] {
			get { return m_Dict.ContainsKey(aKey) ? m_Dict[aKey] : new JSONLazyCreator(this, aKey); }
			set { m_Dict[aKey] = value; }
		}

		public override string ToString() {
			List<string> pairs = new List<string>();
			foreach (KeyValuePair<string, JSONNode> pair in m_Dict)
				pairs.Add(Quote(pair.Key) + ":" + pair.Value.ToString());
			return "{" + string.Join(",", pairs.ToArray()) + "}";
		}
	}

	/// <summary>
	/// Stands for a key that is not there yet: it reads as empty, false and 0, and setting a value
	/// stores it under its key in the node it was made from.
	/// </summary>
	public class JSONLazyCreator : JSONNode {
		private JSONNode m_Node;
		private string m_Key;

		public JSONLazyCreator(JSONNode aNode, string aKey) {
			m_Node = aNode;
			m_Key = aKey;
		}

		public override string Value { get { return ""; } set { m_Node[m_Key] = new JSONData(value); } }
	}

	public static class JSON {
		/// <summary>
		/// Reads objects, strings, numbers, true, false and null; numbers and literals are kept
		/// as their text.
		/// </summary>
		public static JSONNode Parse(string aJSON) {
			int pos = 0;
			JSONNode node = ParseValue(aJSON, ref pos);
			SkipSpace(aJSON, ref pos);
			if (pos != aJSON.Length) throw new FormatException("JSON: unexpected text at " + pos);
			return node;
		}

		private static void SkipSpace(string s, ref int pos) {
			while (pos < s.Length && char.IsWhiteSpace(s[pos])) pos++;
		}

		private static void Expect(string s, ref int pos, char c) {
			SkipSpace(s, ref pos);
			if (pos >= s.Length || s[pos] != c) throw new FormatException("JSON: expected '" + c + "' at " + pos);
			pos++;
		}

		private static JSONNode ParseValue(string s, ref int pos) {
			SkipSpace(s, ref pos);
			if (pos >= s.Length) throw new FormatException("JSON: unexpected end");
			if (s[pos] == '"') return new JSONData(ParseString(s, ref pos));
			// Everything that is not a string or an object goes through this scalar branch, so a
			// '[' array throws FormatException in this stub, whereas the SimpleJSON library parses
			// arrays.
			if (s[pos] != '{') {
				int start = pos;
				while (pos < s.Length && (char.IsLetterOrDigit(s[pos]) || "-+.".IndexOf(s[pos]) >= 0)) pos++;
				if (pos == start) throw new FormatException("JSON: unexpected '" + s[pos] + "' at " + pos);
				return new JSONData(s.Substring(start, pos - start));
			}
			JSONClass obj = new JSONClass();
			pos++;
			SkipSpace(s, ref pos);
			if (pos < s.Length && s[pos] == '}') { pos++; return obj; }
			while (true) {
				SkipSpace(s, ref pos);
				string key = ParseString(s, ref pos);
				Expect(s, ref pos, ':');
				obj.m_Dict[key] = ParseValue(s, ref pos);
				SkipSpace(s, ref pos);
				if (pos < s.Length && s[pos] == ',') { pos++; continue; }
				Expect(s, ref pos, '}');
				return obj;
			}
		}

		private static string ParseString(string s, ref int pos) {
			Expect(s, ref pos, '"');
			StringBuilder sb = new StringBuilder();
			while (pos < s.Length && s[pos] != '"') {
				char c = s[pos++];
				if (c != '\\') { sb.Append(c); continue; }
				if (pos >= s.Length) break;
				char e = s[pos++];
				switch (e) {
					case 'n': sb.Append('\n'); break;
					case 't': sb.Append('\t'); break;
					case 'r': sb.Append('\r'); break;
					case 'b': sb.Append('\b'); break;
					case 'f': sb.Append('\f'); break;
					case 'u': sb.Append((char)Convert.ToInt32(s.Substring(pos, 4), 16)); pos += 4; break;
					default: sb.Append(e); break;
				}
			}
			Expect(s, ref pos, '"');
			return sb.ToString();
		}
	}
}
