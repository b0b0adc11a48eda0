/*
 * Holds a set of PPE_MonitoringCacheFolder objects, keyed by the lower-cased name followed by the
 * lower-cased path. Because a SortedList is used, GetAt, enumeration and GetByID all visit folders
 * in key order. An optional parent folder marks the set as the children of that folder.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;


namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{	
	/// <summary>
	/// Summary description for MonitoringCacheFolders.
	/// </summary>
	public class PPE_MonitoringCacheFolders : MarshalByRefObject, IEnumerable
	{
		private PPE_MonitoringCacheFolder		parentfolder = null;
		private SortedList				list = null;

		public PPE_MonitoringCacheFolders()
		{
			this.list = new SortedList();
		}

		public PPE_MonitoringCacheFolders(PPE_MonitoringCacheFolder ParentFolder)
		{
			this.list = new SortedList();
			parentfolder = ParentFolder;
		}

		public PPE_MonitoringCacheFolder				GetAt(int index)
		{
			return (PPE_MonitoringCacheFolder)this.list.GetByIndex(index);
		}

		/// <summary>
		/// With SearchRecursive, the search checks each folder's direct children but goes no
		/// deeper.
		/// </summary>
		public PPE_MonitoringCacheFolder				GetByID(int ID, bool SearchRecursive)
		{
			foreach (DictionaryEntry de in this.list)
			{
				PPE_MonitoringCacheFolder fld = (PPE_MonitoringCacheFolder)de.Value;					
				if (fld.ID == ID) return fld;					
				if (SearchRecursive) 
				{
					foreach (PPE_MonitoringCacheFolder f in fld.Children)
					{
						if (f.ID == ID) return f;
					}
				}
			}
			return null;
		}

		public int							Count
		{
			get	{ return this.list.Count;	}
		}

		public PPE_MonitoringCacheFolder				ParentFolder					{ get { return parentfolder; } }

		public PPE_MonitoringCacheFolder				Add(int ID, 
													string Name, string Description, string Path, 
													PPE_MonitoringCacheFolderAction FolderAction)
		{			
			// Both the key and the stored folder use the lower-cased path. For example, Name
			// "Inbox" with Path "C:\Q\" gives the key "inboxc:\q\".
			Path					= Path.ToLower();
			string key				= Name.ToLower() + Path;
			// A duplicate key returns the folder already stored and leaves its ID, description and
			// action unchanged.
			if (!this.list.ContainsKey(key))
			{	
				PPE_MonitoringCacheFolder fld	= new PPE_MonitoringCacheFolder(this, ID, Name, Description, Path, FolderAction);
				this.list.Add(key, fld);		
				return fld;
			}
			return (PPE_MonitoringCacheFolder)this.list[key];
		}

		public IEnumerator					GetEnumerator()
		{
			return new PPE_MonitoringCacheFoldersEnumerator(this);
		}
				
		private class PPE_MonitoringCacheFoldersEnumerator : MarshalByRefObject, IEnumerator 
		{
			private PPE_MonitoringCacheFolders	Items;
			private int				currentLocation;
			
			public PPE_MonitoringCacheFoldersEnumerator(PPE_MonitoringCacheFolders Items) 
			{
				this.Items = Items;
				currentLocation = -1;
			}

			public void					Reset() 
			{
				currentLocation = -1;
			}
			
			/// <summary>
			/// Reading Current before the first MoveNext passes index -1 to GetByIndex, and
			/// SortedList rejects that index.
			/// </summary>
			public object					Current 
			{
				get
				{
					if ( currentLocation >= Items.Count )
						throw new InvalidOperationException("The enumerator is invalid");
			
					return Items.GetAt(currentLocation);
				}
			}
			
			public bool					MoveNext() 
			{
				currentLocation++;
			
				if ( currentLocation < Items.Count )
					return true;
			
				return false;
			}
		}
	}
}
