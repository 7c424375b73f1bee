/*
 * A fixed-size dialog built in code, with two labels, a text box and OK and Cancel buttons.
 * Through AcceptButton and CancelButton, Enter acts as OK and Esc as Cancel. Each button's
 * DialogResult closes a form shown with ShowDialog and returns that result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fentevo.CustomComponents.InputMessageBox
{
    /// <summary>
    /// Asks for one line of text. valueInput is shown above the prompt as information; inputText
    /// holds the answer after OK.
    /// </summary>
    public class InputMessageBoxForm : Form
    {
        /// <summary>
        /// Only the OK click sets this field, so it stays null after Cancel or after the window is
        /// closed.
        /// </summary>
        public string inputText;

        private readonly TextBox txtInput;

        public InputMessageBoxForm(string title, string prompt, string valueInput, string defaultText, CharacterCasing characterCasing)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(400, 130);

            Label lblValue = new Label { Text = valueInput, Location = new Point(12, 9), Size = new Size(376, 20) };
            Label lblPrompt = new Label { Text = prompt, Location = new Point(12, 32), Size = new Size(376, 20) };
            // CharacterCasing converts what the user types; for example, Upper turns typed "ab"
            // into "AB".
            txtInput = new TextBox { Text = defaultText, CharacterCasing = characterCasing, Location = new Point(12, 55), Size = new Size(376, 20) };
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(232, 92), Size = new Size(75, 25) };
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(313, 92), Size = new Size(75, 25) };
            btnOK.Click += btnOK_Click;
            Controls.AddRange(new Control[] { lblValue, lblPrompt, txtInput, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            inputText = txtInput.Text;
        }
    }
}
