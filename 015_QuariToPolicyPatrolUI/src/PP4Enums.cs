using System;
using System.Collections;

namespace QuariTo.PolicyPatrol.UI
{
	/// <summary>
	/// Editor combinations, in the order of the editor format combo items.
	/// </summary>
	public enum PP4EditorFormat
	{
		PP4EditorFormatHtmlRtf,
		PP4EditorFormatHtmlPlain,
		PP4EditorFormatHtml,
		PP4EditorFormatPlain
	}

	public enum PP4Editors
	{
		PP4EditorHtml,
		PP4EditorRtf,
		PP4EditorNone
	}

	public enum PP4HtmlEditors
	{
		PP4HtmlEditorsHtmlEdit,
		PP4HtmlEditorsHtmlSourceEdit,
		PP4HtmlEditorsNone
	}

	/// <summary>
	/// Field names for the insert field menu: category name -> SortedList of field names.
	/// </summary>
	public class PP4FieldNamesList
	{
		public IDictionary FieldCategories = new SortedList();
	}
}
