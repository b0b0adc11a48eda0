/*
 * Keeps name/value pairs as PP_ItemDataItem entries inside an ArrayList, found by a linear,
 * case-sensitive search on ColName. Writing an existing name replaces its value, while a new name
 * is appended. Typed getters convert the found value with Convert and swallow conversion errors,
 * falling back to a default; a missing name gives the default or a fixed fallback.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
    /// <summary>
    /// Item in PP_ItemDataList
    /// </summary>
    public class PP_ItemDataItem
    {
        /// <summary>
        /// The backing fields are public, so they can be changed directly as well as through the
        /// properties.
        /// </summary>
        public string g_colname = null;
        public object g_colvalue = null;
        public object g_additionaldata = null;

        /// <summary>
        /// Get/Set ColName
        /// </summary>
        public string ColName
        {
            get
            {
                return this.g_colname;
            }
            set
            {
                this.g_colname = value;
            }
        }


        /// <summary>
        /// Get/Set Column Value
        /// </summary>
        public object ColValue
        {
            get
            {
                return this.g_colvalue;
            }
            set
            {
                this.g_colvalue = value;
            }
        }

        /// <summary>
        /// Additional Data, useful for massive creation
        /// </summary>
        public object AdditionalData
        {
            get
            {
                return this.g_additionaldata;
            }
            set
            {
                this.g_additionaldata = value;
            }
        }
    }



    
    /// <summary>
    /// Every entry must be a PP_ItemDataItem with a non-null ColName. Any other object makes the
    /// cast throw, and a null name makes Equals throw, in every lookup.
    /// </summary>
    public class PP_ItemDataList : ArrayList
    {

        /// <summary>
        /// Also resets AdditionalData to null when the name already exists.
        /// </summary>
        public void UpdateItem(string colname, object colvalue)
        {
            this.UpdateItem(colname, colvalue, null);
        }

        /// <summary>
        /// Updates the first entry with an equal name, or appends a new one. For example, calling
        /// UpdateItem("Port", 25) and then UpdateItem("Port", 26) leaves one entry holding 26.
        /// </summary>
        public void UpdateItem(string colname, object colvalue,object additionaldata)
        {
            for(int i=0;i<this.Count;i++)
            {
                PP_ItemDataItem di = (PP_ItemDataItem)this[i];
                if(di.ColName.Equals(colname))
                {
                    di.ColValue = colvalue;
                    di.AdditionalData = additionaldata;
                    return;
                }
            }

            //not found, add new
            PP_ItemDataItem diNew = new PP_ItemDataItem();
            diNew.ColName = colname;
            diNew.ColValue = colvalue;
            diNew.AdditionalData = additionaldata;
            this.Add(diNew);
           
            return;
        }


        /// <summary>
        /// Removes only the first matching entry; a missing name does nothing.
        /// </summary>
        public void RemoveItem(string colname)
        {
            for (int i = 0; i < this.Count; i++)
            {
                PP_ItemDataItem di = (PP_ItemDataItem)this[i];
                if (di.ColName.Equals(colname))
                {
                    this.Remove(di);
                    return;
                }
            }            
        }

        /// <summary>
        /// Returns null both when the name is missing and when the stored value is null.
        /// </summary>
        public object GetItemValue(string colname)
        {
            for (int i = 0; i < this.Count; i++)
            {
                PP_ItemDataItem di = (PP_ItemDataItem)this[i];
                if(di.ColName.Equals(colname))
                {
                    return di.ColValue;
                }
            }
            return null;
        }

        /// <summary>
        /// The default is used only when the name is missing; a stored null is returned as null.
        /// </summary>
        public object GetItemValue(string colname, Object defvalue)
        {
            for (int i = 0; i < this.Count; i++)
            {
                PP_ItemDataItem di = (PP_ItemDataItem)this[i];
                if (di.ColName.Equals(colname))
                {
                    return di.ColValue;
                }
            }
            return defvalue;
        }

        public bool ValueExists(string colname)
        {
            for (int i = 0; i < this.Count; i++)
            {
                PP_ItemDataItem di = (PP_ItemDataItem)this[i];
                if (di.ColName.Equals(colname))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns null when the name is missing, and "" when the value is null or the conversion
        /// fails.
        /// </summary>
        public string GetItemValueStr(string colname)
        {
            for (int i = 0; i < this.Count; i++)
            {
                PP_ItemDataItem di = (PP_ItemDataItem)this[i];
                if (di.ColName.Equals(colname))
                {                    
                    string s = "";
                    try
                    {
                        s = Convert.ToString(di.ColValue);
                    }
                    catch { s = ""; }

                    if(s==null) 
                        s = "";
                    return s;
                }
            }
            return null;
        }

        /// <summary>
        /// A missing name gives defvalue, while a failed conversion gives "".
        /// </summary>
        public string GetItemValueStr(string colname, string defvalue)
        {
            for (int i = 0; i < this.Count; i++)
            {
                PP_ItemDataItem di = (PP_ItemDataItem)this[i];
                if (di.ColName.Equals(colname))
                {
                    string s = "";
                    try
                    {
                        s = Convert.ToString(di.ColValue);
                    }
                    catch { s=""; }
                    
                    return s;
                }
            }
            return defvalue;
        }

        /// <summary>
        /// A missing name or an unconvertible value gives false; for example "true" gives true, and
        /// "yes" throws inside Convert and gives false.
        /// </summary>
        public bool GetItemValueBool(string colname)
        {
            bool val = false;

            for (int i = 0; i < this.Count; i++)
            {
                PP_ItemDataItem di = (PP_ItemDataItem)this[i];
                if (di.ColName.Equals(colname))
                {
                    
                    try
                    {
                        val = Convert.ToBoolean(di.ColValue);
                    }
                    catch 
                    { 
                    }

                    return val;
                }
            }
            
            return false;
        }

        /// <summary>
        /// A value that cannot be converted keeps defvalue, but a stored null is converted by
        /// Convert.ToBoolean to false.
        /// </summary>
        public bool GetItemValueBool(string colname, bool defvalue)
        {
            bool val = defvalue;

            for (int i = 0; i < this.Count; i++)
            {
                PP_ItemDataItem di = (PP_ItemDataItem)this[i];
                if (di.ColName.Equals(colname))
                {

                    try
                    {
                        val = Convert.ToBoolean(di.ColValue);
                    }
                    catch
                    {
                    }

                    return val;
                }
            }
            
            return defvalue;
        }



        /// <summary>
        /// For example "12" gives 12, while "abc" or a value too large for an int throws inside
        /// Convert and gives 0.
        /// </summary>
        public int GetItemValueInt(string colname)
        {
            int val = 0;

            for (int i = 0; i < this.Count; i++)
            {
                PP_ItemDataItem di = (PP_ItemDataItem)this[i];
                if (di.ColName.Equals(colname))
                {
                    
                    try
                    {
                        val = Convert.ToInt32(di.ColValue);
                    }
                    catch
                    {
                        
                    }

                    return val;
                }
            }
            return 0;
        }

        /// <summary>
        /// defvalue covers both a missing name and a failed conversion, but a stored null converts
        /// to 0.
        /// </summary>
        public int GetItemValueInt(string colname, int defvalue)
        {
            int val = defvalue;

            for (int i = 0; i < this.Count; i++)
            {
                PP_ItemDataItem di = (PP_ItemDataItem)this[i];
                if (di.ColName.Equals(colname))
                {
                    try
                    {
                        val = Convert.ToInt32(di.ColValue);
                    }
                    catch
                    {
                    }
                    return val;
                }
            }
            return defvalue;
        }

        /// <summary>
        /// A missing name or an unconvertible value gives 0f.
        /// </summary>
        public float GetItemValueSingle(string colname)
        {
            float val = 0f;

            for (int i = 0; i < this.Count; i++)
            {
                PP_ItemDataItem di = (PP_ItemDataItem)this[i];
                if (di.ColName.Equals(colname))
                {
                    try
                    {
                        val = Convert.ToSingle(di.ColValue);
                    }
                    catch
                    {
                    }
                    return val;
                }
            }
            return 0f;
        }

        /// <summary>
        /// A missing name or a failed conversion gives defvalue.
        /// </summary>
        public float GetItemValueSingle(string colname, float defvalue)
        {
            float val = defvalue;

            for (int i = 0; i < this.Count; i++)
            {
                PP_ItemDataItem di = (PP_ItemDataItem)this[i];
                if (di.ColName.Equals(colname))
                {
                    try
                    {
                        val = Convert.ToSingle(di.ColValue);
                    }
                    catch
                    {
                    }
                    return val;
                }
            }
            return defvalue;
        }

        /// <summary>
        /// Empties the list so that the next UpdateItem call starts from scratch.
        /// </summary>
        public void ResetItems()
        {
            this.Clear();
        }

    }
}
