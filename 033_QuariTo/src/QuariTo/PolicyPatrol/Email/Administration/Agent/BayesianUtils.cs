/*
 * Builds word counts from one mail message for a Bayesian spam filter and stores them in a
 * CodeBase table. AddToBayesian reads delimiter and word-limit settings, then fills one shared
 * hashtable from the subject (keys prefixed "sub*"), from HTML tag attributes (prefixed "tag*")
 * and from the plain text body (no prefix). ContentPass walks text with ExtractWord, and HTMLPass
 * walks tags with ExtractTag and ExtractTagValue. StoreToBayesianFilter then raises the legitimate
 * or spam count of each key, appending rows for unseen keys. Each method catches and logs its own
 * exceptions.
 */
using System;
using System.Collections;
using Sys = System;
using CodeBase;
using CDO;

namespace QuariTo.PolicyPatrol.Email.Administration.Agent
{
	public class BayesianUtils
	{
		public static void AddToBayesian(Code4 cb, string DataPath, IMessage msg, bool AddAsLegitimate)
		{
			try
			{
				char[] whitespaces = DataUtils.GetSystemParameter(cb, DataPath, "SYS_BAYESIAN_WHITESPACES", " '`\"&*()+-<>?#@;:|\\/,.[]{}").ToCharArray();
				int MaxWords = DataUtils.GetSystemParameterInt(cb, DataPath, "SYS_BAYESIAN_MAXWORDS", 250);
			
				Hashtable words = new Hashtable();

				if (msg.Subject.Length>0)
				{
					ContentPass(msg.Subject, whitespaces, "sub*", ref words, MaxWords);
				}

				if (msg.HTMLBody.Length>0)
				{
					HTMLPass(msg.HTMLBody, ref words, MaxWords);
				}

				if (msg.TextBody.Length>0)
				{
					ContentPass(msg.TextBody, whitespaces, "", ref words, MaxWords);
				}
				
				// The legitimate or spam message counter is raised only when at least one word was
				// collected.
				if (words.Count>0)
				{
					StoreToBayesianFilter(cb, DataPath, words, AddAsLegitimate);
					DataUtils.SystemParameterIncrease(cb, DataPath, AddAsLegitimate ? "SYS_BAYESIAN_NOLEGMESSAGES" : "SYS_BAYESIAN_NOSPAMMESSAGES");
				}
		
			} 
			catch (Sys.Exception e)
			{
				LogUtils.LogToFile(e);
			}
		}

		private static void ContentPass(string InputText, char[] Whitespaces, string Prefix, ref Hashtable words, int MaxWords)
		{
			try
			{
				string inputMessage = MiscUtils.StripLineBreaks(InputText, " ");

				int offset = -1;
				int nextoffset = 0;
				string word = "";

				while (ExtractWord(inputMessage, Whitespaces, out word, ref nextoffset))
				{
					// Only words of 3 to 24 characters are counted; the limit check runs after
					// insertion, so the table can end with MaxWords+1 keys.
					if ((word.Length>2)&&(word.Length<25))
					{
						if (words.ContainsKey(Prefix+word))
						{
							words[Prefix+word] = Sys.Convert.ToInt32(words[Prefix+word])+1;
						}
						else
						{
							words.Add(Prefix+word, 1);
						}

						if (words.Count>MaxWords) break;
					}

					// offset keeps the previous position, so the loop stops when ExtractWord made
					// no progress or the end of the text is reached.
					if (offset==nextoffset) break;
					if (nextoffset>=inputMessage.Length) break;

					offset = nextoffset;
				}
			}
			catch (Sys.Exception e)
			{
				LogUtils.LogToFile(e);
			}
		}

		/// <summary>
		/// A word is the text strictly between two delimiters found from offset onward, and offset
		/// moves to the closing delimiter so it opens the next word; with space and comma as
		/// delimiters, "a hello, x" yields "hello", then an empty word between comma and space,
		/// then false, so "x" is never returned.
		/// </summary>
		private static bool ExtractWord(string InputText, char[] Whitespaces, out string word, ref int offset)
		{
			word = "";

			try
			{
				int startoffset = InputText.IndexOfAny(Whitespaces, offset);

				if (startoffset!=-1)
				{
					int endoffset = InputText.IndexOfAny(Whitespaces, startoffset+1);

					if (endoffset!=-1)
					{
						if ((endoffset-startoffset-1)>0)
						{
							word = InputText.Substring(startoffset+1, endoffset-startoffset-1);
						}
								
						offset = endoffset;
						return true;
					}
				}
			}
			catch (Sys.Exception e)
			{
				LogUtils.LogToFile(e);
			}

			return false;
		}

