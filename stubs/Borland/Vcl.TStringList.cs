// Stand-in for the VCL's TStringList (Borland.Vcl.Classes): a list of strings with its comma text
// and Name=Value items, only the members that the licensing component calls. Names and items are
// matched without regard to case.
using System;
using System.Collections.Generic;
using System.Text;

namespace Borland.Vcl.Classes
{
	public class TStringList
	{
		private readonly List<string> FList = new List<string>();

		public int Count
		{
			get { return FList.Count; }
		}

		public string this[int Index]
		{
			get { return FList[Index]; }
		}

		public int Add(string S)
		{
			FList.Add(S);
			return FList.Count - 1;
		}

		public void Clear()
		{
			FList.Clear();
		}

		public void Delete(int Index)
		{
			FList.RemoveAt(Index);
		}

		public void Free()
		{
		}

		public int IndexOf(string S)
		{
			return FList.FindIndex(item => string.Equals(item, S, StringComparison.CurrentCultureIgnoreCase));
		}

		public int IndexOfName(string Name)
		{
			for (int i = 0; i < FList.Count; i++)
			{
				if (string.Equals(get_Names(i), Name, StringComparison.CurrentCultureIgnoreCase))
					return i;
			}
			return -1;
		}

		// The part of item Index before its first '=', or "" when it has none.
		public string get_Names(int Index)
		{
			int separator = FList[Index].IndexOf('=');
			return separator < 0 ? "" : FList[Index].Substring(0, separator);
		}

		// The part of item Index after its first '='.
		public string get_ValueFromIndex(int Index)
		{
			int separator = FList[Index].IndexOf('=');
			return separator < 0 ? "" : FList[Index].Substring(separator + 1);
		}

		public string get_Values(string Name)
		{
			int index = IndexOfName(Name);
			return index < 0 ? "" : get_ValueFromIndex(index);
		}

		// Replaces or adds the item Name=Value; an empty Value deletes the item.
		public void set_Values(string Name, string Value)
		{
			int index = IndexOfName(Name);
			if (string.IsNullOrEmpty(Value))
			{
				if (index >= 0)
					Delete(index);
			}
			else if (index >= 0)
				FList[index] = Name + "=" + Value;
			else
				Add(Name + "=" + Value);
		}

		// Items separated by commas; an item that is empty or holds a space, control character,
		// comma or double quote is written in double quotes, with its inner quotes doubled.
		public string CommaText
		{
			get
			{
				StringBuilder text = new StringBuilder();
				foreach (string item in FList)
				{
					if (text.Length > 0)
						text.Append(',');
					bool quote = item.Length == 0;
					foreach (char c in item)
						quote |= c <= ' ' || c == ',' || c == '"';
					text.Append(quote ? "\"" + item.Replace("\"", "\"\"") + "\"" : item);
				}
				return text.ToString();
			}
			set
			{
				Clear();
				if (string.IsNullOrEmpty(value))
					return;
				int i = 0;
				while (true)
				{
					StringBuilder item = new StringBuilder();
					if (value[i] == '"')
					{
						// A quoted item runs to the next lone quote; a doubled quote stands for one.
						for (i++; i < value.Length; i++)
						{
							if (value[i] == '"' && (i + 1 >= value.Length || value[i + 1] != '"'))
							{
								i++;
								break;
							}
							if (value[i] == '"')
								i++;
							item.Append(value[i]);
						}
					}
					while (i < value.Length && value[i] != ',')
						item.Append(value[i++]);
					Add(item.ToString());
					if (i >= value.Length)
						break;
					i++;
					if (i >= value.Length)
					{
						Add("");
						break;
					}
				}
			}
		}
	}
}
