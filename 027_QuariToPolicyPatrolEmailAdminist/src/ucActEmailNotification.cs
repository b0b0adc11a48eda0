/*
 * Edits the settings of an email notification rule action, turning a pipe-separated setting string
 * into checkbox, textbox and Tag state and back again. SetData clears every option, then reads
 * two-letter-prefixed tokens and looks each template ID up in the PP4_TEMPLATES table for its
 * display name. GetData rebuilds the string from the checked options together with a comma-joined
 * description, and ValidateSelection checks that state beforehand. The browse buttons open user or
 * template pickers, which write template IDs into each textbox's Tag and display names into its
 * Text; GetData writes the Tag, not the Text. SetData has to run first, because every browse
 * handler reaches the computer and database through the Folder it stores.
 */
using System;
using System.Reflection;
using System.Drawing;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    /// <summary>
    /// Rule dialog page for the email notification action, laid out as a From row and then three
    /// rows of paired options (sender/recipient, their managers, administrator/other), each option
    /// being a checkbox that enables a read-only template box and its browse button.
    /// </summary>
    public class ucActEmailNotification : ucBaseRuleDialog
    {
        private Panel panelFrom;
        private TextBox txtFrom;
        private Button btnFrom;
        private Panel panelAccept_3;
        private Panel panelAcceptOther;
        /// <summary>
        /// Like the other txtAccept* template boxes, Text shows the template name and Tag holds the
        /// template ID string; a null Tag means no template has been chosen.
        /// </summary>
        private TextBox txtAcceptOther;
        private Panel panelAcceptOtherRight2;
        private Button btnAcceptOther;
        private Panel panelAcceptOther_Sep1;
        private Panel panelAcceptOtherAddress;
        /// <summary>
        /// Free-text address list for the Other option, typed by hand or built by the user picker;
        /// GetData writes it as the AD token and also uses it as the description entry.
        /// </summary>
        private TextBox txtAcceptOtherAddress;
        private Button btnAcceptOtherAddress;
        private Panel panelAcceptOtherRight1;
        private CheckBox chkAcceptOther;
        private Panel panelAccept_Left_3;
        private Panel panelAcceptAdministrator;
        private TextBox txtAcceptAdministrator;
        private Panel panelAcceptAdministratorRight;
        private Button btnAcceptAdministrator;
        private CheckBox chkAcceptAdministrator;
        private Panel panelAccept_Left3_Sep1;
        /// <summary>
        /// Hidden picture boxes whose only role is to carry the resource images returned by
        /// CaptionImage and CategoryImage.
        /// </summary>
        private PictureBox picCaption;
        public PictureBox picCategory;
        private Label lblFrom;
        private Panel panelAccept_1;
        private Panel panelAcceptRecipient;
        private TextBox txtAcceptRecipient;
        private Panel panelAcceptRecipientRight;
        private Button btnAcceptRecipient;
        private CheckBox chkAcceptRecipient;
        private Panel panelAccept_Left_1;
        private Panel panelAcceptSender;
        private TextBox txtAcceptSender;
        private Panel panelAcceptSenderRight;
        private Button btnAcceptSender;
        private CheckBox chkAcceptSender;
        private Panel panelAccept_Left1_Sep1;
        private Panel panelAcceptSep1;
        private Panel panelAccept_2;
        private Panel panelAcceptRecipientManager;
        private TextBox txtAcceptRecipientManager;
        private Panel panelAcceptRecipientManagerRight;
        private Button btnAcceptRecipientManager;
        private CheckBox chkAcceptRecipientManager;
        private Panel panelAccept_Left_2;
        private Panel panelAcceptSenderManager;
        private TextBox txtAcceptSenderManager;
        private Panel panelAcceptSenderManagerRight;
        private Button btnAcceptSenderManager;
        private CheckBox chkAcceptSenderManager;
        private Panel panelAccept_Left2_Sep1;
        private Panel panel1;
        private Panel panelAcceptSep2;
        private Panel panelOptionsTop;
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose's null check skips
        /// it.
        /// </summary>
        private System.ComponentModel.Container components = null;

        private BaseAction Action = null;
        /// <summary>
        /// Null until SetData runs; the template lookups in SetData and every browse handler reach
        /// the computer and its components through it.
        /// </summary>
        private PP_Folder Folder = null;

        /// <summary>
        /// Builds the controls, restores the saved size and replaces the designer's placeholder
        /// texts with localized strings; an exception is shown in an error dialog and not rethrown,
        /// so the control can come out partly set up.
        /// </summary>
        public ucActEmailNotification(BaseAction Action)
        {
            try
            {
                InitializeComponent();
                // Runs after InitializeComponent so the saved size overrides the designer size;
                // Dispose saves it again through SaveControlSize.
                LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
                lblFrom.Text = ResourceUtils.GetString("PP4_RULES_FRMSENDNOTIFICATION_LBLFROM");
                btnFrom.Text = ResourceUtils.GetString("BTN_BROWSE");
                chkAcceptSender.Text = ResourceUtils.GetString("PP4_RULES_FRMSENDNOTIFICATION_CHKSENDER");
                chkAcceptRecipient.Text = ResourceUtils.GetString("PP4_RULES_FRMSENDNOTIFICATION_CHKRECIPIENT");
                chkAcceptSenderManager.Text = ResourceUtils.GetString("PP4_RULES_FRMSENDNOTIFICATION_CHKSENDERMANAGER");
                chkAcceptRecipientManager.Text = ResourceUtils.GetString("PP4_RULES_FRMSENDNOTIFICATION_CHKRECIPIENTMANAGER");
                chkAcceptAdministrator.Text = ResourceUtils.GetString("PP4_RULES_FRMSENDNOTIFICATION_CHKADMINISTRATOR");
                chkAcceptOther.Text = ResourceUtils.GetString("PP4_RULES_FRMSENDNOTIFICATION_CHKOTHER");
                btnAcceptSender.Text = ResourceUtils.GetString("BTN_BROWSE");
                btnAcceptRecipient.Text = ResourceUtils.GetString("BTN_BROWSE");
                btnAcceptSenderManager.Text = ResourceUtils.GetString("BTN_BROWSE");
                btnAcceptRecipientManager.Text = ResourceUtils.GetString("BTN_BROWSE");
                btnAcceptAdministrator.Text = ResourceUtils.GetString("BTN_BROWSE");
                btnAcceptOtherAddress.Text = ResourceUtils.GetString("BTN_BROWSE");
                btnAcceptOther.Text = ResourceUtils.GetString("BTN_BROWSE");

                // Assigned last, so if any earlier step throws, Action stays null.
                this.Action = Action;
            }
            catch (Exception e)
            {
                frmException frmErr = new frmException(e);
                frmErr.ShowDialog();
            }
        }

        /// <summary>
        /// Saves the control size only on an explicit dispose, and does so before base.Dispose so
        /// the size is still readable; errors are shown, not propagated.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }
            catch (Exception e)
            {
                frmException frmErr = new frmException(e);
                frmErr.ShowDialog();
            }
        }

        /// <summary>
        /// Both images come from the resource file through the hidden picture boxes set up in
        /// InitializeComponent.
        /// </summary>
        public override System.Drawing.Image CaptionImage
        {
            get { return picCaption.Image; }
        }

        public override System.Drawing.Image CategoryImage
        {
            get { return picCategory.Image; }
        }

        /// <summary>
        /// Fixed at 600 by 350; the height is larger than the 256 given in InitializeComponent.
        /// </summary>
        public override System.Drawing.Size MinimumSize
        {
            get
            {
                return new Size(600, 350);
            }
        }

        /// <summary>
        /// Loads a stored setting string into the controls. Tokens are separated by '|' and start
        /// with a two-letter code: FR for the From text, AS/AR/AM/AN/AA/AO for a template ID per
        /// option, and AD for the Other address.
        /// </summary>
        public override void SetData(PP_Folder Folder, string Data)
        {
            try
            {
                // Stored before parsing because every template lookup below goes through
                // Folder.Component.Computer.Codebase.
                this.Folder = Folder;
                // Resets all options so nothing is left over from an earlier call; txtFrom is not
                // reset, so Data without an FR token keeps the previous From text.
                chkAcceptSender.Checked = false;
                chkAcceptRecipient.Checked = false;
                chkAcceptSenderManager.Checked = false;
                chkAcceptRecipientManager.Checked = false;
                chkAcceptAdministrator.Checked = false;
                chkAcceptOther.Checked = false;
                txtAcceptSender.Text = "";
                txtAcceptRecipient.Text = "";
                txtAcceptSenderManager.Text = "";
                txtAcceptRecipientManager.Text = "";
                txtAcceptAdministrator.Text = "";
                txtAcceptOther.Text = "";
                txtAcceptOtherAddress.Text = "";

                // Clearing the Tags makes ValidateSelection treat every option as unchosen until a
                // token or a picker sets it again.
                txtAcceptSender.Tag = null;
                txtAcceptRecipient.Tag = null;
                txtAcceptSenderManager.Tag = null;
                txtAcceptRecipientManager.Tag = null;
                txtAcceptAdministrator.Tag = null;
                txtAcceptOther.Tag = null;
                txtAcceptOtherAddress.Tag = null;

                // Empty Data leaves everything in the reset state.
                if (Data.Length > 0)
                {
                    // Splits on the single character '|', so no value can contain '|'; for example
                    // "FRx|AS12|AO7" gives the three items "FRx", "AS12" and "AO7".
                    string[] Items = Data.Split(String.Concat("|").ToCharArray());
                    foreach (string Item in Items)
                    {
                        // Items shorter than two characters, including the empty ones produced by
                        // "||", are skipped so that Substring(0, 2) cannot throw.
                        if (Item.Length > 1)
                        {
                            // Unrecognized prefixes fall through the switch and are ignored.
                            switch (Item.Substring(0, 2))
                            {
                                case "FR":
                                    txtFrom.Text = Item.Substring(2);
                                    break;
                                case "AS":
                                    chkAcceptSender.Checked = true;
                                    // Setting Checked raises CheckedChanged, which enables the
                                    // option's panel. The name is read from PP4_TEMPLATES with the
                                    // filter "TMPL_ID=" followed by the raw token text, while Tag
                                    // keeps that text as the ID, e.g. "AS12" gives Tag "12".
                                    txtAcceptSender.Text = DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + Item.Substring(2).ToString(), "NAME");
                                    txtAcceptSender.Tag = Item.Substring(2).ToString();
                                    break;
                                case "AR":
                                    chkAcceptRecipient.Checked = true;
                                    txtAcceptRecipient.Text = DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + Item.Substring(2).ToString(), "NAME");
                                    txtAcceptRecipient.Tag = Item.Substring(2).ToString();
                                    break;
                                case "AM":
                                    chkAcceptSenderManager.Checked = true;
                                    txtAcceptSenderManager.Text = DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + Item.Substring(2).ToString(), "NAME");
                                    txtAcceptSenderManager.Tag = Item.Substring(2).ToString();
                                    break;
                                case "AN":
                                    chkAcceptRecipientManager.Checked = true;
                                    txtAcceptRecipientManager.Text = DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + Item.Substring(2).ToString(), "NAME");
                                    txtAcceptRecipientManager.Tag = Item.Substring(2).ToString();
                                    break;
                                case "AA":
                                    chkAcceptAdministrator.Checked = true;
                                    txtAcceptAdministrator.Text = DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + Item.Substring(2).ToString(), "NAME");
                                    txtAcceptAdministrator.Tag = Item.Substring(2).ToString();
                                    break;
                                // AO alone checks the Other box; the AD token below only fills the
                                // address, so the order of tokens does not matter.
                                case "AO":
                                    chkAcceptOther.Checked = true;
                                    txtAcceptOther.Text = DataUtils.GetTableValue(this.Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "TMPL_ID=" + Item.Substring(2).ToString(), "NAME");
                                    txtAcceptOther.Tag = Item.Substring(2).ToString();
                                    break;
                                case "AD":
                                    txtAcceptOtherAddress.Text = Item.Substring(2);
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                frmException frmErr = new frmException(e);
                frmErr.ShowDialog();
            }
        }

        /// <summary>
        /// Serializes the controls back into the format that SetData reads, plus a human-readable
        /// description of the enabled recipients.
        /// </summary>
        public override void GetData(out string Data, out string Description)
        {
            // Both outputs are assigned before the try, so they are defined even when the catch
            // runs.
            Data = "";
            Description = "";
            try
            {
                // FR always comes first, even when the From text is empty.
                Data = String.Concat(Data, "FR", txtFrom.Text);
                if (chkAcceptSender.Checked)
                {
                    // Tag.ToString() needs a chosen template, which ValidateSelection ensures, so
                    // callers validate first. With sender and administrator checked and Tags "12"
                    // and "7", Data becomes "FRx|AS12|AA7" and Description becomes the two
                    // localized names joined by ", ".
                    Data = String.Concat(Data, "|AS", txtAcceptSender.Tag.ToString());
                    // The separator goes in only when something is already present, so the
                    // description never starts with ", ".
                    if (Description.Length > 0) Description = String.Concat(Description, ", ");
                    Description = String.Concat(Description, ResourceUtils.GetString("PP4_RULES_FRMSENDNOTIFICATION_SENDER_DESC"));
                }
                if (chkAcceptRecipient.Checked)
                {
                    Data = String.Concat(Data, "|AR", txtAcceptRecipient.Tag.ToString());
                    if (Description.Length > 0) Description = String.Concat(Description, ", ");
                    Description = String.Concat(Description, ResourceUtils.GetString("PP4_RULES_FRMSENDNOTIFICATION_RECIPIENT_DESC"));
                }
                if (chkAcceptSenderManager.Checked)
                {
                    Data = String.Concat(Data, "|AM", txtAcceptSenderManager.Tag.ToString());
                    if (Description.Length > 0) Description = String.Concat(Description, ", ");
                    Description = String.Concat(Description, ResourceUtils.GetString("PP4_RULES_FRMSENDNOTIFICATION_SENDERMANAGER_DESC"));
                }
                if (chkAcceptRecipientManager.Checked)
                {
                    Data = String.Concat(Data, "|AN", txtAcceptRecipientManager.Tag.ToString());
                    if (Description.Length > 0) Description = String.Concat(Description, ", ");
                    Description = String.Concat(Description, ResourceUtils.GetString("PP4_RULES_FRMSENDNOTIFICATION_RECIPIENTMANAGER_DESC"));
                }
                if (chkAcceptAdministrator.Checked)
                {
                    Data = String.Concat(Data, "|AA", txtAcceptAdministrator.Tag.ToString());
                    if (Description.Length > 0) Description = String.Concat(Description, ", ");
                    Description = String.Concat(Description, ResourceUtils.GetString("PP4_RULES_FRMSENDNOTIFICATION_ADMINISTRATOR_DESC"));
                }
                // Other writes AD before AO, and its description entry is the address text itself
                // rather than a resource string; SetData ignores token order, so this round-trips.
                if (chkAcceptOther.Checked)
                {
                    Data = String.Concat(Data, "|AD", txtAcceptOtherAddress.Text);
                    Data = String.Concat(Data, "|AO", txtAcceptOther.Tag.ToString());
                    if (Description.Length > 0) Description = String.Concat(Description, ", ");
                    Description = String.Concat(Description, txtAcceptOtherAddress.Text);
                }
            }
            catch (Exception e)
            {
                frmException frmErr = new frmException(e);
                frmErr.ShowDialog();
            }
        } 

        /// <summary>
        /// Checks in a fixed order and returns false at the first failure; with ShowMessage false
        /// the check is silent, so it can be used as a query.
        /// </summary>
        public override bool ValidateSelection(bool ShowMessage)
        {
            try
            {
                // A missing From is the only failure that also moves focus, to txtFrom.
                if (txtFrom.Text.Length == 0)
                {
                    if (ShowMessage) MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_FRMSENDNOTIFICATION_VALIDATION_EMPTYFROM"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtFrom.Focus();
                    return false;
                }
                // At least one recipient option must be checked.
                if (chkAcceptSender.Checked == false &&
                    chkAcceptRecipient.Checked == false &&
                    chkAcceptSenderManager.Checked == false &&
                    chkAcceptRecipientManager.Checked == false &&
                    chkAcceptAdministrator.Checked == false &&
                    chkAcceptOther.Checked == false)
                {
                    if (ShowMessage) MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_FRMSENDNOTIFICATION_VALIDATION_NODATASELECTED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                // Checks Tag rather than Text because the template box is read-only and only the
                // ID in Tag gets serialized.
                if (chkAcceptSender.Checked && txtAcceptSender.Tag == null)
                {
                    if (ShowMessage) MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_FRMSENDNOTIFICATION_VALIDATION_ACCEPTSENDEREMPTY"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                if (chkAcceptRecipient.Checked && txtAcceptRecipient.Tag == null)
                {
                    if (ShowMessage) MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_FRMSENDNOTIFICATION_VALIDATION_ACCEPTRECIPIENTEMPTY"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                if (chkAcceptSenderManager.Checked && txtAcceptSenderManager.Tag == null)
                {
                    if (ShowMessage) MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_FRMSENDNOTIFICATION_VALIDATION_ACCEPTSENDERMANAGEREMPTY"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                if (chkAcceptRecipientManager.Checked && txtAcceptRecipientManager.Tag == null)
                {
                    if (ShowMessage) MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_FRMSENDNOTIFICATION_VALIDATION_ACCEPTRECIPIENTMANAGEREMPTY"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                if (chkAcceptAdministrator.Checked && txtAcceptAdministrator.Tag == null)
                {
                    if (ShowMessage) MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_FRMSENDNOTIFICATION_VALIDATION_ACCEPTADMINISTRATOREMPTY"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                if (chkAcceptOther.Checked && txtAcceptOther.Tag == null)
                {
                    if (ShowMessage) MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_FRMSENDNOTIFICATION_VALIDATION_ACCEPTOTHEREMPTY"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                // Other needs both a template and a non-empty address, and the template is checked
                // first.
                if (chkAcceptOther.Checked && txtAcceptOtherAddress.Text.Length == 0)
                {
                    if (ShowMessage) MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_FRMSENDNOTIFICATION_VALIDATION_ACCEPTOTHERADDRESSEMPTY"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            catch (Exception e)
            {
                frmException frmErr = new frmException(e);
                frmErr.ShowDialog();
            }
            // Also reached after an exception has been shown in the catch, so a failed check
            // returns true.
            return true;
        }

        /// <summary>
        /// Keeps the layout proportional: the top spacer takes half the height minus 110, e.g. a
        /// height of 350 gives 65 and 256 gives 18, and each row's left column takes half the row
        /// width, e.g. 600 gives 300, as in the designer.
        /// </summary>
        private void ucActPriMove_Resize(object sender, EventArgs e)
        {
            try
            {
                panelOptionsTop.Height = (base.Height / 2) - 110;
                panelAccept_Left_1.Width = panelAccept_1.Width / 2;
                panelAccept_Left_2.Width = panelAccept_2.Width / 2;
                panelAccept_Left_3.Width = panelAccept_3.Width / 2;
            }
            catch (Exception e1)
            {
                frmException frmErr = new frmException(e1);
                frmErr.ShowDialog();
            }
        }

        /// <summary>
        /// Each option panel starts disabled in InitializeComponent and follows its checkbox,
        /// including when SetData sets Checked.
        /// </summary>
        private void chkAcceptSender_CheckedChanged(object sender, EventArgs e)
        {
            panelAcceptSender.Enabled = chkAcceptSender.Checked;
        }

        private void chkAcceptRecipient_CheckedChanged(object sender, EventArgs e)
        {
            panelAcceptRecipient.Enabled = chkAcceptRecipient.Checked;
        }

        private void chkAcceptSenderManager_CheckedChanged(object sender, EventArgs e)
        {
            panelAcceptSenderManager.Enabled = chkAcceptSenderManager.Checked;
        }

        private void chkAcceptRecipientManager_CheckedChanged(object sender, EventArgs e)
        {
            panelAcceptRecipientManager.Enabled = chkAcceptRecipientManager.Checked;
        }

        private void chkAcceptAdministrator_CheckedChanged(object sender, EventArgs e)
        {
            panelAcceptAdministrator.Enabled = chkAcceptAdministrator.Checked;
        }

        /// <summary>
        /// Other controls two panels, the address and the template, so both are enabled or disabled
        /// together.
        /// </summary>
        private void chkAcceptOther_CheckedChanged(object sender, EventArgs e)
        {
            panelAcceptOtherAddress.Enabled = chkAcceptOther.Checked;
            panelAcceptOther.Enabled = chkAcceptOther.Checked;
        }

        /// <summary>
        /// Lets the user pick users for the From field. Each selection becomes elements 1 and 2 in
        /// the form "\"x\" &lt;y&gt;", and several are joined with commas, e.g. two picks give
        /// "\"a\" &lt;b&gt;,\"c\" &lt;d&gt;", replacing the whole From text.
        /// </summary>
        private void btnFromBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                frmSelectUserEx frmNew = new frmSelectUserEx(false);
                frmNew.FillList(this.Folder.Component.Computer.GetComponent("PP4_USERS.DLL").ParentFolder, true);
                // Cancel, or OK with nothing selected, leaves the current text unchanged.
                if (frmNew.ShowDialog(this.FindForm()) == DialogResult.OK && frmNew.SelectedUsers.Count > 0)
                {
                    string strData = "";
                    foreach (string[] UserData in frmNew.SelectedUsers)
                    {
                        if (strData.Length > 0) strData += ",";
                        strData += "\"" + UserData[1] + "\" <" + UserData[2] + ">";
                    }
                    txtFrom.Text = strData;
                }
                // The picker is disposed on both the OK and the cancel path, but not when an
                // exception skips to the catch.
                frmNew.Dispose();
            }
            catch (Exception ex)
            {
                // Passes the folder's component along with the exception to the error dialog.
                frmException frmErr = new frmException(ex, this.Folder.Component);
                frmErr.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the EMAIL template picker on the templates component's parent folder; if
        /// FindComponent returns null, nothing happens. On OK the ID goes to Tag and the name to
        /// Text, while cancel keeps the previous choice.
        /// </summary>
        private void btnAcceptSender_Click(object sender, EventArgs e)
        {
            PP_Component comp = this.Folder.Component.Computer.FindComponent("PP4_TEMPLATES.DLL");
            if (comp != null)
            {
                frmSelectTemplate frmNew = new frmSelectTemplate("EMAIL");
                frmNew.FillList(comp.ParentFolder, 0);
                if (frmNew.ShowDialog(this) == DialogResult.OK)
                {
                    txtAcceptSender.Tag = frmNew.SelectedID;
                    txtAcceptSender.Text = frmNew.SelectedName;
                }
                frmNew.Dispose();
            }
        }

        /// <summary>
        /// Same template picker as the sender option, writing to the recipient box.
        /// </summary>
        private void btnAcceptRecipient_Click(object sender, EventArgs e)
        {
            PP_Component comp = this.Folder.Component.Computer.FindComponent("PP4_TEMPLATES.DLL");
            if (comp != null)
            {
                frmSelectTemplate frmNew = new frmSelectTemplate("EMAIL");
                frmNew.FillList(comp.ParentFolder, 0);
                if (frmNew.ShowDialog(this) == DialogResult.OK)
                {
                    txtAcceptRecipient.Tag = frmNew.SelectedID;
                    txtAcceptRecipient.Text = frmNew.SelectedName;
                }
                frmNew.Dispose();
            }
        }

        /// <summary>
        /// Same template picker, writing to the sender manager box.
        /// </summary>
        private void btnAcceptSenderManager_Click(object sender, EventArgs e)
        {
            PP_Component comp = this.Folder.Component.Computer.FindComponent("PP4_TEMPLATES.DLL");
            if (comp != null)
            {
                frmSelectTemplate frmNew = new frmSelectTemplate("EMAIL");
                frmNew.FillList(comp.ParentFolder, 0);
                if (frmNew.ShowDialog(this) == DialogResult.OK)
                {
                    txtAcceptSenderManager.Tag = frmNew.SelectedID;
                    txtAcceptSenderManager.Text = frmNew.SelectedName;
                }
                frmNew.Dispose();
            }
        }

        /// <summary>
        /// Same template picker, writing to the recipient manager box.
        /// </summary>
        private void btnAcceptRecipientManager_Click(object sender, EventArgs e)
        {
            PP_Component comp = this.Folder.Component.Computer.FindComponent("PP4_TEMPLATES.DLL");
            if (comp != null)
            {
                frmSelectTemplate frmNew = new frmSelectTemplate("EMAIL");
                frmNew.FillList(comp.ParentFolder, 0);
                if (frmNew.ShowDialog(this) == DialogResult.OK)
                {
                    txtAcceptRecipientManager.Tag = frmNew.SelectedID;
                    txtAcceptRecipientManager.Text = frmNew.SelectedName;
                }
                frmNew.Dispose();
            }
        }

        /// <summary>
        /// Same template picker, writing to the administrator box.
        /// </summary>
        private void btnAcceptAdministrator_Click(object sender, EventArgs e)
        {
            PP_Component comp = this.Folder.Component.Computer.FindComponent("PP4_TEMPLATES.DLL");
            if (comp != null)
            {
                frmSelectTemplate frmNew = new frmSelectTemplate("EMAIL");
                frmNew.FillList(comp.ParentFolder, 0);
                if (frmNew.ShowDialog(this) == DialogResult.OK)
                {
                    txtAcceptAdministrator.Tag = frmNew.SelectedID;
                    txtAcceptAdministrator.Text = frmNew.SelectedName;
                }
                frmNew.Dispose();
            }
        }

        /// <summary>
        /// Same template picker for Other's template; Other's address is chosen separately by
        /// btnAcceptOtherAddress.
        /// </summary>
        private void btnAcceptOther_Click(object sender, EventArgs e)
        {
            PP_Component comp = this.Folder.Component.Computer.FindComponent("PP4_TEMPLATES.DLL");
            if (comp != null)
            {
                frmSelectTemplate frmNew = new frmSelectTemplate("EMAIL");
                frmNew.FillList(comp.ParentFolder, 0);
                if (frmNew.ShowDialog(this) == DialogResult.OK)
                {
                    txtAcceptOther.Tag = frmNew.SelectedID;
                    txtAcceptOther.Text = frmNew.SelectedName;
                }
                frmNew.Dispose();
            }
        }

        /// <summary>
        /// Same user picker as btnFromBrowse_Click, but created with true and writing the
        /// comma-joined list to the Other address, which GetData stores as AD.
        /// </summary>
        private void btnAcceptOtherAddress_Click(object sender, EventArgs e)
        {
            try
            {
                frmSelectUserEx frmNew = new frmSelectUserEx(true);
                frmNew.FillList(this.Folder.Component.Computer.GetComponent("PP4_USERS.DLL").ParentFolder, true);
                if (frmNew.ShowDialog(this.FindForm()) == DialogResult.OK && frmNew.SelectedUsers.Count > 0)
                {
                    string strData = "";
                    foreach (string[] UserData in frmNew.SelectedUsers)
                    {
                        if (strData.Length > 0) strData += ",";
                        strData += "\"" + UserData[1] + "\" <" + UserData[2] + ">";
                    }
                    txtAcceptOtherAddress.Text = strData;
                }
                frmNew.Dispose();
            }
            catch (Exception ex)
            {
                frmException frmErr = new frmException(ex, this.Folder.Component);
                frmErr.ShowDialog();
            }
        }

        /// <summary>
        /// Builds the docked layout. Controls are added to the control in reverse order, so the
        /// last one added (panelOptionsTop) docks first and the stack reads from top to bottom:
        /// spacer, From label, From row, gap, sender/recipient row, gap, manager row, gap,
        /// administrator/other row. Every option panel starts disabled, the picture boxes are
        /// hidden, and the placeholder texts set here are replaced by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActEmailNotification));
            this.panelFrom = new System.Windows.Forms.Panel();
            this.txtFrom = new System.Windows.Forms.TextBox();
            this.btnFrom = new System.Windows.Forms.Button();
            this.panelAccept_3 = new System.Windows.Forms.Panel();
            this.panelAcceptOther = new System.Windows.Forms.Panel();
            this.txtAcceptOther = new System.Windows.Forms.TextBox();
            this.panelAcceptOtherRight2 = new System.Windows.Forms.Panel();
            this.btnAcceptOther = new System.Windows.Forms.Button();
            this.panelAcceptOther_Sep1 = new System.Windows.Forms.Panel();
            this.panelAcceptOtherAddress = new System.Windows.Forms.Panel();
            this.txtAcceptOtherAddress = new System.Windows.Forms.TextBox();
            this.btnAcceptOtherAddress = new System.Windows.Forms.Button();
            this.panelAcceptOtherRight1 = new System.Windows.Forms.Panel();
            this.chkAcceptOther = new System.Windows.Forms.CheckBox();
            this.panelAccept_Left_3 = new System.Windows.Forms.Panel();
            this.panelAcceptAdministrator = new System.Windows.Forms.Panel();
            this.txtAcceptAdministrator = new System.Windows.Forms.TextBox();
            this.panelAcceptAdministratorRight = new System.Windows.Forms.Panel();
            this.btnAcceptAdministrator = new System.Windows.Forms.Button();
            this.chkAcceptAdministrator = new System.Windows.Forms.CheckBox();
            this.panelAccept_Left3_Sep1 = new System.Windows.Forms.Panel();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.picCategory = new System.Windows.Forms.PictureBox();
            this.lblFrom = new System.Windows.Forms.Label();
            this.panelAccept_1 = new System.Windows.Forms.Panel();
            this.panelAcceptRecipient = new System.Windows.Forms.Panel();
            this.txtAcceptRecipient = new System.Windows.Forms.TextBox();
            this.panelAcceptRecipientRight = new System.Windows.Forms.Panel();
            this.btnAcceptRecipient = new System.Windows.Forms.Button();
            this.chkAcceptRecipient = new System.Windows.Forms.CheckBox();
            this.panelAccept_Left_1 = new System.Windows.Forms.Panel();
            this.panelAcceptSender = new System.Windows.Forms.Panel();
            this.txtAcceptSender = new System.Windows.Forms.TextBox();
            this.panelAcceptSenderRight = new System.Windows.Forms.Panel();
            this.btnAcceptSender = new System.Windows.Forms.Button();
            this.chkAcceptSender = new System.Windows.Forms.CheckBox();
            this.panelAccept_Left1_Sep1 = new System.Windows.Forms.Panel();
            this.panelAcceptSep1 = new System.Windows.Forms.Panel();
            this.panelAccept_2 = new System.Windows.Forms.Panel();
            this.panelAcceptRecipientManager = new System.Windows.Forms.Panel();
            this.txtAcceptRecipientManager = new System.Windows.Forms.TextBox();
            this.panelAcceptRecipientManagerRight = new System.Windows.Forms.Panel();
            this.btnAcceptRecipientManager = new System.Windows.Forms.Button();
            this.chkAcceptRecipientManager = new System.Windows.Forms.CheckBox();
            this.panelAccept_Left_2 = new System.Windows.Forms.Panel();
            this.panelAcceptSenderManager = new System.Windows.Forms.Panel();
            this.txtAcceptSenderManager = new System.Windows.Forms.TextBox();
            this.panelAcceptSenderManagerRight = new System.Windows.Forms.Panel();
            this.btnAcceptSenderManager = new System.Windows.Forms.Button();
            this.chkAcceptSenderManager = new System.Windows.Forms.CheckBox();
            this.panelAccept_Left2_Sep1 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelAcceptSep2 = new System.Windows.Forms.Panel();
            this.panelOptionsTop = new System.Windows.Forms.Panel();
            this.panelFrom.SuspendLayout();
            this.panelAccept_3.SuspendLayout();
            this.panelAcceptOther.SuspendLayout();
            this.panelAcceptOtherAddress.SuspendLayout();
            this.panelAccept_Left_3.SuspendLayout();
            this.panelAcceptAdministrator.SuspendLayout();
            this.panelAccept_1.SuspendLayout();
            this.panelAcceptRecipient.SuspendLayout();
            this.panelAccept_Left_1.SuspendLayout();
            this.panelAcceptSender.SuspendLayout();
            this.panelAccept_2.SuspendLayout();
            this.panelAcceptRecipientManager.SuspendLayout();
            this.panelAccept_Left_2.SuspendLayout();
            this.panelAcceptSenderManager.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelFrom
            // 
            this.panelFrom.Controls.Add(this.txtFrom);
            this.panelFrom.Controls.Add(this.btnFrom);
            this.panelFrom.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFrom.Location = new System.Drawing.Point(0, 32);
            this.panelFrom.Name = "panelFrom";
            this.panelFrom.Size = new System.Drawing.Size(600, 21);
            this.panelFrom.TabIndex = 52;
            // 
            // txtFrom
            // 
            this.txtFrom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFrom.Location = new System.Drawing.Point(0, 0);
            this.txtFrom.Name = "txtFrom";
            this.txtFrom.Size = new System.Drawing.Size(572, 21);
            this.txtFrom.TabIndex = 0;
            this.txtFrom.Text = "";
            // 
            // btnFrom
            // 
            this.btnFrom.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnFrom.Location = new System.Drawing.Point(572, 0);
            this.btnFrom.Name = "btnFrom";
            this.btnFrom.Size = new System.Drawing.Size(28, 21);
            this.btnFrom.TabIndex = 8;
            this.btnFrom.Text = "BTN_BROWSE";
            this.btnFrom.Click += new System.EventHandler(this.btnFromBrowse_Click);
            // 
            // panelAccept_3
            // 
            this.panelAccept_3.Controls.Add(this.panelAcceptOther);
            this.panelAccept_3.Controls.Add(this.panelAcceptOther_Sep1);
            this.panelAccept_3.Controls.Add(this.panelAcceptOtherAddress);
            this.panelAccept_3.Controls.Add(this.chkAcceptOther);
            this.panelAccept_3.Controls.Add(this.panelAccept_Left_3);
            this.panelAccept_3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAccept_3.Location = new System.Drawing.Point(0, 155);
            this.panelAccept_3.Name = "panelAccept_3";
            this.panelAccept_3.Size = new System.Drawing.Size(600, 73);
            this.panelAccept_3.TabIndex = 58;
            // 
            // panelAcceptOther
            // 
            this.panelAcceptOther.Controls.Add(this.txtAcceptOther);
            this.panelAcceptOther.Controls.Add(this.panelAcceptOtherRight2);
            this.panelAcceptOther.Controls.Add(this.btnAcceptOther);
            this.panelAcceptOther.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAcceptOther.Enabled = false;
            this.panelAcceptOther.Location = new System.Drawing.Point(300, 45);
            this.panelAcceptOther.Name = "panelAcceptOther";
            this.panelAcceptOther.Size = new System.Drawing.Size(300, 21);
            this.panelAcceptOther.TabIndex = 45;
            // 
            // txtAcceptOther
            // 
            this.txtAcceptOther.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAcceptOther.Location = new System.Drawing.Point(12, 0);
            this.txtAcceptOther.Name = "txtAcceptOther";
            this.txtAcceptOther.ReadOnly = true;
            this.txtAcceptOther.Size = new System.Drawing.Size(260, 21);
            this.txtAcceptOther.TabIndex = 0;
            this.txtAcceptOther.TabStop = false;
            this.txtAcceptOther.Text = "";
            // 
            // panelAcceptOtherRight2
            // 
            this.panelAcceptOtherRight2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelAcceptOtherRight2.Location = new System.Drawing.Point(0, 0);
            this.panelAcceptOtherRight2.Name = "panelAcceptOtherRight2";
            this.panelAcceptOtherRight2.Size = new System.Drawing.Size(12, 21);
            this.panelAcceptOtherRight2.TabIndex = 9;
            // 
            // btnAcceptOther
            // 
            this.btnAcceptOther.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnAcceptOther.Location = new System.Drawing.Point(272, 0);
            this.btnAcceptOther.Name = "btnAcceptOther";
            this.btnAcceptOther.Size = new System.Drawing.Size(28, 21);
            this.btnAcceptOther.TabIndex = 8;
            this.btnAcceptOther.Text = "BTN_BROWSE";
            this.btnAcceptOther.Click += new System.EventHandler(this.btnAcceptOther_Click);
            // 
            // panelAcceptOther_Sep1
            // 
            this.panelAcceptOther_Sep1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAcceptOther_Sep1.Location = new System.Drawing.Point(300, 41);
            this.panelAcceptOther_Sep1.Name = "panelAcceptOther_Sep1";
            this.panelAcceptOther_Sep1.Size = new System.Drawing.Size(300, 4);
            this.panelAcceptOther_Sep1.TabIndex = 46;
            // 
            // panelAcceptOtherAddress
            // 
            this.panelAcceptOtherAddress.Controls.Add(this.txtAcceptOtherAddress);
            this.panelAcceptOtherAddress.Controls.Add(this.btnAcceptOtherAddress);
            this.panelAcceptOtherAddress.Controls.Add(this.panelAcceptOtherRight1);
            this.panelAcceptOtherAddress.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAcceptOtherAddress.Enabled = false;
            this.panelAcceptOtherAddress.Location = new System.Drawing.Point(300, 20);
            this.panelAcceptOtherAddress.Name = "panelAcceptOtherAddress";
            this.panelAcceptOtherAddress.Size = new System.Drawing.Size(300, 21);
            this.panelAcceptOtherAddress.TabIndex = 3;
            // 
            // txtAcceptOtherAddress
            // 
            this.txtAcceptOtherAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAcceptOtherAddress.Location = new System.Drawing.Point(12, 0);
            this.txtAcceptOtherAddress.Name = "txtAcceptOtherAddress";
            this.txtAcceptOtherAddress.Size = new System.Drawing.Size(260, 21);
            this.txtAcceptOtherAddress.TabIndex = 12;
            this.txtAcceptOtherAddress.Text = "";
            // 
            // btnAcceptOtherAddress
            // 
            this.btnAcceptOtherAddress.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnAcceptOtherAddress.Location = new System.Drawing.Point(272, 0);
            this.btnAcceptOtherAddress.Name = "btnAcceptOtherAddress";
            this.btnAcceptOtherAddress.Size = new System.Drawing.Size(28, 21);
            this.btnAcceptOtherAddress.TabIndex = 11;
            this.btnAcceptOtherAddress.Text = "BTN_BROWSE";
            this.btnAcceptOtherAddress.Click += new System.EventHandler(this.btnAcceptOtherAddress_Click);
            // 
            // panelAcceptOtherRight1
            // 
            this.panelAcceptOtherRight1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelAcceptOtherRight1.Location = new System.Drawing.Point(0, 0);
            this.panelAcceptOtherRight1.Name = "panelAcceptOtherRight1";
            this.panelAcceptOtherRight1.Size = new System.Drawing.Size(12, 21);
            this.panelAcceptOtherRight1.TabIndex = 10;
            // 
            // chkAcceptOther
            // 
            this.chkAcceptOther.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkAcceptOther.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkAcceptOther.Location = new System.Drawing.Point(300, 0);
            this.chkAcceptOther.Name = "chkAcceptOther";
            this.chkAcceptOther.Size = new System.Drawing.Size(300, 20);
            this.chkAcceptOther.TabIndex = 2;
            this.chkAcceptOther.Text = "PP4_UTILS_FRMMONITORNOTIFICATION_CHKOTHER";
            this.chkAcceptOther.CheckedChanged += new System.EventHandler(this.chkAcceptOther_CheckedChanged);
            // 
            // panelAccept_Left_3
            // 
            this.panelAccept_Left_3.Controls.Add(this.panelAcceptAdministrator);
            this.panelAccept_Left_3.Controls.Add(this.chkAcceptAdministrator);
            this.panelAccept_Left_3.Controls.Add(this.panelAccept_Left3_Sep1);
            this.panelAccept_Left_3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelAccept_Left_3.Location = new System.Drawing.Point(0, 0);
            this.panelAccept_Left_3.Name = "panelAccept_Left_3";
            this.panelAccept_Left_3.Size = new System.Drawing.Size(300, 73);
            this.panelAccept_Left_3.TabIndex = 0;
            // 
            // panelAcceptAdministrator
            // 
            this.panelAcceptAdministrator.Controls.Add(this.txtAcceptAdministrator);
            this.panelAcceptAdministrator.Controls.Add(this.panelAcceptAdministratorRight);
            this.panelAcceptAdministrator.Controls.Add(this.btnAcceptAdministrator);
            this.panelAcceptAdministrator.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAcceptAdministrator.Enabled = false;
            this.panelAcceptAdministrator.Location = new System.Drawing.Point(0, 20);
            this.panelAcceptAdministrator.Name = "panelAcceptAdministrator";
            this.panelAcceptAdministrator.Size = new System.Drawing.Size(292, 21);
            this.panelAcceptAdministrator.TabIndex = 43;
            // 
            // txtAcceptAdministrator
            // 
            this.txtAcceptAdministrator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAcceptAdministrator.Location = new System.Drawing.Point(12, 0);
            this.txtAcceptAdministrator.Name = "txtAcceptAdministrator";
            this.txtAcceptAdministrator.ReadOnly = true;
            this.txtAcceptAdministrator.Size = new System.Drawing.Size(252, 21);
            this.txtAcceptAdministrator.TabIndex = 0;
            this.txtAcceptAdministrator.TabStop = false;
            this.txtAcceptAdministrator.Text = "";
            // 
            // panelAcceptAdministratorRight
            // 
            this.panelAcceptAdministratorRight.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelAcceptAdministratorRight.Location = new System.Drawing.Point(0, 0);
            this.panelAcceptAdministratorRight.Name = "panelAcceptAdministratorRight";
            this.panelAcceptAdministratorRight.Size = new System.Drawing.Size(12, 21);
            this.panelAcceptAdministratorRight.TabIndex = 9;
            // 
            // btnAcceptAdministrator
            // 
            this.btnAcceptAdministrator.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnAcceptAdministrator.Location = new System.Drawing.Point(264, 0);
            this.btnAcceptAdministrator.Name = "btnAcceptAdministrator";
            this.btnAcceptAdministrator.Size = new System.Drawing.Size(28, 21);
            this.btnAcceptAdministrator.TabIndex = 8;
            this.btnAcceptAdministrator.Text = "BTN_BROWSE";
            this.btnAcceptAdministrator.Click += new System.EventHandler(this.btnAcceptAdministrator_Click);
            // 
            // chkAcceptAdministrator
            // 
            this.chkAcceptAdministrator.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkAcceptAdministrator.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkAcceptAdministrator.Location = new System.Drawing.Point(0, 0);
            this.chkAcceptAdministrator.Name = "chkAcceptAdministrator";
            this.chkAcceptAdministrator.Size = new System.Drawing.Size(292, 20);
            this.chkAcceptAdministrator.TabIndex = 0;
            this.chkAcceptAdministrator.Text = "PP4_UTILS_FRMMONITORNOTIFICATION_CHKADMINISTRATOR";
            this.chkAcceptAdministrator.CheckedChanged += new System.EventHandler(this.chkAcceptAdministrator_CheckedChanged);
            // 
            // panelAccept_Left3_Sep1
            // 
            this.panelAccept_Left3_Sep1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelAccept_Left3_Sep1.Location = new System.Drawing.Point(292, 0);
            this.panelAccept_Left3_Sep1.Name = "panelAccept_Left3_Sep1";
            this.panelAccept_Left3_Sep1.Size = new System.Drawing.Size(8, 73);
            this.panelAccept_Left3_Sep1.TabIndex = 44;
            // 
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(36, 224);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(16, 24);
            this.picCaption.TabIndex = 1;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // 
            // picCategory
            // 
            this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
            this.picCategory.Location = new System.Drawing.Point(8, 224);
            this.picCategory.Name = "picCategory";
            this.picCategory.Size = new System.Drawing.Size(20, 24);
            this.picCategory.TabIndex = 0;
            this.picCategory.TabStop = false;
            this.picCategory.Visible = false;
            // 
            // lblFrom
            // 
            this.lblFrom.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFrom.Location = new System.Drawing.Point(0, 16);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(600, 16);
            this.lblFrom.TabIndex = 51;
            this.lblFrom.Text = "PP4_UTILS_FRMMONITORNOTIFICATION_LBLFROM";
            // 
            // panelAccept_1
            // 
            this.panelAccept_1.Controls.Add(this.panelAcceptRecipient);
            this.panelAccept_1.Controls.Add(this.chkAcceptRecipient);
            this.panelAccept_1.Controls.Add(this.panelAccept_Left_1);
            this.panelAccept_1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAccept_1.Location = new System.Drawing.Point(0, 61);
            this.panelAccept_1.Name = "panelAccept_1";
            this.panelAccept_1.Size = new System.Drawing.Size(600, 41);
            this.panelAccept_1.TabIndex = 54;
            // 
            // panelAcceptRecipient
            // 
            this.panelAcceptRecipient.Controls.Add(this.txtAcceptRecipient);
            this.panelAcceptRecipient.Controls.Add(this.panelAcceptRecipientRight);
            this.panelAcceptRecipient.Controls.Add(this.btnAcceptRecipient);
            this.panelAcceptRecipient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAcceptRecipient.Enabled = false;
            this.panelAcceptRecipient.Location = new System.Drawing.Point(300, 20);
            this.panelAcceptRecipient.Name = "panelAcceptRecipient";
            this.panelAcceptRecipient.Size = new System.Drawing.Size(300, 21);
            this.panelAcceptRecipient.TabIndex = 44;
            // 
            // txtAcceptRecipient
            // 
            this.txtAcceptRecipient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAcceptRecipient.Location = new System.Drawing.Point(12, 0);
            this.txtAcceptRecipient.Name = "txtAcceptRecipient";
            this.txtAcceptRecipient.ReadOnly = true;
            this.txtAcceptRecipient.Size = new System.Drawing.Size(260, 21);
            this.txtAcceptRecipient.TabIndex = 0;
            this.txtAcceptRecipient.TabStop = false;
            this.txtAcceptRecipient.Text = "";
            // 
            // panelAcceptRecipientRight
            // 
            this.panelAcceptRecipientRight.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelAcceptRecipientRight.Location = new System.Drawing.Point(0, 0);
            this.panelAcceptRecipientRight.Name = "panelAcceptRecipientRight";
            this.panelAcceptRecipientRight.Size = new System.Drawing.Size(12, 21);
            this.panelAcceptRecipientRight.TabIndex = 9;
            // 
            // btnAcceptRecipient
            // 
            this.btnAcceptRecipient.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnAcceptRecipient.Location = new System.Drawing.Point(272, 0);
            this.btnAcceptRecipient.Name = "btnAcceptRecipient";
            this.btnAcceptRecipient.Size = new System.Drawing.Size(28, 21);
            this.btnAcceptRecipient.TabIndex = 8;
            this.btnAcceptRecipient.Text = "BTN_BROWSE";
            this.btnAcceptRecipient.Click += new System.EventHandler(this.btnAcceptRecipient_Click);
            // 
            // chkAcceptRecipient
            // 
            this.chkAcceptRecipient.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkAcceptRecipient.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkAcceptRecipient.Location = new System.Drawing.Point(300, 0);
            this.chkAcceptRecipient.Name = "chkAcceptRecipient";
            this.chkAcceptRecipient.Size = new System.Drawing.Size(300, 20);
            this.chkAcceptRecipient.TabIndex = 1;
            this.chkAcceptRecipient.Text = "PP4_UTILS_FRMMONITORNOTIFICATION_CHKRECIPIENT";
            this.chkAcceptRecipient.CheckedChanged += new System.EventHandler(this.chkAcceptRecipient_CheckedChanged);
            // 
            // panelAccept_Left_1
            // 
            this.panelAccept_Left_1.Controls.Add(this.panelAcceptSender);
            this.panelAccept_Left_1.Controls.Add(this.chkAcceptSender);
            this.panelAccept_Left_1.Controls.Add(this.panelAccept_Left1_Sep1);
            this.panelAccept_Left_1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelAccept_Left_1.Location = new System.Drawing.Point(0, 0);
            this.panelAccept_Left_1.Name = "panelAccept_Left_1";
            this.panelAccept_Left_1.Size = new System.Drawing.Size(300, 41);
            this.panelAccept_Left_1.TabIndex = 0;
            // 
            // panelAcceptSender
            // 
            this.panelAcceptSender.Controls.Add(this.txtAcceptSender);
            this.panelAcceptSender.Controls.Add(this.panelAcceptSenderRight);
            this.panelAcceptSender.Controls.Add(this.btnAcceptSender);
            this.panelAcceptSender.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAcceptSender.Enabled = false;
            this.panelAcceptSender.Location = new System.Drawing.Point(0, 20);
            this.panelAcceptSender.Name = "panelAcceptSender";
            this.panelAcceptSender.Size = new System.Drawing.Size(292, 21);
            this.panelAcceptSender.TabIndex = 43;
            // 
            // txtAcceptSender
            // 
            this.txtAcceptSender.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAcceptSender.Location = new System.Drawing.Point(12, 0);
            this.txtAcceptSender.Name = "txtAcceptSender";
            this.txtAcceptSender.ReadOnly = true;
            this.txtAcceptSender.Size = new System.Drawing.Size(252, 21);
            this.txtAcceptSender.TabIndex = 0;
            this.txtAcceptSender.TabStop = false;
            this.txtAcceptSender.Text = "";
            // 
            // panelAcceptSenderRight
            // 
            this.panelAcceptSenderRight.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelAcceptSenderRight.Location = new System.Drawing.Point(0, 0);
            this.panelAcceptSenderRight.Name = "panelAcceptSenderRight";
            this.panelAcceptSenderRight.Size = new System.Drawing.Size(12, 21);
            this.panelAcceptSenderRight.TabIndex = 9;
            // 
            // btnAcceptSender
            // 
            this.btnAcceptSender.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnAcceptSender.Location = new System.Drawing.Point(264, 0);
            this.btnAcceptSender.Name = "btnAcceptSender";
            this.btnAcceptSender.Size = new System.Drawing.Size(28, 21);
            this.btnAcceptSender.TabIndex = 8;
            this.btnAcceptSender.Text = "BTN_BROWSE";
            this.btnAcceptSender.Click += new System.EventHandler(this.btnAcceptSender_Click);
            // 
            // chkAcceptSender
            // 
            this.chkAcceptSender.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkAcceptSender.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkAcceptSender.Location = new System.Drawing.Point(0, 0);
            this.chkAcceptSender.Name = "chkAcceptSender";
            this.chkAcceptSender.Size = new System.Drawing.Size(292, 20);
            this.chkAcceptSender.TabIndex = 0;
            this.chkAcceptSender.Text = "PP4_UTILS_FRMMONITORNOTIFICATION_CHKSENDER";
            this.chkAcceptSender.CheckedChanged += new System.EventHandler(this.chkAcceptSender_CheckedChanged);
            // 
            // panelAccept_Left1_Sep1
            // 
            this.panelAccept_Left1_Sep1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelAccept_Left1_Sep1.Location = new System.Drawing.Point(292, 0);
            this.panelAccept_Left1_Sep1.Name = "panelAccept_Left1_Sep1";
            this.panelAccept_Left1_Sep1.Size = new System.Drawing.Size(8, 41);
            this.panelAccept_Left1_Sep1.TabIndex = 44;
            // 
            // panelAcceptSep1
            // 
            this.panelAcceptSep1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAcceptSep1.Location = new System.Drawing.Point(0, 149);
            this.panelAcceptSep1.Name = "panelAcceptSep1";
            this.panelAcceptSep1.Size = new System.Drawing.Size(600, 6);
            this.panelAcceptSep1.TabIndex = 55;
            // 
            // panelAccept_2
            // 
            this.panelAccept_2.Controls.Add(this.panelAcceptRecipientManager);
            this.panelAccept_2.Controls.Add(this.chkAcceptRecipientManager);
            this.panelAccept_2.Controls.Add(this.panelAccept_Left_2);
            this.panelAccept_2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAccept_2.Location = new System.Drawing.Point(0, 108);
            this.panelAccept_2.Name = "panelAccept_2";
            this.panelAccept_2.Size = new System.Drawing.Size(600, 41);
            this.panelAccept_2.TabIndex = 56;
            // 
            // panelAcceptRecipientManager
            // 
            this.panelAcceptRecipientManager.Controls.Add(this.txtAcceptRecipientManager);
            this.panelAcceptRecipientManager.Controls.Add(this.panelAcceptRecipientManagerRight);
            this.panelAcceptRecipientManager.Controls.Add(this.btnAcceptRecipientManager);
            this.panelAcceptRecipientManager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAcceptRecipientManager.Enabled = false;
            this.panelAcceptRecipientManager.Location = new System.Drawing.Point(300, 20);
            this.panelAcceptRecipientManager.Name = "panelAcceptRecipientManager";
            this.panelAcceptRecipientManager.Size = new System.Drawing.Size(300, 21);
            this.panelAcceptRecipientManager.TabIndex = 44;
            // 
            // txtAcceptRecipientManager
            // 
            this.txtAcceptRecipientManager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAcceptRecipientManager.Location = new System.Drawing.Point(12, 0);
            this.txtAcceptRecipientManager.Name = "txtAcceptRecipientManager";
            this.txtAcceptRecipientManager.ReadOnly = true;
            this.txtAcceptRecipientManager.Size = new System.Drawing.Size(260, 21);
            this.txtAcceptRecipientManager.TabIndex = 0;
            this.txtAcceptRecipientManager.TabStop = false;
            this.txtAcceptRecipientManager.Text = "";
            // 
            // panelAcceptRecipientManagerRight
            // 
            this.panelAcceptRecipientManagerRight.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelAcceptRecipientManagerRight.Location = new System.Drawing.Point(0, 0);
            this.panelAcceptRecipientManagerRight.Name = "panelAcceptRecipientManagerRight";
            this.panelAcceptRecipientManagerRight.Size = new System.Drawing.Size(12, 21);
            this.panelAcceptRecipientManagerRight.TabIndex = 9;
            // 
            // btnAcceptRecipientManager
            // 
            this.btnAcceptRecipientManager.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnAcceptRecipientManager.Location = new System.Drawing.Point(272, 0);
            this.btnAcceptRecipientManager.Name = "btnAcceptRecipientManager";
            this.btnAcceptRecipientManager.Size = new System.Drawing.Size(28, 21);
            this.btnAcceptRecipientManager.TabIndex = 8;
            this.btnAcceptRecipientManager.Text = "BTN_BROWSE";
            this.btnAcceptRecipientManager.Click += new System.EventHandler(this.btnAcceptRecipientManager_Click);
            // 
            // chkAcceptRecipientManager
            // 
            this.chkAcceptRecipientManager.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkAcceptRecipientManager.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkAcceptRecipientManager.Location = new System.Drawing.Point(300, 0);
            this.chkAcceptRecipientManager.Name = "chkAcceptRecipientManager";
            this.chkAcceptRecipientManager.Size = new System.Drawing.Size(300, 20);
            this.chkAcceptRecipientManager.TabIndex = 1;
            this.chkAcceptRecipientManager.Text = "PP4_UTILS_FRMMONITORNOTIFICATION_CHKRECIPIENTMANAGER";
            this.chkAcceptRecipientManager.CheckedChanged += new System.EventHandler(this.chkAcceptRecipientManager_CheckedChanged);
            // 
            // panelAccept_Left_2
            // 
            this.panelAccept_Left_2.Controls.Add(this.panelAcceptSenderManager);
            this.panelAccept_Left_2.Controls.Add(this.chkAcceptSenderManager);
            this.panelAccept_Left_2.Controls.Add(this.panelAccept_Left2_Sep1);
            this.panelAccept_Left_2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelAccept_Left_2.Location = new System.Drawing.Point(0, 0);
            this.panelAccept_Left_2.Name = "panelAccept_Left_2";
            this.panelAccept_Left_2.Size = new System.Drawing.Size(300, 41);
            this.panelAccept_Left_2.TabIndex = 0;
            // 
            // panelAcceptSenderManager
            // 
            this.panelAcceptSenderManager.Controls.Add(this.txtAcceptSenderManager);
            this.panelAcceptSenderManager.Controls.Add(this.panelAcceptSenderManagerRight);
            this.panelAcceptSenderManager.Controls.Add(this.btnAcceptSenderManager);
            this.panelAcceptSenderManager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAcceptSenderManager.Enabled = false;
            this.panelAcceptSenderManager.Location = new System.Drawing.Point(0, 20);
            this.panelAcceptSenderManager.Name = "panelAcceptSenderManager";
            this.panelAcceptSenderManager.Size = new System.Drawing.Size(292, 21);
            this.panelAcceptSenderManager.TabIndex = 43;
            // 
            // txtAcceptSenderManager
            // 
            this.txtAcceptSenderManager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAcceptSenderManager.Location = new System.Drawing.Point(12, 0);
            this.txtAcceptSenderManager.Name = "txtAcceptSenderManager";
            this.txtAcceptSenderManager.ReadOnly = true;
            this.txtAcceptSenderManager.Size = new System.Drawing.Size(252, 21);
            this.txtAcceptSenderManager.TabIndex = 0;
            this.txtAcceptSenderManager.TabStop = false;
            this.txtAcceptSenderManager.Text = "";
            // 
            // panelAcceptSenderManagerRight
            // 
            this.panelAcceptSenderManagerRight.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelAcceptSenderManagerRight.Location = new System.Drawing.Point(0, 0);
            this.panelAcceptSenderManagerRight.Name = "panelAcceptSenderManagerRight";
            this.panelAcceptSenderManagerRight.Size = new System.Drawing.Size(12, 21);
            this.panelAcceptSenderManagerRight.TabIndex = 9;
            // 
            // btnAcceptSenderManager
            // 
            this.btnAcceptSenderManager.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnAcceptSenderManager.Location = new System.Drawing.Point(264, 0);
            this.btnAcceptSenderManager.Name = "btnAcceptSenderManager";
            this.btnAcceptSenderManager.Size = new System.Drawing.Size(28, 21);
            this.btnAcceptSenderManager.TabIndex = 8;
            this.btnAcceptSenderManager.Text = "BTN_BROWSE";
            this.btnAcceptSenderManager.Click += new System.EventHandler(this.btnAcceptSenderManager_Click);
            // 
            // chkAcceptSenderManager
            // 
            this.chkAcceptSenderManager.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkAcceptSenderManager.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkAcceptSenderManager.Location = new System.Drawing.Point(0, 0);
            this.chkAcceptSenderManager.Name = "chkAcceptSenderManager";
            this.chkAcceptSenderManager.Size = new System.Drawing.Size(292, 20);
            this.chkAcceptSenderManager.TabIndex = 0;
            this.chkAcceptSenderManager.Text = "PP4_UTILS_FRMMONITORNOTIFICATION_CHKSENDERMANAGER";
            this.chkAcceptSenderManager.CheckedChanged += new System.EventHandler(this.chkAcceptSenderManager_CheckedChanged);
            // 
            // panelAccept_Left2_Sep1
            // 
            this.panelAccept_Left2_Sep1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelAccept_Left2_Sep1.Location = new System.Drawing.Point(292, 0);
            this.panelAccept_Left2_Sep1.Name = "panelAccept_Left2_Sep1";
            this.panelAccept_Left2_Sep1.Size = new System.Drawing.Size(8, 41);
            this.panelAccept_Left2_Sep1.TabIndex = 44;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 53);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(600, 8);
            this.panel1.TabIndex = 53;
            // 
            // panelAcceptSep2
            // 
            this.panelAcceptSep2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAcceptSep2.Location = new System.Drawing.Point(0, 102);
            this.panelAcceptSep2.Name = "panelAcceptSep2";
            this.panelAcceptSep2.Size = new System.Drawing.Size(600, 6);
            this.panelAcceptSep2.TabIndex = 57;
            // 
            // panelOptionsTop
            // 
            this.panelOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOptionsTop.Location = new System.Drawing.Point(0, 0);
            this.panelOptionsTop.Name = "panelOptionsTop";
            this.panelOptionsTop.Size = new System.Drawing.Size(600, 16);
            this.panelOptionsTop.TabIndex = 59;
            // 
            // ucActEmailNotification
            // 
            this.Controls.Add(this.panelAccept_3);
            this.Controls.Add(this.panelAcceptSep1);
            this.Controls.Add(this.panelAccept_2);
            this.Controls.Add(this.panelAcceptSep2);
            this.Controls.Add(this.panelAccept_1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.picCategory);
            this.Controls.Add(this.picCaption);
            this.Controls.Add(this.panelFrom);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.panelOptionsTop);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "ucActEmailNotification";
            this.Size = new System.Drawing.Size(600, 256);
            this.Resize += new System.EventHandler(this.ucActPriMove_Resize);
            this.panelFrom.ResumeLayout(false);
            this.panelAccept_3.ResumeLayout(false);
            this.panelAcceptOther.ResumeLayout(false);
            this.panelAcceptOtherAddress.ResumeLayout(false);
            this.panelAccept_Left_3.ResumeLayout(false);
            this.panelAcceptAdministrator.ResumeLayout(false);
            this.panelAccept_1.ResumeLayout(false);
            this.panelAcceptRecipient.ResumeLayout(false);
            this.panelAccept_Left_1.ResumeLayout(false);
            this.panelAcceptSender.ResumeLayout(false);
            this.panelAccept_2.ResumeLayout(false);
            this.panelAcceptRecipientManager.ResumeLayout(false);
            this.panelAccept_Left_2.ResumeLayout(false);
            this.panelAcceptSenderManager.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
