/*
 * Builds a rule's readable description from a wizard item list into a resHotTrack control, one
 * line per part, with the clickable pieces recorded as ranges. Link and Item append a localized
 * prefix and then call Range. Range records the current length as the start before appending, so
 * each range indexes the finished text. The text is assigned first and the ranges are added after
 * it.
 */
using System.Collections;
using System.Text;
using QuariTo.PolicyPatrol.UI;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Builds the rule description of the wizard pages: users, traffic, conditions, exceptions,
	/// actions and schedule, each part a link (resHotTrack range) keyed as
	/// ComponentRuleDescriptionUtils.ShowRuleDescriptionDialog expects.
	/// </summary>
	public class RuleDescriptionUtils
	{
		public static void UpdateRuleDescription(resHotTrack Desc, PP_ItemDataList List)
		{
			StringBuilder sb = new StringBuilder();
			ArrayList ranges = new ArrayList();
			// The users line comes first and always exists, so every later part starts with a
			// newline.
			Link(sb, ranges, "PP4_RULES_DESC_APPLYTO", List.GetItemValueBool("ALL_USERS", false) ? "PP4_RULES_DESC_ALLUSERS" : "PP4_RULES_DESC_SELUSERS", "USERS", true);
			// Traffic reads as all only when each of the four flags, each defaulting to true, is
			// set.
			bool all = List.GetItemValueBool("TRAFFIC_INTSENT", true) && List.GetItemValueBool("TRAFFIC_INTREC", true) && List.GetItemValueBool("TRAFFIC_EXTSENT", true) && List.GetItemValueBool("TRAFFIC_EXTREC", true);
			Link(sb, ranges, "PP4_RULES_DESC_FOR", all ? "PP4_RULES_DESC_ALLTRAFFIC" : "PP4_RULES_DESC_SELTRAFFIC", "TRAFFIC", true);
			// The first selected condition gets the WHERE prefix and each following one gets OR,
			// or AND when CONDITIONS_OR is false.
			string first = "PP4_RULES_DESC_WHERE", next = List.GetItemValueBool("CONDITIONS_OR", true) ? "PP4_RULES_DESC_OR" : "PP4_RULES_DESC_AND";
			foreach (BaseCondition c in List.GetItemValue("CONDITIONS", new ArrayList()) as ArrayList)
				if (c.CondSelected)
				{
					Item(sb, ranges, first, c.Name, c.NeedData, c.CondHasData ? c.ConditionDataDesc : c.UnselectedDataDesc, c.CondConstant, c.CondHasData);
					first = next;
				}
			first = "PP4_RULES_DESC_EXCEPT";
			next = List.GetItemValueBool("EXCEPTIONS_OR", true) ? "PP4_RULES_DESC_OR" : "PP4_RULES_DESC_AND";
			// Exceptions come from the same CONDITIONS list, filtered by ExceptSelected instead.
			foreach (BaseCondition c in List.GetItemValue("CONDITIONS", new ArrayList()) as ArrayList)
				if (c.ExceptSelected)
				{
					Item(sb, ranges, first, c.Name, c.NeedData, c.ExceptHasData ? c.ExceptDataDesc : c.UnselectedDataDesc, c.ExceptConstant, c.ExceptHasData);
					first = next;
				}
			BaseAction pri = List.GetItemValue("PRI_ACTION", null) as BaseAction;
			if (pri != null)
				Item(sb, ranges, "PP4_RULES_DESC_THEN", pri.Name, pri.NeedData, pri.HasData ? pri.ActionDataDesc : pri.UnselectedDataDesc, pri.Constant, pri.HasData);
			foreach (BaseAction a in List.GetItemValue("ACTIONS", new ArrayList()) as ArrayList)
				if (a.Selected && !a.Primary)
					Item(sb, ranges, "PP4_RULES_DESC_AND", a.Name, a.NeedData, a.HasData ? a.ActionDataDesc : a.UnselectedDataDesc, a.Constant, a.HasData);
			if (List.GetItemValueBool("USE_SCHEDULE", false))
				Link(sb, ranges, "PP4_RULES_DESC_DURING", "PP4_RULES_DESC_SCHEDULE", "SCHEDULE", true);
			Desc.Text = sb.ToString();
			foreach (object[] r in ranges)
				Desc.AddRange((int)r[0], (int)r[1], (string)r[2], (bool)r[3]);
		}

		public static void UpdateRuleDescriptionStatus(resHotTrack Desc, PP_ItemDataList List)
		{
			UpdateRuleDescription(Desc, List);
		}

		private static void Link(StringBuilder sb, ArrayList ranges, string Prefix, string Text, string Key, bool Selected)
		{
			sb.Append((sb.Length > 0 ? "\n" : "") + ResourceUtils.GetString(Prefix) + " ");
			Range(sb, ranges, ResourceUtils.GetString(Text), Key, Selected);
		}

		private static void Item(StringBuilder sb, ArrayList ranges, string Prefix, string Name, bool NeedData, string DataDesc, string Key, bool HasData)
		{
			sb.Append("\n" + ResourceUtils.GetString(Prefix) + " " + Name);
			// Conditions and actions that take no data show only their name and get no range.
			if (NeedData)
			{
				sb.Append(" ");
				Range(sb, ranges, DataDesc, Key, HasData);
			}
		}

		private static void Range(StringBuilder sb, ArrayList ranges, string Text, string Key, bool Selected)
		{
			// Start is the length before the append: with 40 characters built, a 12-character text
			// gets start 40 and length 12.
			ranges.Add(new object[] { sb.Length, Text.Length, Key, Selected });
			sb.Append(Text);
		}
	}
}
