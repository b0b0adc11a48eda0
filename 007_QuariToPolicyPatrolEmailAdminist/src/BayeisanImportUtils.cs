/*
 * Builds the word statistics for a Bayesian spam filter from sample messages, taken either from a
 * tab-separated export file or from the .eml items of a WebDAV folder. Both entry points open the
 * PP4_BAYESIAN table ordered by its TAG_WORD tag and read the delimiter set and the per-message
 * token cap from system parameters. Each message becomes a Hashtable mapping token to occurrence
 * count: ContentPass adds plain words, with subject words prefixed "sub*", and HTMLPass adds color
 * and size attributes prefixed "tag*". AddToBayesianFilter then raises the legitimate or spam
 * counter of every token, and a message counter parameter is increased. A progress form tracks the
 * work.
 */
using System;
using System.IO;
using System.Collections;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.GridControl;
using Xceed.SmartUI.Controls.ButtonPanel;
using System.Windows.Forms;
using Xceed.SmartUI.Controls.ToolBar;
using Xceed.SmartUI.Controls.TaskPane;
using Xceed.SmartUI.Util;
using Xceed.SmartUI.ErrorProvider;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using System.Text;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Web;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public partial class BayeisanImportUtils
	{
		/// <summary>
		/// ImportCSV
		/// </summary>
		/// <param name="ParentForm"></param>
		/// <param name="cb"></param>
		/// <param name="filename"></param>
		/// <param name="Legitimate"></param>
		public static bool ImportCSV(Form ParentForm, CodeBase.Code4 cb, string filename, bool Legitimate)
		{																							// create a new progress form
			ProgressFormEx	progress = new ProgressFormEx(ParentForm, ResourceUtils.GetString("PP4_ANTISPAM_BAYESIANIMPORT_PROGRESS_IMPORTMESSAGES"), true);
			CodeBase.Data4	table_bayesian = new CodeBase.Data4(cb, "PP4_BAYESIAN");
			if (cb.errorCode != 0)																	// anything wrong?
			{
				cb.errorCode = 0;																	// reset error code for mastercode
				return false;
			}
			CodeBase.Tag4	tag_bayesian_word = new CodeBase.Tag4(table_bayesian, "TAG_WORD");		// select tag "TAG_WORD"
			// Selecting TAG_WORD makes the later seek calls in AddToBayesianFilter look rows up by
			// word.
			table_bayesian.select(tag_bayesian_word);

			try
			{
				// The string is used as a set of single delimiter characters. ExtractWord treats
				// any one of them as a word boundary.
				char[]	Whitespaces = DataUtils.GetSystemParameter(cb,
																   "SYS_BAYESIAN_WHITESPACES",
																   " '`\"&*()+-<>?#@;:|\\/,.[]{}").ToCharArray();

				// HTMLPass and ContentPass stop once the hashtable holds more than this many
				// entries. With 250, one message contributes at most 251 distinct tokens.
				int	MaxWords = DataUtils.GetSystemParameterInt(cb, "SYS_BAYESIAN_MAXWORDS", 250);

				FileStream		fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
				StreamReader	sr = new StreamReader(fs);

				// The first line is the header naming the tab-separated columns. If the file is
				// empty this is null, and the resulting exception is reported by the catch block
				// below.
				string			str = sr.ReadLine();
				PP_ImportColumn[]	ImportColumns = ResolveImportColumns(str);
				int				imported = 0;
				// Returning here still runs the finally block, which closes the table and the
				// progress form.
				if (!HasImportColumns(ImportColumns))
					return false;

				// Progress is measured in bytes: the maximum is the file length and each record
				// reports the current stream position.
				progress.ShowStatus((int)fs.Length);
				
				string[]		columns;
				// The loop ends when no record is left or the user cancels. Cancel is only checked
				// after a whole record has been stored.
				do
				{
					columns = ReadEmailColumnsEx(sr, ImportColumns.Length);
					if (columns == null)
						break;

					Hashtable	words = new Hashtable();
					for (int sub = 0; sub<ImportColumns.Length; sub++)
					{
						if (ImportColumns[sub].bImport)
						{
							// Padding both sides with a space lets ExtractWord, which needs a
							// delimiter before and after a word, also return the first and last
							// words. For example, " buy now " yields "buy" and "now".
							string	text = MiscUtils.StripLineBreaks(" " + columns[sub] + " ", " ");
							// Columns that look like HTML get attribute tokens from HTMLPass and
							// then still go through ContentPass, so tag text is also split into
							// plain words.
							if (text.ToUpper().IndexOf("<HTML") != -1 || text.ToUpper().IndexOf("<BODY") != -1)
							{
								if (text.Length > 0)
									HTMLPass(text, ref words, MaxWords);
							}
							if (text.Length > 0)
							{
								// ColName was uppercased in the constructor, so a "Subject" header
								// matches here. A BETREFF column is imported but counted without
								// the "sub*" prefix.
								if (ImportColumns[sub].ColName.Equals("SUBJECT")) // <- ENGLISH!!
								{
									ContentPass(text, Whitespaces, "sub*", ref words, MaxWords);
								}
								else
								{
									ContentPass(text, Whitespaces, "", ref words, MaxWords);
								}
							}
						}
					}
					
					// update database
					AddToBayesianFilter(table_bayesian, words, Legitimate);
					// increate the statistical info
					if (Legitimate)
						DataUtils.SystemParameterIncrease(cb, "SYS_BAYESIAN_NOLEGMESSAGES");
					else
						DataUtils.SystemParameterIncrease(cb, "SYS_BAYESIAN_NOSPAMMESSAGES");

					imported++;

					// update progress form
					progress.UpdateStatus((int)fs.Position);
				}
				while (!progress.Cancel);

				sr.Close();
				fs.Close();

				return true;
			}
			
			catch (Exception e)
			{
				// Any failure, including a file that cannot be opened, is shown in a message box.
				// The method then falls through to return false after the finally block.
				progress.Hide();
				MessageBox.Show(
					ParentForm,
					ResourceUtils.GetString("PP4_ANTISPAM_BAYESIANIMPORT_ERROR", e.Message),
					ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
					MessageBoxButtons.OK,
					MessageBoxIcon.Error); 
			}
			finally
			{
				// This runs for both the success and the failure path inside the try.
				table_bayesian.close();
				progress.CloseIt();
			}
			return false;
		}

		/// <summary>
		/// Describes one header column and whether its text is fed to the word passes.
		/// </summary>
		private struct					PP_ImportColumn
		{
			public string				ColName;
			public bool					bImport;

			public PP_ImportColumn(string Col, bool Import)
			{
				ColName = Col.ToUpper();
				bImport = Import;
			}
		}

		/// <summary>
		/// Splits the header on tabs. For example, "From\tSubject\tBody" gives FROM (skipped),
		/// SUBJECT and BODY (imported). Consecutive tabs or a trailing tab produce empty,
		/// non-imported columns. The resulting count, one more than the number of tabs, fixes how
		/// many fields ReadEmailColumnsEx collects per record.
		/// </summary>
		private static PP_ImportColumn[]	ResolveImportColumns(string HeaderLine)
		{
			ArrayList	tokens = new ArrayList();

			int offset = 0;
			int col;
			do
			{
				col = HeaderLine.IndexOf("\t", offset);
				string str = "";
				if (col != -1)
				{
					str = HeaderLine.Substring(offset, col-offset);
					offset = col+1;
				}
				else
				{
					str = HeaderLine.Substring(offset);
					offset = -1;
				}
				// The recognised names IMPORT, SUBJECT, BODY, BETREFF and TEXT are compared
				// case-insensitively.
				tokens.Add(new PP_ImportColumn(str,
					 									(str.ToUpper().Equals("IMPORT") ||
														 str.ToUpper().Equals("SUBJECT") ||
														 str.ToUpper().Equals("BODY") ||
														 str.ToUpper().Equals("BETREFF") ||	// also german
														 str.ToUpper().Equals("TEXT"))));		// und english
			}
			while (offset != -1);

			PP_ImportColumn[]	result = new PP_ImportColumn[tokens.Count];
			for (int sub = 0; sub<tokens.Count; sub++)
				result[sub] = (PP_ImportColumn)tokens[sub];

			return result;
		}

		private static bool	HasImportColumns(PP_ImportColumn[] Importcolumns)
		{
			foreach (PP_ImportColumn IC in Importcolumns)
			{
				if (IC.bImport)
					return true;
			}
			return false;
		}

		
		/// <summary>
		/// Reads one record character by character. A tab outside quotes moves to the next column,
		/// while a tab inside quotes becomes a space. A lone double quote toggles quoted mode, and
		/// a doubled quote is consumed without adding anything. A CR outside quotes ends the
		/// record. An LF is not special and lands in the column text.
		/// </summary>
		private static string[]	ReadEmailColumnsEx(StreamReader sr, int columnCount)
		{
			string[]		result = null;						// the result
			StringBuilder[] columns = new StringBuilder[columnCount];	// the data
																// init columns
			int				col = 0;							// the current column number
			bool			inside_string = false;				// flag, if we're inside a token
			bool			finished = false;					// flag, if the line is complete
			for (int sub = 0; sub<columns.Length; sub++)
				columns[sub] = new StringBuilder();
																// read first char
			char			ch = (char)sr.Read();

			// 65535 is the -1 that StreamReader.Read returns at end of stream, cast to char. A
			// stream already at its end makes the method return null.
			if (ch != 65535)
			{
			do
			{						
				switch (ch)
				{
					case '\t':												// tab => new column
						{
							if (inside_string)
								columns[col].Append(" ");
							else
								col++;										// goto next column

							// A record with more fields than the header has its remaining text, up
							// to and including the next CR, discarded, so nothing is written past
							// the array.
							if (col == columnCount)
							{
								while (sr.Peek() != -1 && sr.Read() != '\r')
									;
								finished = true;
							}

							break;
						}
					case '"':												// quite sign => enter in token
						if (sr.Peek() != '"')
							inside_string = !inside_string;					// change context
						else
							sr.Read();
						break;
					case '\r':												// outside a token the CR ends the line
												{
													if (inside_string)
														columns[col].Append(ch);
													else
														finished = true;
													break;
												}
					default:												// otherwise just add the character
						columns[col].Append(ch);
						break;
				}
				if (finished)
					break;
																			// read next char
				ch = (char)sr.Read();
			}
			while (ch != 65535);
			
			// Reaching end of stream also ends the record, so a last line without a CR is still
			// returned.
			result = new string[columnCount];
			for (int sub = 0; sub<columnCount; sub++)
			{
				if (columns[sub] != null)
					result[sub] = columns[sub].ToString();
				else
					result[sub] = "";
			}
			}
			return result;
		}
		
		/// <summary>
		/// Parse the html content
		/// </summary>
		/// <param name="InputText"></param>
		/// <param name="words"></param>
		private static void HTMLPass(string InputText, ref Hashtable words, int MaxWords)
		{
			// Lowercasing lets the attribute names match and makes the tokens case-insensitive.
			// For example, <FONT COLOR=#FF0000 SIZE=3> becomes "tag*color=#ff0000". Because
			// bgcolor is tried first, only one attribute per tag is counted, and size is counted
			// only when no color is present.
			string		text = MiscUtils.StripLineBreaks(InputText.ToLower(), " ");
			int			offset = 0;
			string		tag = "";
			
			while (ExtractTag(text, out tag, ref offset))
			{
				string	tagvalue = "";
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

				// "tag*" takes 4 characters, so the attribute text must be 3 to 20 characters
				// long. A tag with none of the three attributes leaves tagvalue empty and adds
				// nothing.
				if (tagvalue.Length > 6 && tagvalue.Length < 25)
				{
					if (words.ContainsKey(tagvalue))
						words[tagvalue] = Convert.ToInt32(words[tagvalue])+1;
					else
						words.Add(tagvalue, 1);
					if (words.Count > MaxWords)
						return;
				}
				// ExtractTag leaves offset on the '<' it found, so this increment is what moves
				// the search on to the next tag.
				offset++;
			}
		}
		/// <summary>
		/// extracts the next tag from the inputtext
		/// </summary>
		/// <param name="InputText"></param>
		/// <param name="Tag"></param>
		/// <param name="offset"></param>
		/// <returns></returns>
		private static bool ExtractTag(string InputText, out string Tag, ref int offset)
		{
			Tag = "";
			// Returns the text from the next '<' through the first following '>'. It fails when no
			// complete tag remains, which ends HTMLPass.
			int tag = InputText.IndexOf("<", offset);
			if (tag != -1)
			{
				int tagend = InputText.IndexOf(">", tag);
				if (tagend != -1)
				{
					Tag = InputText.Substring(tag, tagend - tag + 1);
					offset = tag;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Exctracts the given value of the given tag
		/// </summary>
		/// <param name="tag">the tag</param>
		/// <param name="find">the tagname</param>
		/// <param name="tagvalue"></param>
		/// <returns></returns>
		private static bool ExtractTagValue(string tag, string find, out string tagvalue)
		{
			tagvalue = "";
			// Matches the first occurrence of the name anywhere in the tag, so "color" also hits
			// inside "bgcolor". It takes the text up to the next space, '/' or '>'. For example,
			// <td bgcolor="red"> gives bgcolor="red". A tag from ExtractTag always ends in '>', so
			// a found name always has an end.
			int bg = tag.IndexOf(find);
			if (bg != -1)
			{
				int bgend = tag.Substring(bg).IndexOfAny(" />".ToCharArray());
				if (bgend != -1)
				{
					bgend = bgend + bg;
					tagvalue = tag.Substring(bg, bgend - bg);
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// parse the content by the whitespaces
		/// </summary>
		/// <param name="InputText"></param>
		/// <param name="Whitespaces"></param>
		/// <param name="words"></param>
		private static void	ContentPass(string InputText, char[] Whitespaces, string Prefix, ref Hashtable words, int MaxWords)
		{
			string		text = MiscUtils.StripLineBreaks(InputText, " ");
			int			lastoffset = -1;
			int			offset = 0;
			string		word = "";

			while (ExtractWord(text, Whitespaces, out word, ref offset))
			{
				// Words of 3 to 24 characters are counted, so "a" and "is" are dropped. With
				// Prefix "sub*", " buy now " stores "sub*buy" and "sub*now" with count 1.
				if (word.Length > 2 && word.Length < 25)
				{
					if (words.ContainsKey(Prefix + word))
						words[Prefix + word] = Convert.ToInt32(words[Prefix + word])+1;
					else
						words.Add(Prefix + word, 1);
					if (words.Count > MaxWords)
						return;
				}

				// ExtractWord moves offset forward on every success. This check stops the loop if
				// it ever does not, and the next one stops it at the end of the text.
				if (lastoffset == offset)
					break;
				if (offset >= text.Length)
					return;
				lastoffset = offset;
			}
		}
	
		/// <summary>
		/// extracts the next word
		/// </summary>
		/// <param name="InputText"></param>
		/// <param name="Whitespaces"></param>
		/// <param name="word"></param>
		/// <returns></returns>
		private static bool ExtractWord(string InputText, char[] Whitespaces, out string word, ref int offset)
		{
			word = "";
			// The word is the text strictly between the first delimiter at or after offset and the
			// next one. offset is left on that ending delimiter, which then starts the following
			// word. Adjacent delimiters give an empty word but still return true, and text after
			// the last delimiter is never returned.
			int wordstart = InputText.IndexOfAny(Whitespaces, offset);
			if (wordstart != -1)
			{
				int wordend = InputText.IndexOfAny(Whitespaces, wordstart+1);
				if (wordend != -1)
				{
					if (wordend-wordstart-1 > 0)
						word = InputText.Substring(wordstart+1, wordend-wordstart-1);
					offset = wordend;
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// adds all words with there values to the bayesian filter table
		/// </summary>
		/// <param name="table_bayesian"></param>
		/// <param name="words"></param>
		private static void AddToBayesianFilter(CodeBase.Data4 table_bayesian, Hashtable words, bool Legitimate)
		{
			// Each distinct token raises a counter by exactly one per message, whatever its count
			// in the hashtable.
			CodeBase.Field4 fld_bayesian_word = new CodeBase.Field4(table_bayesian, "WORD");
			CodeBase.Field4 fld20_bayesian_word_hash = new CodeBase.Field4(table_bayesian, "WORD_HASH");
			CodeBase.Field4 fld_bayesian_leg_cnt = new CodeBase.Field4(table_bayesian, "LEG_CNT");
			CodeBase.Field4 fld_bayesian_non_cnt = new CodeBase.Field4(table_bayesian, "NON_CNT");
			foreach (DictionaryEntry kvp in words)
			{
				// The code treats 0 from seek as an existing row. That row has only the counter
				// for the chosen class increased, under a lock.
				if (table_bayesian.seek(kvp.Key.ToString()) == 0)
				{
					table_bayesian.lockAll();
					if (Legitimate)
						fld_bayesian_leg_cnt.assignInt(fld_bayesian_leg_cnt.getInt()+1);
					else
						fld_bayesian_non_cnt.assignInt(fld_bayesian_non_cnt.getInt()+1);
					table_bayesian.unlock();
				}
				else
				{
					// A new row gets the word with a trailing "\0", the .NET string hash in
					// WORD_HASH, and 1 in the chosen counter. The other counter stays blank.
					table_bayesian.lockAppend();
					table_bayesian.appendStart();
					table_bayesian.blank();
					fld_bayesian_word.assign(kvp.Key.ToString() + "\0");
					fld20_bayesian_word_hash.assignInt(kvp.Key.ToString().GetHashCode());
					if (Legitimate)
						fld_bayesian_leg_cnt.assignInt(1);
					else
						fld_bayesian_non_cnt.assignInt(1);
					table_bayesian.append();
					table_bayesian.unlock();
				}
			}
		}

		/// <summary>
		/// Accepts a server certificate only when certificateProblem is 0, meaning no validation
		/// problem was reported.
		/// </summary>
		public class CertPolicy : ICertificatePolicy
		{
			public bool CheckValidationResult(ServicePoint srvPoint, X509Certificate certificate, WebRequest request, int certificateProblem)
			{
				return certificateProblem == 0;
			}
		}
		/// <summary>
		/// imports an virtual folder via WebDAV
		/// </summary>
		/// <param name="ParentForm"></param>
		/// <param name="szPath"></param>
		/// <param name="szUserDomain"></param>
		/// <param name="szUsername"></param>
		/// <param name="szPassword"></param>
		/// <param name="Legitimate"></param>
		public static bool	ImportWebDAV(Form ParentForm, CodeBase.Code4 cb, string szPath, string szUserDomain, string szUsername,
			string szPassword, bool UseNTLM, bool UseSSL, bool SearchSubFolders, bool Legitimate, out string ErrorMessage)
		{
			ErrorMessage = "";
			ProgressFormEx	progress = new ProgressFormEx(ParentForm, ResourceUtils.GetString("PP4_ANTISPAM_BAYESIANIMPORT_PROGRESS_IMPORTMESSAGES"), true);
			
			szPath = szPath.ToLower();
			if (UseSSL)
				szPath = szPath.Replace("http://", "https://");
			else
				szPath = szPath.Replace("https://", "http://");

			CodeBase.Data4	table_bayesian = new CodeBase.Data4(cb, "PP4_BAYESIAN");
			if (cb.errorCode != 0)
			{
				cb.errorCode = 0;
				// Unlike ImportCSV, a table open failure is reported through ErrorMessage rather
				// than a message box.
				ErrorMessage = "Database error";
				return false;
			}
			CodeBase.Tag4	tag_bayesian_word = new CodeBase.Tag4(table_bayesian, "TAG_WORD");
			table_bayesian.select(tag_bayesian_word);

			char[]	Whitespaces = DataUtils.GetSystemParameter(cb,
				"SYS_BAYESIAN_WHITESPACES",
				" '`\"&*()+-<>?#@;:|\\/,.[]{}").ToCharArray();
			int		MaxWords = DataUtils.GetSystemParameterInt(cb, "SYS_BAYESIAN_MAXWORDS", 250);
			try
			{
				// An empty listing is requested once more before being treated as a folder with no
				// items.
				ArrayList FolderItems = GetFolderItems(szPath, szUsername, szPassword, szUserDomain, SearchSubFolders, UseNTLM);

				// try again
				if (FolderItems.Count == 0)
					FolderItems = GetFolderItems(szPath, szUsername, szPassword, szUserDomain, SearchSubFolders, UseNTLM);

				// Progress counts listed items, and every item steps it, including ones skipped
				// for not ending in .eml.
				progress.ShowStatus(FolderItems.Count);
				foreach (string uri in FolderItems)
				{
					if (uri.ToUpper().EndsWith(".EML"))
					{
						// A failure on one message is swallowed, so that message is simply not
						// counted and the loop goes on.
						try
						{
							string	content = GetEmailContent(uri, szUsername, szPassword, szUserDomain, UseNTLM);
							CDO.Message	msg = new CDO.Message();
							ADODB.Stream stream = msg.GetStream();

							msg.AutoGenerateTextBody = true;
							stream.Type = ADODB.StreamTypeEnum.adTypeText;
							stream.WriteText(content, ADODB.StreamWriteEnum.adWriteChar);
							stream.Flush();
							// The raw message text is loaded through the CDO stream. Reassigning
							// HTMLBody with AutoGenerateTextBody set lets CDO build TextBody from
							// the HTML part.
							msg.HTMLBody = msg.HTMLBody;

							Hashtable	words = new Hashtable();

							if (msg.Subject.Length > 0)
								ContentPass(msg.Subject, Whitespaces, "sub*", ref words, MaxWords);

							if (msg.HTMLBody.Length > 0)
								HTMLPass(msg.HTMLBody, ref words, MaxWords);

							if (msg.TextBody.Length > 0)
								ContentPass(msg.TextBody, Whitespaces, "", ref words, MaxWords);

							// Unlike the CSV path, a message yielding no tokens neither touches
							// the table nor raises a message counter.
							if (words.Count > 0)
							{
								// update database
								AddToBayesianFilter(table_bayesian, words, Legitimate);
								// increase the statistical info
								if (Legitimate)
									DataUtils.SystemParameterIncrease(cb, "SYS_BAYESIAN_NOLEGMESSAGES");
								else
									DataUtils.SystemParameterIncrease(cb, "SYS_BAYESIAN_NOSPAMMESSAGES");
							}
							stream = null;
							msg = null;
						}
						catch {}
					}
					progress.StepStatus();
				}
			}
			catch (Exception e)
			{
				// A failure outside a single message, such as the folder listing, stops the loop.
				// The method reports success only when ErrorMessage is still empty.
				ErrorMessage = e.Message;
			}
			// These run after both success and a caught failure, since the exception does not
			// leave the method.
			table_bayesian.close();
			progress.CloseIt();

			return (ErrorMessage.Length == 0);
		}
	}
}
