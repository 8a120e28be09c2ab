/*
 * Keeps, for each symbol kind, the code points it supports, and answers whether any kind supports
 * a given code point.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Max.LetatwinPro.Data
{
	public abstract class SymbolTable
	{
		public IEnumerable<SymbolKind> SupportedKinds { get; protected set; }
		public Dictionary<SymbolKind, IEnumerable<int>> SupportedItems { get; protected set; }

		public SymbolTable() { }

		public SymbolTable(IEnumerable<SymbolKind> keys, Dictionary<SymbolKind, IEnumerable<int>> dict)
		{
			Reset(keys, dict);
		}

		public SymbolTable(IEnumerable<KeyValuePair<SymbolKind, IEnumerable<int>>> pairs)
		{
			Reset(pairs);
		}

		public void Reset(IEnumerable<SymbolKind> keys, Dictionary<SymbolKind, IEnumerable<int>> dict)
		{
			SupportedKinds = keys;
			SupportedItems = dict;
		}

		public void Reset(IEnumerable<KeyValuePair<SymbolKind, IEnumerable<int>>> pairs)
		{
			if (pairs == null)
			{
				throw new ArgumentNullException("pairs", "Parameter cannot be null.");
			}

			var kinds = new List<SymbolKind>();
			var dict = new Dictionary<SymbolKind, IEnumerable<int>>();
			foreach (var pair in pairs)
			{
				kinds.Add(pair.Key);
				// A repeated key makes Dictionary.Add throw ArgumentException before either
				// property is assigned, so the previous contents stay in place.
				dict.Add(pair.Key, pair.Value);
			}

			SupportedKinds = kinds;
			SupportedItems = dict;
		}

		public bool Contains(int utf32)
		{
			// Scans every kind's values linearly and ignores SupportedKinds. After the
			// parameterless constructor with no Reset, SupportedItems is null and this call throws
			// NullReferenceException.
			var symbolKindEnumerator = SupportedItems.GetEnumerator();
			while (symbolKindEnumerator.MoveNext())
			{
				if (symbolKindEnumerator.Current.Value.Any(val => val == utf32))
				{
					return true;
				}
			}
			return false;
		}
	}
}
