using System;
using System.Windows.Forms;

namespace GALRANIA.Common
{
    /// <summary>
    /// A NumericUpDown whose ValueChanged fires as the user types a number in range, not only when
    /// the box is left.
    /// </summary>
    internal class ImmediateNumericUpDown : NumericUpDown
    {
        /// <summary>
        /// Mono draws the text of a right-aligned up-down box outside the box, so there it is
        /// left-aligned.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (Type.GetType("Mono.Runtime") != null)
                TextAlign = HorizontalAlignment.Left;
        }

        protected override void OnTextBoxTextChanged(object source, EventArgs e)
        {
            base.OnTextBoxTextChanged(source, e);
            decimal value;
            if (!UserEdit || !decimal.TryParse(Text, out value) || value < Minimum || value > Maximum)
                return;
            // Setting Value reformats the text; the typed text and the caret are put back. Value is
            // read and set with UserEdit clear, since while it is set Value parses and reformats the
            // text first.
            string text = Text;
            TextBox textBox = source as TextBox;
            int caret = (textBox != null) ? textBox.SelectionStart : 0;
            UserEdit = false;
            Value = value;
            if (Text != text)
            {
                ChangingText = true;
                Text = text;
                if (textBox != null)
                    textBox.SelectionStart = caret;
            }
            UserEdit = true;
        }

        /// <summary>
        /// Mono leaves ChangingText set when the box sets a text that it already shows, as on
        /// leaving it after a typed number, which would take the next typed key for a change of
        /// its own; .NET clears it there.
        /// </summary>
        protected override void UpdateEditText()
        {
            base.UpdateEditText();
            ChangingText = false;
        }
    }
}
