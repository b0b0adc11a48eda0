/*
 * Adds e-mail addresses to a filter by appending records to PP4_FILTER_ELEMS, skipping any already
 * covered for that filter. AddEmailToFilter selects the TAG_DATA2 index once. For each candidate
 * it then asks ExistsInFilter, which seeks that index for the full address and then for its
 * domain. Errors go to the log and are not passed on.
 */
using System;

using CodeBase;

namespace QuariTo.PolicyPatrol.Email.Administration.Agent
{
	public class FilterUtils
	{
		public static void AddEmailToFilter(Code4 cb, String DataPath, String EmailAddresses, int FilterID)
		{
			try
			{
				Data4 table_elems = new Data4(cb, MiscUtils.CreatePathFilename(DataPath, "PP4_FILTER_ELEMS"));
				// Entries are not trimmed, so spaces beside the commas stay part of each address.
				String[] addressList = EmailAddresses.Split(",".ToCharArray());
				// Selecting this tag first is what makes the seeks in ExistsInFilter search by the
				// lowercased address.
				table_elems.select("TAG_DATA2");
				foreach (String EmailAddress in addressList)
				{
					// IndexOf greater than 0 needs an @ that is not the first character, so
					// "@x.org" is skipped.
					if (EmailAddress.IndexOf("@") > 0 && !ExistsInFilter(table_elems, EmailAddress, FilterID))
					{
						Field4 f_FLT_ID = new Field4(table_elems, "FLT_ID");
						Field4 f_DATA = new Field4(table_elems, "DATA");
						Field4 f_DATA2 = new Field4(table_elems, "DATA2");
						Field4 f_DATA_REGEX = new Field4(table_elems, "DATA_REGEX");
						Field4 f_DATA_HASH = new Field4(table_elems, "DATA_HASH");
						Field4 f_DATA_HASH2 = new Field4(table_elems, "DATA_HASH2");
						Field4 f_ALT_HASH = new Field4(table_elems, "ALT_HASH");
						Field4 f_ALT_HASH2 = new Field4(table_elems, "ALT_HASH2");
						Field4 f_CASE_SENS = new Field4(table_elems, "CASE_SENS");
						Field4 f_MULTI_CNT = new Field4(table_elems, "MULTI_CNT");
						Field4 f_IS_REGEX = new Field4(table_elems, "IS_REGEX");
						Field4 f_HAS_WLDCRD = new Field4(table_elems, "HAS_WLDCRD");
						Field4 f_SCORE = new Field4(table_elems, "SCORE");
						// Each address is locked, appended and unlocked on its own.
						table_elems.lockAll();
						table_elems.appendStart();
						table_elems.blank();

						f_FLT_ID.assignInt(FilterID);
						f_DATA.assignUnicode(EmailAddress.ToLower());
						f_DATA2.assign(EmailAddress.ToLower());
						// The hash columns hold String.GetHashCode of the address as given and
						// lowercased; the ALT columns store the same numbers as null-terminated
						// text.
						f_DATA_HASH.assignInt(EmailAddress.GetHashCode());
						f_DATA_HASH2.assignInt(EmailAddress.ToLower().GetHashCode());
						f_ALT_HASH.assign(EmailAddress.GetHashCode() + "\0");
						f_ALT_HASH2.assign(EmailAddress.ToLower().GetHashCode() + "\0");
						f_CASE_SENS.assignInt(0);
						f_MULTI_CNT.assignInt(0);
						f_IS_REGEX.assignInt(0);
						f_SCORE.assignInt(0);
						f_HAS_WLDCRD.assignInt(0);
						f_DATA_REGEX.assignUnicode("");

						table_elems.append();
						table_elems.unlock();
					}
				}

				table_elems.close();
			}
			catch (Exception ex)
			{
				LogUtils.LogToFile(ex);
			}
		}

		/// <summary>
		/// The code is (and should be) known to be in the index
		/// </summary>
		/// <param name="table_elems"></param>
		/// <param name="EmailAddress"></param>
		/// <param name="FilterID"></param>
		/// <returns></returns>
		private static bool ExistsInFilter(Data4 table_elems, String EmailAddress, int FilterID)
		{
			try
			{
				Field4 f_FLT_ID = new Field4(table_elems, "FLT_ID");
				// Each successful seek moves to the next index entry with this key; a live record
				// for this filter ends the search at once.
				while (table_elems.seekNext(EmailAddress.ToLower()) == 0)
				{
					if (f_FLT_ID.getInt() == FilterID && table_elems.deleted() == 0) return true;
				}
				while (table_elems.seekNext(MiscUtils.GetEmailDomain(EmailAddress.ToLower())) == 0)
				{
					if (f_FLT_ID.getInt() == FilterID && table_elems.deleted() == 0) return true;
				}
			}
			catch (Exception ex)
			{
				LogUtils.LogToFile(ex);
			}
			return false;
		}

	}
}
