/*
 * Gives each derived table one instance, Map, built on first use of that type, which converts
 * values both ways between two key sets. Fill is called once on that instance. Lookups throw
 * ArgumentOutOfRangeException for anything that was not added.
 */
using System;
using System.Collections.Generic;

namespace Brimeto.Brasatec.DriverCommon
{
	public abstract class MappingTable<TMap, TKey, TValue> where TMap : MappingTable<TMap, TKey, TValue>, new()
	{
		private readonly Dictionary<TKey, TValue> _keyToValue = new Dictionary<TKey, TValue>();

		private readonly Dictionary<TValue, TKey> _valueToKey = new Dictionary<TValue, TKey>();

		public static TMap Map { get; } = CreateMap();

		private static TMap CreateMap()
		{
			var map = new TMap();
			map.Fill();
			return map;
		}

		protected abstract void Fill();

		/// <summary>
		/// Dictionary.Add rejects a repeated key or value, which keeps the pairs one to one; a
		/// repeat inside Fill makes initializing Map fail.
		/// </summary>
		protected void Add(TKey key, TValue value)
		{
			_keyToValue.Add(key, value);
			_valueToKey.Add(value, key);
		}

		public TValue MapKeyToValue(TKey key)
		{
			TValue value;

			if(!_keyToValue.TryGetValue(key, out value))
				throw new ArgumentOutOfRangeException("key", "No value mapped to key " + key);

			return value;
		}

		public TKey MapValueToKey(TValue value)
		{
			TKey key;

			if(!_valueToKey.TryGetValue(value, out key))
				throw new ArgumentOutOfRangeException("value", "No key mapped to value " + value);

			return key;
		}
	}
}