		private static void HTMLPass(string InputText, ref Hashtable words, int MaxWords)
		{
			try
			{
				string inputHTML = MiscUtils.StripLineBreaks(InputText.ToLower(), " ");

				int startoffset = 0;
				string tag;

				while (ExtractTag(inputHTML, out tag, ref startoffset))
				{
					string tagvalue="";

					// bgcolor is tried before color because "color" also matches inside "bgcolor".
					if (ExtractTagValue(tag, "bgcolor", out tagvalue))
					{
						tagvalue = "tag*" + tagvalue;
					}
					else if (ExtractTagValue(tag, "color", out tagvalue))
					{
						tagvalue = "tag*" + tagvalue;
					}
					else if (ExtractTagValue(tag, "size", out tagvalue))
					{
						tagvalue = "tag*" + tagvalue;
					}

					// The lengths include the 4-character prefix, so the taken text must be 3 to
					// 20 characters; tags with no matched attribute leave an empty value and are
					// skipped.
					if ((tagvalue.Length>6)&&(tagvalue.Length<25))
					{
						if (words.ContainsKey(tagvalue))
						{
							words[tagvalue] = Sys.Convert.ToInt32(words[tagvalue])+1;
						}
						else
						{
							words.Add(tagvalue, 1);
						}

						if (words.Count>MaxWords) break;
					}

					// ExtractTag leaves the offset on the '<', so stepping one past it moves the
					// search on to the next tag.
					startoffset++;
				}
			}
			catch (Sys.Exception e)
			{
				LogUtils.LogToFile(e);
			}
		}

		private static bool ExtractTag(string InputText, out string Tag, ref int offset)
		{
			Tag = "";

			try
			{
				int startoffset = InputText.IndexOf("<", offset);

				if (startoffset!=-1)
				{
					int endoffset = InputText.IndexOf(">", startoffset);

					if (endoffset!=-1)
					{
						Tag = InputText.Substring(startoffset, endoffset-startoffset+1);
								
						offset = startoffset;
						return true;
					}
				}
			}
			catch (Sys.Exception e)
			{
				LogUtils.LogToFile(e);
			}

			return false;
		}
	
		private static bool ExtractTagValue(string tag, string find, out string tagvalue)
		{
			tagvalue="";

			try
			{
				int startoffset = tag.IndexOf(find);

				if (startoffset!=-1)
				{
					// The value runs from the attribute name to the first space, slash or '>', so
					// for <font color=red> it is "color=red".
					int endoffset = tag.Substring(startoffset).IndexOfAny(" />".ToCharArray());

					if (endoffset!=-1)
					{
						endoffset = endoffset + startoffset;
						tagvalue = tag.Substring(startoffset, endoffset-startoffset);

						return true;
					}
				}
			}
			catch (Sys.Exception e)
			{
				LogUtils.LogToFile(e);
			}

			return false;
		}

		private static void StoreToBayesianFilter(Code4 cb, string DataPath, Hashtable words, bool Legitimate)
		{
			try
			{
				Data4 db = new Data4(cb, MiscUtils.CreatePathFilename(DataPath, "PP4_BAYESIAN"));

				Field4 a = new Field4(db, "WORD");
				Field4 b = new Field4(db, "WORD_HASH");
				Field4 c = new Field4(db, "LEG_CNT");
				Field4 d = new Field4(db, "NON_CNT");

				db.select("TAG_WORD");

				foreach (DictionaryEntry co in words)
				{
					// A seek result of 0 is treated as an existing row for the key, whose count is
					// raised under a full lock.
					if (db.seek(co.Key.ToString())==0)
					{
						db.lockAll();

						if (Legitimate)
							c.assignInt(c.getInt()+1);
						else
							d.assignInt(d.getInt()+1);

						db.unlock();
					}
					else
					{
						db.lockAppend();			
						db.appendStart();

						db.blank();
						// New rows store the key with a trailing null character, the .NET string
						// hash code and a count of 1 in the matching column.
						a.assign(co.Key.ToString() + (char)0);
						b.assignInt(co.Key.ToString().GetHashCode());

						if (Legitimate)
							c.assignInt(1);
						else
							d.assignInt(1);
							
						db.append();
						db.unlock();
					}
				}

				db.close();
			} 
			catch (Sys.Exception e)
			{
				LogUtils.LogToFile(e);
			}
		}
	}
}
