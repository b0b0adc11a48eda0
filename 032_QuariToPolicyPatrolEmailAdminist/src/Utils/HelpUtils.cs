/*
 * Opens pages of the compiled PP4.chm help file from the administration UI. All three entry points
 * locate the file the same way: they read the HelpPath value through RegUtils, append PP4.chm,
 * check that the file exists, and only then call the Windows Forms Help class with the calling
 * control as parent. ShowHelpIndex opens the index and ShowHelp opens a topic the caller names.
 * The ShowWizardHelp overloads first pick a topic from the component's DLL filename, the calling
 * control's Name and, on some pages, a keyword or tab index. Failures to find or open the file are
 * reported in message boxes rather than thrown, and no state is kept between calls.
 */
using System;
using System.Text;
using System.Windows.Forms;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// Displays Help file specific content for a particular control/wizard
	/// </summary>
	public class HelpUtils
	{
		/// <summary>
		/// Shows the PolicyPatrol help file.
		/// </summary>
		public static void ShowHelpIndex(Control sender)
		{
			// The whole lookup sits inside the try, so a failure while reading HelpPath, combining
			// the path or opening the viewer ends in an error box instead of propagating to the
			// caller.
			try
			{
				// HelpPath is used as the folder that holds the help file, and PP4.chm is appended
				// on the next line. A folder value such as Help gives Help\PP4.chm as the file
				// that is checked.
				string sFilename = RegUtils.GetPPString("HelpPath");
                sFilename = System.IO.Path.Combine(sFilename, "PP4.chm");
				// Checking for the file first lets the message name the exact path that was tried.
				// The early return keeps Help.ShowHelpIndex from being called with a file that is
				// not there.
				if (!System.IO.File.Exists(sFilename))
				{
					// The resource key HELPUTILS_HELPFILENOTFOUND is looked up together with a
					// text that embeds the tried path. The caption comes from
					// MSGBOX_ERROR_CAPTION, the same pair used by every error box in this class.
					MessageBox.Show(ResourceUtils.GetString("HELPUTILS_HELPFILENOTFOUND", "File not found (" + sFilename + ")"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				// sender is passed as the parent control of the help window; it is not used for
				// anything else in this method.
				Help.ShowHelpIndex(sender, sFilename);
			}
			catch(Exception ex)
			{
				// Any exception, including one from the registry read or from Path.Combine, is
				// shown with its Message passed in place of the path text. It is not rethrown, so
				// the caller carries on as if the call had returned normally.
				MessageBox.Show(ResourceUtils.GetString("HELPUTILS_HELPFILENOTFOUND", ex.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Shows help using the provided link.
		/// </summary>
		public static void ShowHelp(Control sender, string Link)
		{
			// Same location, existence check and error handling as ShowHelpIndex; only the final
			// Help call differs.
			try
			{
				// The HelpPath-plus-PP4.chm resolution is repeated in ShowHelpIndex, here, and in
				// ShowWizardHelp. A change to the help folder or file name has to be made in each
				// copy.
				string sFilename = RegUtils.GetPPString("HelpPath");
                sFilename = System.IO.Path.Combine(sFilename, "PP4.chm");
				if(!System.IO.File.Exists(sFilename))
				{
					MessageBox.Show(ResourceUtils.GetString("HELPUTILS_HELPFILENOTFOUND", "File not found (" + sFilename + ")"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				// Link is appended to "PP4.chm::", so it must be a topic path inside the help
				// file; Security.htm, for example, becomes PP4.chm::Security.htm. Link is not
				// checked, and a null or empty Link yields just PP4.chm:: because string
				// concatenation treats null as empty.
				Help.ShowHelp(sender, sFilename, "PP4.chm::" + Link);
			}
			catch(Exception ex)
			{
				// As in ShowHelpIndex, the exception text replaces the path in the not-found
				// message and nothing is rethrown.
				MessageBox.Show(ResourceUtils.GetString("HELPUTILS_HELPFILENOTFOUND", ex.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}


		/// <summary>
		/// Shows help for a specific wizard component.
		/// </summary>
		public static void ShowWizardHelp(Control sender, PP_Component component)
		{
			// The shortest overload passes an empty AdditionalInfo, and the next overload adds
			// TabIndex 0. With an empty keyword, pages that switch on AdditionalInfo resolve only
			// where a default branch exists; ucStep1_IPRNG, for example, gives IPRangeWizard1.htm.
			// The other keyword pages end in the not-implemented message.
			ShowWizardHelp(sender, component, "");
		}
		/// <summary>
		/// Shows help for a specific wizard component.
		/// </summary>
		public static void ShowWizardHelp(Control sender, PP_Component component, string AdditionalInfo)
		{
			// TabIndex is fixed at 0 here. It matters only for the PP4_KASPERSKY.DLL action page,
			// where 0 selects InfectedMessages.htm.
			ShowWizardHelp(sender, component, AdditionalInfo, 0);
		}
		/// <summary>
		/// Shows help for a specific wizard component.
		/// </summary>
		public static void ShowWizardHelp(Control sender, PP_Component component, string AdditionalInfo, int TabIndex)
		{
			// sHelpFile stays empty unless some case below assigns it. That empty value is what
			// routes the call to the not-implemented box at the end.
			string sHelpFile = "";
			// sHelp later holds the full path of PP4.chm, kept separate from the topic name in
			// sHelpFile.
			string sHelp = "";

            // The component DLL filename is upper-cased before matching, so PP4_Rules.dll and
            // PP4_RULES.DLL pick the same branch, while sender.Name below is compared
            // case-sensitively. This switch runs outside any try, so a null component, descriptor
            // or filename throws to the caller instead of producing a message box. A filename not
            // listed leaves the topic empty.
            switch (component.ComponentDescriptor.Filename.ToUpper())
			{
				case ("PP4_ANTISPAM.DLL"):
					// Within a component, the calling control's Name picks the page. Names such as
					// ucStep2_email or ucStepModified appear under several components and lead to
					// different pages or conditions, so the component branch has to be matched
					// before the control name.
					switch(sender.Name)
					{
						// Antispam Configuration Pages
						case ("ucStep_ConfigExcludeIP"):
							sHelpFile = "ExclusionsIPChecking.htm";
							break;
						case ("ucStep_ConfigExcludeHelo"):
							sHelpFile = "ExclusionsDomains.htm";
							break;
						case ("ucStep_ConfigDMZ"):
							sHelpFile = "ExclusionsDMZ.htm";
							break;

						// Antispam SpamReport
						case ("ucStep_ASReport"):
							sHelpFile = "SpamReport.htm";
							break;

						// DNSBL Wizard
						case ("ucStep0_DNSBL"):
						case ("ucStep1_DNSBL"):
						case ("ucStep3_DNSBL"):
							// The outer labels group the three DNSBL pages, and this inner switch
							// on the same Name tells them apart; each grouped label lands on its
							// own inner case. ucStep3_DNSBL opens DNSBLWizard2.htm, so step
							// numbers in control names and topic names do not line up one to one.
							switch(sender.Name)
							{
								case ("ucStep0_DNSBL"):
									sHelpFile = "DNSBLWizard0.htm";
									break;
								case ("ucStep1_DNSBL"):
									sHelpFile = "DNSBLWizard1.htm";
									break;
								case ("ucStep3_DNSBL"):
									sHelpFile = "DNSBLWizard2.htm";
									break;
							}
							break;

						// SURBL Wizard
						case ("ucStep0_SURBL"):
						case ("ucStep1_SURBL"):
						case ("ucStep3_SURBL"):
							// SURBL pages follow the same grouped pattern, again with
							// ucStep3_SURBL opening the page numbered 2.
							switch(sender.Name)
							{
								case ("ucStep0_SURBL"):
									sHelpFile = "SURBLWizard0.htm";
									break;
								case ("ucStep1_SURBL"):
									sHelpFile = "SURBLWizard1.htm";
									break;
								case ("ucStep3_SURBL"):
									sHelpFile = "SURBLWizard2.htm";
									break;
							}
							break;

						// IP Range Wizard
						case("ucStep0_IPRNG"):
							sHelpFile = "IPRangeWizard0.htm";
							break;
						case("ucStep1_IPRNG"):
							// Only the keyword IPBLACKLIST switches this page to
							// IPRangeBlacklist.htm. Any other value, including the empty string
							// from the shorter overloads, falls to the default IPRangeWizard1.htm.
							switch(AdditionalInfo)
							{
								case ("IPBLACKLIST"):
									sHelpFile = "IPRangeBlacklist.htm";
									break;
								default:
									sHelpFile = "IPRangeWizard1.htm";
									break;
							}
							break;
						case("ucStep2_IPRNG"):
							sHelpFile = "IPRangeWizard2.htm";
							break;
						// The step numbering is offset here as well: ucStep4_IPRNG opens
						// IPRangeWizard3.htm.
						case("ucStep4_IPRNG"):
							sHelpFile = "IPRangeWizard3.htm";
							break;		
								
						// Recipient Lookup Wizard
						case("ucStep0_RECIP"):
							sHelpFile = "RecipientLookupWizard0.htm";
							break;
						case("ucStep1_RECIP"):
							sHelpFile = "RecipientLookupWizard1.htm";
							break;
						// The third recipient-lookup step has one control per directory source,
						// and each control name maps to its own page.
						case("ucStep2_RECIP_AD"):
							sHelpFile = "RecipientLookupWizardAD.htm";
							break;
						case("ucStep2_RECIP_EX55"):
							sHelpFile = "RecipientLookupWizardEX55.htm";
							break;
						case("ucStep2_RECIP_LDAP"):
							sHelpFile = "RecipientLookupWizardOther.htm";
							break;
						case("ucStep2_RECIP_FILTER"):
							sHelpFile = "RecipientLookupWizardEmailDomain.htm";
							break;

						// misc antispam options
						case ("ucStep1_SpamHeaders"):
							sHelpFile = "ASCProperties.htm";
							break;
						case ("ucStep1_SpamLanguages"):
							sHelpFile = "LanguagesProp.htm";
							break;
						case ("ucStep2_email"):
							// This antispam ucStep2_email page has no default. The topic comes
							// only from EMAILWHITELIST, EMAILBLACKLIST or CR, and any other
							// keyword leaves sHelpFile empty. The same control name under
							// PP4_TEMPLATES.DLL or PP4_FILTERS.DLL opens a fixed page instead.
							switch(AdditionalInfo)
							{
								case ("EMAILWHITELIST"):
									sHelpFile = "EmailWhitelistFIlter.htm";
									break;
								case ("EMAILBLACKLIST"):
									sHelpFile = "EmailBlacklistFilter.htm";
									break;
								case ("CR"):
									sHelpFile = "CREmailNotification.htm";
									break;
							}
						break;
						case ("ucStep2_word"):
							// Same rule for word lists: only WORDWHITELIST and WORDBLACKLIST
							// resolve, and an empty keyword yields the not-implemented message.
							switch(AdditionalInfo)
							{
								case ("WORDWHITELIST"):
									sHelpFile = "WordPhraseWhitelist.htm";
									break;
								case ("WORDBLACKLIST"):
									sHelpFile = "WordPhraseFilter.htm";
									break;
							}
							break;

						// wizard control pages
						case ("ucStepModified"):
							// Unlike the other components, the antispam Modified page opens only
							// for the seven keywords listed. Any other keyword, including an empty
							// one, leaves the topic empty.
							switch(AdditionalInfo)
							{
								case ("EMAILWHITELIST"):
								case ("WORDWHITELIST"):
								case ("EMAILBLACKLIST"):
								case ("WORDBLACKLIST"):
								case ("SPAMCHAR"):
								case ("SPAMCHARLANG"):
								case ("CR"):
									sHelpFile = "Modified.htm";
									break;
							}
							break;
						// The security page in this branch needs no keyword.
						case ("ucStepSecurity"):
							sHelpFile = "Security.htm";
							break;
					
						// action control
						case ("ucStep_Action"):
							// The shared action page takes its topic purely from the keyword
							// naming the antispam check; BAYESIAN, for example, gives
							// BayesianFilterActions.htm. Keywords not listed here, such as
							// EMAILWHITELIST or CR, leave the topic empty.
							switch(AdditionalInfo)
							{
								case ("SPF"):
									sHelpFile = "SPFRecordAction.htm";
									break;
								case ("BAYESIAN"):
									sHelpFile = "BayesianFilterActions.htm";
									break;
								case ("EMAILBLACKLIST"):
									sHelpFile = "EmailBlacklistActions.htm";
									break;
								case ("WORDBLACKLIST"):
									sHelpFile = "WordPhraseActions.htm";
									break;
								case ("IPBLACKLIST"):
									sHelpFile = "IPRangeActions.htm";
									break;
								case ("SPAMCHAR"):
									sHelpFile = "ASCActions.htm";
									break;
								case ("SPAMCHARLANG"):
									sHelpFile = "LanguagesActions.htm";
									break;
							}
							break;
					}
					break;
				
				// template wizard
				case("PP4_TEMPLATES.DLL"):
					// Each template type has its own step-2 control and topic.
					switch(sender.Name)
					{	
						case ("ucStep0"):
					        sHelpFile = "TemplateWizard0.htm";
							break;
						case ("ucStep1"):
							sHelpFile = "TemplateWizard1.htm";
							break;
						// Here ucStep2_email opens TemplateWizard2Email.htm whatever
						// AdditionalInfo holds, unlike the antispam branch above.
						case ("ucStep2_email"):
							sHelpFile = "TemplateWizard2Email.htm";
							break;
						case ("ucStep2_tag"):
							sHelpFile = "TemplateWizard2Tag.htm";
							break;
						case ("ucStep2_disclaimer"):
							sHelpFile = "TemplateWizard2Dis.htm";
							break;
						case ("ucStep3"):
							sHelpFile = "TemplateWizard3.htm";
							break;		
						case ("ucStepModified"):
							sHelpFile = "Modified.htm";
							break;
						case ("ucStepSecurity"):
							sHelpFile = "Security.htm";
							break;
					}
					break;
				
				// filter wizard
				case("PP4_FILTERS.DLL"):
					// Filter wizard pages map one to one. The step-2 controls for word, file and
					// email filters go to pages 2a, 2b and 2c.
					switch(sender.Name)
					{	
						case ("ucStep0"):
							sHelpFile = "FilterWizard0.htm";
							break;
						case ("ucStep1"):
							sHelpFile = "FilterWizard1.htm";
							break;
						case ("ucStep2_word"):
							sHelpFile = "FilterWizard2a.htm";
							break;
						case ("ucStep2_file"):
							sHelpFile = "FilterWizard2b.htm";
							break;
						case ("ucStep2_email"):
							sHelpFile = "FilterWizard2c.htm";
							break;	
						case ("ucStep3"):
							sHelpFile = "FilterWizard3.htm";
							break;	
						case ("ucStepModified"):
							sHelpFile = "Modified.htm";
							break;
						case ("ucStepSecurity"):
							sHelpFile = "Security.htm";
							break;
					}
					break;
				
				// folder agent
				case("PP4_AGENTS.DLL"):
					// The folder agent has four step controls plus the shared modified and
					// security pages.
					switch(sender.Name)
					{
						case ("ucStep0"):
							sHelpFile = "FolderAgent0.htm";
							break;
						case ("ucStep1"):
							sHelpFile = "FolderAgent1.htm";
							break;
						case ("ucStep2"):
							sHelpFile = "FolderAgent2.htm";
							break;
						case ("ucStep3"):
							sHelpFile = "FolderAgent3.htm";
							break;
						case ("ucStepModified"):
							sHelpFile = "Modified.htm";
							break;
						case ("ucStepSecurity"):
							sHelpFile = "Security.htm";
							break;
					}
					break;
				
				// language wizard
				case("PP4_LANGUAGES.DLL"):
					switch(sender.Name)
					{
						case ("ucStep0"):
							sHelpFile = "LanguagesWizard0.htm";
							break;
						case ("ucStep1"):
							sHelpFile = "LanguagesWizard1.htm";
							break;
						case ("ucStep2"):
							sHelpFile = "LanguagesWizard2.htm";
							break;
						case ("ucStepModified"):
							sHelpFile = "Modified.htm";
							break;
						case ("ucStepSecurity"):
							sHelpFile = "Security.htm";
							break;
					}
					break;
				
				// user wizard 
				case("PP4_USERS.DLL"):
					// This branch covers the import pages, and ucStep0 and ucImportStep0 both open
					// UsersWizard0.htm.
					switch(sender.Name)
					{
						// user import wizard
						case ("ucStep0"):
						case ("ucImportStep0"):
							sHelpFile = "UsersWizard0.htm";
							break;
						case ("ucImportStep1"):
							sHelpFile = "UsersWizard1.htm";
							break;
						case ("ucImportStep2_AD"):
							sHelpFile = "UsersWizard2AD.htm";
							break;
						case ("ucImportStep2_Ex55"):
							sHelpFile = "UsersWizard2X55.htm";
							break;
						case ("ucImportStep2_Notes"):
							sHelpFile = "UsersWizard2Notes.htm";
							break;
						case ("ucImportStep2_Manual"):
							// The manual entry control also serves as the user properties page.
							// The keyword USERPROPERTIES opens UserProperties.htm, and anything
							// else opens UsersWizard2Manual.htm.
							switch(AdditionalInfo)
							{
								case "USERPROPERTIES":
									sHelpFile = "UserProperties.htm";
									break;
								default:
									sHelpFile = "UsersWizard2Manual.htm";
									break;
							}
							break;
						// ucImportStep3 opens UsersWizard3AD.htm for every import source.
						case ("ucImportStep3"):
							sHelpFile = "UsersWizard3AD.htm";
							break;
						case ("ucStepModified"):
							sHelpFile = "Modified.htm";
							break;
						case ("ucStepSecurity"):
							sHelpFile = "Security.htm";
							break;
					}
					break;
				
				// folder wizard
				case("PP4_FOLDERS.DLL"):
					switch(sender.Name)
					{
						case ("ucStep0"):
							sHelpFile = "FolderWizard0.htm";
							break;
						case ("ucStep1"):
							// Both branches of this switch give FolderWizard1.htm, so
							// FOLDERPROPERTIES and any other keyword lead to the same topic.
							switch(AdditionalInfo)
							{
								case "FOLDERPROPERTIES":
									sHelpFile = "FolderWizard1.htm";
									break;
								default:
									sHelpFile = "FolderWizard1.htm";
									break;
							}
							break;
						case ("ucStep2"):
							sHelpFile = "FolderWizard2.htm";
							break;
						case ("ucStep3"):
							sHelpFile = "FolderWizard3.htm";
							break;
						case ("ucStep4"):
							sHelpFile = "FolderWizard4.htm";
							break;
						case ("ucStepModified"):
							sHelpFile = "Modified.htm";
							break;
						case ("ucStepSecurity"):
							sHelpFile = "Security.htm";
							break;
					}
					break;
				
				// rule wizard
				case("PP4_RULES.DLL"):
					// The rule wizard has nine step controls, then one control per rule condition
					// and one per rule action. The condition and action mappings are repeated in
					// the disclaimer and compression branches below, so a new condition or action
					// control needs an entry in each branch where it is used.
					switch(sender.Name)
					{
						// rule wizard control pages
						case ("ucStep0"):
							sHelpFile = "RuleWizard0.htm";
							break;
						case ("ucStep1"):
							sHelpFile = "RuleWizard1.htm";
							break;
						case ("ucStep2"):
							sHelpFile = "RuleWizard2.htm";
							break;
						case ("ucStep3"):
							sHelpFile = "RuleWizard3.htm";
							break;
						case ("ucStep4"):
							sHelpFile = "RuleWizard4.htm";
							break;
						case ("ucStep5"):
							sHelpFile = "RuleWizard5.htm";
							break;
						case ("ucStep6"):
							sHelpFile = "RuleWizard6.htm";
							break;
						case ("ucStep7"):
							sHelpFile = "RuleWizard7.htm";
							break;
						case ("ucStep8"):
							sHelpFile = "RuleWizard7.htm";
							break;		// there is no context for classification display -- action
						// rule conditions
						case ("ucCondMsgSize"):
							sHelpFile = "MessageSize.htm";
							break;
						case ("ucCondMsgDate"):
							sHelpFile = "MessageDate.htm";
							break;
						case ("ucCondMsgPriority"):
							sHelpFile = "MessagePriority.htm";
							break;
						case ("ucCondMsgSens"):
							sHelpFile = "MessageSensitivity.htm";
							break;
						case ("ucCondMsgFormat"):
							sHelpFile = "MessageFormat.htm";
							break;
						case ("ucCondMsgLanguage"):
							sHelpFile = "MessageLanguage.htm";
							break;
						case ("ucCondMsgReport"):
							sHelpFile = "MessageIsReport.htm";
							break;
						case ("ucCondSenderInFilter"):
							sHelpFile = "SenderAddressExists.htm";
							break;
						case ("ucCondRecipientInFilter"):
							sHelpFile = "RecipientAddressExists.htm";
							break;
						case ("ucCondRecipientCount"):
							sHelpFile = "NumberOfRecipients.htm";
							break;
						case ("ucCondHeaderInFilter"):
							sHelpFile = "HeadersContainWord.htm";
							break;
						case ("ucCondHeaderNameValue"):
							sHelpFile = "HeaderNameValueExists.htm";
							break;
						case ("ucCondSubjectInFilter"):
							sHelpFile = "SubjectContainsWord.htm";
							break;
						case ("ucCondBodyInFilter"):
							sHelpFile = "BodyContainsWord.htm";
							break;
						case ("ucCondFileExists"):
							sHelpFile = "AttachmentExists.htm";
							break;
						case ("ucCondFileSize"):
							sHelpFile = "AttachmentSize.htm";
							break;
						case ("ucCondFileSpoofed"):
							sHelpFile = "AttachmentSpoofed.htm";
							break;
						case ("ucCondFileInFilter"):
							sHelpFile = "AttachmentNameType.htm";
							break;
						case ("ucCondFileWordInFilter"):
							sHelpFile = "AttachmentContainsWord.htm";
							break;
						case ("ucCondFileCount"):
							sHelpFile = "NumberOfAttachments.htm";
							break;
						// rule actions
						case ("ucActPriMove"):
							sHelpFile = "MoveMessage.htm";
							break;
						case("ucActPriRedirect"):
							sHelpFile = "RedirectMessage.htm";
							break;
						case("ucActAddTag"):
							sHelpFile = "AddTagToSubject.htm";
							break;
						case("ucActAddXHeader"):
							sHelpFile = "AddXHeader.htm";
							break;
						case("ucActReplaceInSubj"):
							sHelpFile = "ReplaceWordInSubject.htm";
							break;
						case("ucActAddAttach"):
							sHelpFile = "AddAttachments.htm";
							break;
						case("ucActRemoveAttach"):
							sHelpFile = "RemoveAttachments.htm";
							break;
						case("ucActSetPriority"):
							sHelpFile = "ChangeMessagePriority.htm";
							break;
						case("ucActChangeFrom"):
							sHelpFile = "ChangeFromAddress.htm";
							break;
						case("ucActChangeReplyTo"):
							sHelpFile = "ChangeReplyToAddress.htm";
							break;
						case("ucActCustomDSN"):
							sHelpFile = "CustomizeDSN.htm";
							break;
						case("ucActSendBCC"):
							sHelpFile = "SendBlindCopy.htm";
							break;
						case("ucActPrint"):
							sHelpFile = "PrintMessage.htm";
							break;
						case("ucActSaveAddAttach"):
							sHelpFile = "SaveAttachments.htm";
							break;
						case("ucActEmailNotification"):
							sHelpFile = "SendEmailNotification.htm";
							break;
						case("ucActNetMsgNotification"):
							sHelpFile = "SendNetworkMessage.htm";
							break;
						case("ucActAddSenderFilter"):
							sHelpFile = "AddSenderToFilter.htm";
							break;
						case("ucActAddRecipientFilter"):
							sHelpFile = "AddRecipientToFilter.htm";
							break;
						case("ucActRemoveSenderFilter"):
							sHelpFile = "RemoveSenderFromFilter.htm";
							break;
						case("ucActRemoveRecipientFilter"):
							sHelpFile = "RemoveRecipientFromFilter.htm";
							break;
						case("ucActRunApplication"):
							sHelpFile = "RunApplication.htm";
							break;
						case("ucActAddDisclaimer"):
							sHelpFile = "AddDisclaimer.htm";
							break;
						case("ucActCompress"):
							sHelpFile = "CompressZipArchives.htm";
							break;
						case("ucActDecompress"):
							sHelpFile = "decompressZipArchives.htm";
							break;
						// ucActLogMessage appears only in this branch. Under the disclaimer and
						// compression components the same control name leaves the topic empty.
						case("ucActLogMessage"):
							sHelpFile = "LogMessageToFile.htm";
							break;
						// modified/security control page
						case ("ucStepModified"):
							sHelpFile = "Modified.htm";
							break;
						case ("ucStepSecurity"):
							sHelpFile = "Security.htm";
							break;
					}
					break;
				
				// disclaimer rule wizard
				case("PP4_DISCLAIMERS.DLL"):
					// Disclaimer rules have eight step pages with their own topics, but they share
					// the condition and action topics of the rule wizard.
					switch(sender.Name)
					{
						// rule wizard control pages
						case ("ucStep0"):
							sHelpFile = "DisclaimerRuleWizard0.htm";
							break;
						case ("ucStep1"):
							sHelpFile = "DisclaimerRuleWizard1.htm";
							break;
						case ("ucStep2"):
							sHelpFile = "DisclaimerRuleWizard2.htm";
							break;
						case ("ucStep3"):
							sHelpFile = "DisclaimerRuleWizard3.htm";
							break;
						case ("ucStep4"):
							sHelpFile = "DisclaimerRuleWizard4.htm";
							break;
						case ("ucStep5"):
							sHelpFile = "DisclaimerRuleWizard5.htm";
							break;
						case ("ucStep6"):
							sHelpFile = "DisclaimerRuleWizard6.htm";
							break;
						case ("ucStep7"):
							sHelpFile = "DisclaimerRuleWizard7.htm";
							break;
						// rule conditions
						case ("ucCondMsgSize"):
							sHelpFile = "MessageSize.htm";
							break;
						case ("ucCondMsgDate"):
							sHelpFile = "MessageDate.htm";
							break;
						case ("ucCondMsgPriority"):
							sHelpFile = "MessagePriority.htm";
							break;
						case ("ucCondMsgSens"):
							sHelpFile = "MessageSensitivity.htm";
							break;
						case ("ucCondMsgFormat"):
							sHelpFile = "MessageFormat.htm";
							break;
						case ("ucCondMsgLanguage"):
							sHelpFile = "MessageLanguage.htm";
							break;
						case ("ucCondMsgReport"):
							sHelpFile = "MessageIsReport.htm";
							break;
						case ("ucCondSenderInFilter"):
							sHelpFile = "SenderAddressExists.htm";
							break;
						case ("ucCondRecipientInFilter"):
							sHelpFile = "RecipientAddressExists.htm";
							break;
						case ("ucCondRecipientCount"):
							sHelpFile = "NumberOfRecipients.htm";
							break;
						case ("ucCondHeaderInFilter"):
							sHelpFile = "HeadersContainWord.htm";
							break;
						case ("ucCondHeaderNameValue"):
							sHelpFile = "HeaderNameValueExists.htm";
							break;
						case ("ucCondSubjectInFilter"):
							sHelpFile = "SubjectContainsWord.htm";
							break;
						case ("ucCondBodyInFilter"):
							sHelpFile = "BodyContainsWord.htm";
							break;
						case ("ucCondFileExists"):
							sHelpFile = "AttachmentExists.htm";
							break;
						case ("ucCondFileSize"):
							sHelpFile = "AttachmentSize.htm";
							break;
						case ("ucCondFileSpoofed"):
							sHelpFile = "AttachmentSpoofed.htm";
							break;
						case ("ucCondFileInFilter"):
							sHelpFile = "AttachmentNameType.htm";
							break;
						case ("ucCondFileWordInFilter"):
							sHelpFile = "AttachmentContainsWord.htm";
							break;
						case ("ucCondFileCount"):
							sHelpFile = "NumberOfAttachments.htm";
							break;
						// rule actions
						case ("ucActPriMove"):
							sHelpFile = "MoveMessage.htm";
							break;
						case("ucActPriRedirect"):
							sHelpFile = "RedirectMessage.htm";
							break;
						case("ucActAddTag"):
							sHelpFile = "AddTagToSubject.htm";
							break;
						case("ucActAddXHeader"):
							sHelpFile = "AddXHeader.htm";
							break;
						case("ucActReplaceInSubj"):
							sHelpFile = "ReplaceWordInSubject.htm";
							break;
						case("ucActAddAttach"):
							sHelpFile = "AddAttachments.htm";
							break;
						case("ucActRemoveAttach"):
							sHelpFile = "RemoveAttachments.htm";
							break;
						case("ucActSetPriority"):
							sHelpFile = "ChangeMessagePriority.htm";
							break;
						case("ucActChangeFrom"):
							sHelpFile = "ChangeFromAddress.htm";
							break;
						case("ucActChangeReplyTo"):
							sHelpFile = "ChangeReplyToAddress.htm";
							break;
						case("ucActCustomDSN"):
							sHelpFile = "CustomizeDSN.htm";
							break;
						case("ucActSendBCC"):
							sHelpFile = "SendBlindCopy.htm";
							break;
						case("ucActPrint"):
							sHelpFile = "PrintMessage.htm";
							break;
						case("ucActSaveAddAttach"):
							sHelpFile = "SaveAttachments.htm";
							break;
						case("ucActEmailNotification"):
							sHelpFile = "SendEmailNotification.htm";
							break;
						case("ucActNetMsgNotification"):
							sHelpFile = "SendNetworkMessage.htm";
							break;
						case("ucActAddSenderFilter"):
							sHelpFile = "AddSenderToFilter.htm";
							break;
						case("ucActAddRecipientFilter"):
							sHelpFile = "AddRecipientToFilter.htm";
							break;
						case("ucActRemoveSenderFilter"):
							sHelpFile = "RemoveSenderFromFilter.htm";
							break;
						case("ucActRemoveRecipientFilter"):
							sHelpFile = "RemoveRecipientFromFilter.htm";
							break;
						case("ucActRunApplication"):
							sHelpFile = "RunApplication.htm";
							break;
						case("ucActAddDisclaimer"):
							sHelpFile = "AddDisclaimer.htm";
							break;
						case("ucActCompress"):
							sHelpFile = "CompressZipArchives.htm";
							break;
						case("ucActDecompress"):
							sHelpFile = "decompressZipArchives.htm";
							break;
						case ("ucStepModified"):
							sHelpFile = "Modified.htm";
							break;
						case ("ucStepSecurity"):
							sHelpFile = "Security.htm";
							break;
					}
					break;
				
				// compression rule wizard
				case("PP4_COMPRESSION.DLL"):
					// Compression rules have the same layout as the disclaimer branch, with
					// CompressionRuleWizard pages for steps 0 to 7.
					switch(sender.Name)
					{
						// rule wizard control pages
						case ("ucStep0"):
							sHelpFile = "CompressionRuleWizard0.htm";
							break;
						case ("ucStep1"):
							sHelpFile = "CompressionRuleWizard1.htm";
							break;
						case ("ucStep2"):
							sHelpFile = "CompressionRuleWizard2.htm";
							break;
						case ("ucStep3"):
							sHelpFile = "CompressionRuleWizard3.htm";
							break;
						case ("ucStep4"):
							sHelpFile = "CompressionRuleWizard4.htm";
							break;
						case ("ucStep5"):
							sHelpFile = "CompressionRuleWizard5.htm";
							break;
						case ("ucStep6"):
							sHelpFile = "CompressionRuleWizard6.htm";
							break;
						case ("ucStep7"):
							sHelpFile = "CompressionRuleWizard7.htm";
							break;
						// rule conditions
						case ("ucCondMsgSize"):
							sHelpFile = "MessageSize.htm";
							break;
						case ("ucCondMsgDate"):
							sHelpFile = "MessageDate.htm";
							break;
						case ("ucCondMsgPriority"):
							sHelpFile = "MessagePriority.htm";
							break;
						case ("ucCondMsgSens"):
							sHelpFile = "MessageSensitivity.htm";
							break;
						case ("ucCondMsgFormat"):
							sHelpFile = "MessageFormat.htm";
							break;
						case ("ucCondMsgLanguage"):
							sHelpFile = "MessageLanguage.htm";
							break;
						case ("ucCondMsgReport"):
							sHelpFile = "MessageIsReport.htm";
							break;
						case ("ucCondSenderInFilter"):
							sHelpFile = "SenderAddressExists.htm";
							break;
						case ("ucCondRecipientInFilter"):
							sHelpFile = "RecipientAddressExists.htm";
							break;
						case ("ucCondRecipientCount"):
							sHelpFile = "NumberOfRecipients.htm";
							break;
						case ("ucCondHeaderInFilter"):
							sHelpFile = "HeadersContainWord.htm";
							break;
						case ("ucCondHeaderNameValue"):
							sHelpFile = "HeaderNameValueExists.htm";
							break;
						case ("ucCondSubjectInFilter"):
							sHelpFile = "SubjectContainsWord.htm";
							break;
						case ("ucCondBodyInFilter"):
							sHelpFile = "BodyContainsWord.htm";
							break;
						case ("ucCondFileExists"):
							sHelpFile = "AttachmentExists.htm";
							break;
						case ("ucCondFileSize"):
							sHelpFile = "AttachmentSize.htm";
							break;
						case ("ucCondFileSpoofed"):
							sHelpFile = "AttachmentSpoofed.htm";
							break;
						case ("ucCondFileInFilter"):
							sHelpFile = "AttachmentNameType.htm";
							break;
						case ("ucCondFileWordInFilter"):
							sHelpFile = "AttachmentContainsWord.htm";
							break;
						case ("ucCondFileCount"):
							sHelpFile = "NumberOfAttachments.htm";
							break;
						// rule actions
						case ("ucActPriMove"):
							sHelpFile = "MoveMessage.htm";
							break;
						case("ucActPriRedirect"):
							sHelpFile = "RedirectMessage.htm";
							break;
						case("ucActAddTag"):
							sHelpFile = "AddTagToSubject.htm";
							break;
						case("ucActAddXHeader"):
							sHelpFile = "AddXHeader.htm";
							break;
						case("ucActReplaceInSubj"):
							sHelpFile = "ReplaceWordInSubject.htm";
							break;
						case("ucActAddAttach"):
							sHelpFile = "AddAttachments.htm";
							break;
						case("ucActRemoveAttach"):
							sHelpFile = "RemoveAttachments.htm";
							break;
						case("ucActSetPriority"):
							sHelpFile = "ChangeMessagePriority.htm";
							break;
						case("ucActChangeFrom"):
							sHelpFile = "ChangeFromAddress.htm";
							break;
						case("ucActChangeReplyTo"):
							sHelpFile = "ChangeReplyToAddress.htm";
							break;
						case("ucActCustomDSN"):
							sHelpFile = "CustomizeDSN.htm";
							break;
						case("ucActSendBCC"):
							sHelpFile = "SendBlindCopy.htm";
							break;
						case("ucActPrint"):
							sHelpFile = "PrintMessage.htm";
							break;
						case("ucActSaveAddAttach"):
							sHelpFile = "SaveAttachments.htm";
							break;
						case("ucActEmailNotification"):
							sHelpFile = "SendEmailNotification.htm";
							break;
						case("ucActNetMsgNotification"):
							sHelpFile = "SendNetworkMessage.htm";
							break;
						case("ucActAddSenderFilter"):
							sHelpFile = "AddSenderToFilter.htm";
							break;
						case("ucActAddRecipientFilter"):
							sHelpFile = "AddRecipientToFilter.htm";
							break;
						case("ucActRemoveSenderFilter"):
							sHelpFile = "RemoveSenderFromFilter.htm";
							break;
						case("ucActRemoveRecipientFilter"):
							sHelpFile = "RemoveRecipientFromFilter.htm";
							break;
						case("ucActRunApplication"):
							sHelpFile = "RunApplication.htm";
							break;
						case("ucActAddDisclaimer"):
							sHelpFile = "AddDisclaimer.htm";
							break;
						case("ucActCompress"):
							sHelpFile = "CompressZipArchives.htm";
							break;
						case("ucActDecompress"):
							sHelpFile = "decompressZipArchives.htm";
							break;
						// modified/security control page
						case ("ucStepModified"):
							sHelpFile = "Modified.htm";
							break;
						case ("ucStepSecurity"):
							sHelpFile = "Security.htm";
							break;
					}
					break;
				
				// Kaspersky Antivirus
				case ("PP4_KASPERSKY.DLL"):
					switch(sender.Name)
					{
						case("ucStep_Action"):
							// TabIndex picks the topic: 0 gives InfectedMessages.htm, 1 gives
							// SuspiciousMessages.htm, and any other value leaves the topic empty.
							// Only the four-argument overload can pass a value other than 0.
							switch(TabIndex)
							{
								case(0):
									sHelpFile = "InfectedMessages.htm";
									break;
								case(1):
									sHelpFile = "SuspiciousMessages.htm";
									break;
							}							
							break;								
						case ("ucStepModified"):
							sHelpFile = "Modified.htm";
							break;
						case ("ucStepSecurity"):
							sHelpFile = "Security.htm";
							break;	
						// The notification page reuses the topic that the rule action for email
						// notifications opens.
						case("ucStep_Notification"):
							sHelpFile = "SendEmailNotification.htm";
							break;
					}
					break;

				// autoreply agent wizard
				case("PP4_AUTOREPLY.DLL"):
					// The auto-reply agent has five step controls, ucStep0 to ucStep4, each with
					// its own numbered topic.
					switch(sender.Name)
					{	
						case ("ucStep0"):
							sHelpFile = "AutoReplyWizard0.htm";
							break;
						case ("ucStep1"):
							sHelpFile = "AutoReplyWizard1.htm";
							break;
						case ("ucStep2"):
							sHelpFile = "AutoReplyWizard2.htm";
							break;	
						case ("ucStep3"):
							sHelpFile = "AutoReplyWizard3.htm";
							break;	
						case ("ucStep4"):
							sHelpFile = "AutoReplyWizard4.htm";
							break;	
						case ("ucStepModified"):
							sHelpFile = "Modified.htm";
							break;
						case ("ucStepSecurity"):
							sHelpFile = "Security.htm";
							break;
					}
					break;
				
				// pop3 connector wizard
				case("PP4_POP3.DLL"):
					// The POP3 connector has three step controls with numbered topics plus the
					// shared modified and security pages.
					switch(sender.Name)
					{
						case ("ucStep0"):
							sHelpFile = "POP3Wizard0.htm";
							break;
						case ("ucStep1"):
							sHelpFile = "POP3Wizard1.htm";
							break;
						case ("ucStep2"):
							sHelpFile = "POP3Wizard2.htm";
							break;
						case ("ucStepModified"):
							sHelpFile = "Modified.htm";
							break;
						case ("ucStepSecurity"):
							sHelpFile = "Security.htm";
							break;
					}
					break;
				
				// schedule wizard
				case("PP4_SCHEDULES.DLL"):
					// Schedules follow the same three-step layout as the POP3 branch.
					switch(sender.Name)
					{
						case ("ucStep0"):
							sHelpFile = "ScheduleWizard0.htm";
							break;
						case ("ucStep1"):
							sHelpFile = "ScheduleWizard1.htm";
							break;
						case ("ucStep2"):
							sHelpFile = "ScheduleWizard2.htm";
							break;
						case ("ucStepModified"):
							sHelpFile = "Modified.htm";
							break;
						case ("ucStepSecurity"):
							sHelpFile = "Security.htm";
							break;
					}
					break;
				
				// attachment map agent
				case("PP4_ATTACHMAPS.DLL"):
					switch(sender.Name)
					{	
						// Both steps of the attachment-map agent open the same AttachmentMaps.htm
						// topic.
						case ("ucStep0"):
							sHelpFile = "AttachmentMaps.htm";
							break;
						case ("ucStep1"):
							sHelpFile = "AttachmentMaps.htm";
							break;
					
						case ("ucStepModified"):
							sHelpFile = "Modified.htm";
							break;
						case ("ucStepSecurity"):
							sHelpFile = "Security.htm";
							break;
					}
					break;
			}

			// A non-empty topic means some case matched. An unknown component filename, an
			// unlisted control name, or a keyword or tab index with no branch all end in the else.
			if(sHelpFile.Length > 0)
			{
				try
				{
					// The file is located only after a topic was found, so an unmatched page shows
					// the not-implemented box even if PP4.chm is absent.
					sHelp = RegUtils.GetPPString("HelpPath");
					sHelp = System.IO.Path.Combine(sHelp, "PP4.chm");
					if(!System.IO.File.Exists(sHelp))
					{
						MessageBox.Show(ResourceUtils.GetString("HELPUTILS_HELPFILENOTFOUND", "File not found (" + sHelp + ")"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					// This is the same call ShowHelp makes, with the chosen topic in place of the
					// caller's link.
					Help.ShowHelp(sender, sHelp, "PP4.chm::" + sHelpFile);
				}
				catch(Exception ex)
				{
					// Exceptions from locating or opening the file are caught here, but an
					// exception from the component switch above is not.
					MessageBox.Show(ResourceUtils.GetString("HELPUTILS_HELPFILENOTFOUND", ex.Message), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else
			{
				// This box uses the information icon and MSGBOX_INFORMATION_CAPTION rather than
				// the error pair, because reaching it means no topic is mapped for this
				// combination, not that locating the help file failed.
				MessageBox.Show(ResourceUtils.GetString("HELPUTILS_HELPNOTIMPLEMENTED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
	}
}
