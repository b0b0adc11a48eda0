/*
 * A 1-based list whose items can also be given a key. Items live in an ArrayList, and a Hashtable
 * maps each key to that item's 0-based position. Remove rebuilds the key map so the positions stay
 * aligned, and enumeration walks indexes 1..Count through the int indexer.
 */
using System;
using System.Collections;
using System.Diagnostics;

namespace VBCollectionTest
{
	public class Collection : IEnumerable, ICloneable
	{
		private Hashtable keys;
		private ArrayList items;
		public Collection()
		{
			keys = new Hashtable();
			items = new ArrayList();
		}
		
		/// <summary>
		/// Every item must implement ICloneable or the cast throws. Keys are copied with the same
		/// positions.
		/// </summary>
		public Collection Clone() {
			Collection clonedCol = new Collection() ;
			int i = 0 ;
			for (i = 0 ; i < items.Count ; ++i) {
				clonedCol.items.Add(((ICloneable) items[i]).Clone()) ;
			}
			IDictionaryEnumerator enumerator = keys.GetEnumerator() ;
			while ( enumerator.MoveNext()) {
				clonedCol.keys.Add(enumerator.Key, enumerator.Value) ;
			}
			return clonedCol ;
		}

		object ICloneable.Clone() {
			return this.Clone() ;
		}

		/// <summary>
		/// The returned Count is the new item's 1-based index. A key already present makes
		/// Hashtable.Add throw.
		/// </summary>
		public int Add(object item, String key)
		{
			items.Add(item);
			if (key != null)
				keys.Add(key, items.Count-1);
			return items.Count;
		}
		public bool Contains(String key) {
			return keys.Contains(key) ;
		}
		public object this[int index]
		{
			get
			{
				return items[index-1];
			}
			set
			{
				items[index-1] = value;
			}
		}
		public object this[string key]
		{
			get
			{
				Debug.WriteLine("get "+key);
				// A missing key yields a boxed -1, not null.
				if (keys[key] == null)
					return -1;
				int i = (int)keys[key];
				return items[i];
			}
			set
			{
				Debug.WriteLine("set "+key);
				if (keys[key] == null)
				{
					items.Add(value);
					keys.Add(key, items.Count-1);
				}
				else
				{
					int i = (int)keys[key];
					items[i] = value;
				}
			}
		}
		public int Count 
		{
			get
			{
				return items.Count;
			}
		}
		/// <summary>
		/// Example: with a→0, b→1 and c→2, Remove(2) deletes position 1, keeps a→0, drops b and
		/// moves c to 1.
		/// </summary>
		public void Remove(int index)
		{
			items.RemoveAt(index-1);
			// drop the removed item's key and decrement
			// the positions of the items after it
			Hashtable shifted = new Hashtable();
			foreach (DictionaryEntry entry in keys)
			{
				int pos = (int)entry.Value;
				if (pos > index-1)
					shifted.Add(entry.Key, pos-1);
				else if (pos < index-1)
					shifted.Add(entry.Key, pos);
			}
			keys = shifted;
		}

		public IEnumerator GetEnumerator()
		{
			return new VBCollectionEnumerator(this);
		}
	}



	public class VBCollectionEnumerator : IEnumerator
	{
		Collection _collection;
		int index;
		public VBCollectionEnumerator(Collection collection)
		{
			_collection = collection;
			index = 0;
		}
		/// <summary>
		/// Reading Current is what advances the index, and MoveNext only compares. Each step
		/// therefore needs exactly one Current read. With Count 2, MoveNext, Current→item 1,
		/// MoveNext, Current→item 2, then MoveNext returns false.
		/// </summary>
		object IEnumerator.Current
		{
			get
			{
				index++;
				return _collection[index];
			}
		}
		public bool MoveNext()
		{
			if (index < _collection.Count)
				return true;
			return false;
		}
		public void Reset()
		{
			index = 0;
		}
	}
}
