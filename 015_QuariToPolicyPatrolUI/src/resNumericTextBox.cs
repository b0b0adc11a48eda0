/*
 * A text box keeps only digits: KeyPress blocks typed non-digits, and OnTextChanged strips any
 * that arrive by paste or by code.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace QuariTo.PolicyPatrol.UI
{
	/// <summary>
	/// Text box that accepts digits only.
	/// </summary>
	public class resNumericTextBox : System.Windows.Forms.TextBox
	{
		public resNumericTextBox()
		{
		}

		public resNumericTextBox(IContainer container)
		{
			container.Add(this);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// Control characters pass, so Backspace and Ctrl+C or Ctrl+V still work.
			if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
				e.Handled = true;
			base.OnKeyPress(e);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			string digits = "";
			foreach (char c in this.Text)
				if (char.IsDigit(c))
					digits += c;
			// Pasting "12a3" sets the text to "123", which raises TextChanged again. That second
			// pass finds only digits and raises the base event once.
			if (digits != this.Text)
				this.Text = digits;
			else
				base.OnTextChanged(e);
		}
	}
}
