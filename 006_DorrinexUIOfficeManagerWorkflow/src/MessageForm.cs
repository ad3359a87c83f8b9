/*
 * Shows a modal message dialog in place of the standard message box, with an icon, a main text, an
 * optional details box and up to three buttons. ShowMessage builds the form with a fixed caption,
 * shows it over the given owner and returns the DialogResult of the button that closed it. The
 * constructor trims repeated text from the details and sets the text and icon. When there are no
 * details it hides the details box and shrinks the form. SetButtonCaptions then maps the requested
 * button set onto the three fixed buttons.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Dorrinex.UI.OfficeManager.Workflow
{
    public partial class MessageForm : XtraForm
    {
        public static DialogResult ShowMessage(IWin32Window window, string msg, string details, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            DialogResult result = DialogResult.OK;

            // ShowDialog does not dispose the form when it closes, so the using block frees it
            // once the result has been read.
            using (MessageForm mb = new MessageForm(msg, "DORRINEX Vorgang - Hinweis", details, buttons, icon, MessageBoxDefaultButton.Button1, true))
            {
                result = mb.ShowDialog(window);
            }

            return result;
        }

        public static DialogResult ShowMessage(IWin32Window window, string msg, string details, MessageBoxButtons buttons)
        {
            // Information has the same enum value as Asterisk, so this overload shows the info
            // image.
            return ShowMessage(window, msg, details, buttons, MessageBoxIcon.Information);
        }


        /// <summary>
        /// Passes null details, so the details box is always hidden and the form is shrunk.
        /// </summary>
        public MessageForm(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, bool openDetails) :
            this(text, caption, null, buttons, icon, defaultButton, openDetails)
        {

        }

        public MessageForm(string text, string caption, string details, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, bool openDetails)
        {
            InitializeComponent();

            // sonderbehandlung - inn error: (-2147467259) message bezogen auf nicht gefundene dateien aus dem ID %ARTIKEL% so wirds mehrfach angezeigt
            if (!string.IsNullOrEmpty(details))
            {
                // When the details repeat the message, everything up to the first "-->" and the
                // one character after it is cut. For "Fehler X --> Fehler X" the marker sits at
                // index 9, so 13 characters are removed and "Fehler X" remains. Math.Min keeps the
                // cut inside the string when the marker ends it, and later repeats are kept.
                if (details.Contains(text))
                {
                    // es steht öfters hintereinand das current Error
                    // wir suchen de 1. stelle bei der fange der details und löschen vnon da an rückwärts
                    int pos = details.IndexOf("-->");
                    if (pos >= 0)
                    {
                        details = details.Remove(0, Math.Min(pos + 4, details.Length));
                    }
                }
            }

            lblMessage.Text = text;
            this.Text = caption;
            // Hiding the box here does not shrink the form; only the empty-details branch below
            // changes the size.
            if (!openDetails) txtDetails.Visible = false;

            SetButtonCaptions(buttons);

            // isthier überhaupt eine detail message...?
            if (string.IsNullOrEmpty(details))
            {
                // keine details da
                txtDetails.Visible = false;
                // Takes off the hidden box's designer height of 260 plus a 20-pixel gap, 280 in
                // all; the bottom-anchored buttons move up with the lower edge.
                this.Size = new System.Drawing.Size(Size.Width, Size.Height - txtDetails.Height - 20);
            }
            else
            {
                // The memo breaks lines only on "\r\n", so bare "\n" in the details is widened to
                // it.
                txtDetails.Text = details.Replace("\n", "\r\n");
            }

            // Hand, Exclamation and Asterisk share their values with Error and Stop, Warning, and
            // Information, so these five cases cover every named icon. Any other number throws
            // from the constructor after the controls are built.
            switch (icon)
            {
                case MessageBoxIcon.None:
                    lblMessage.Appearance.Image = null;
                    break;
                case MessageBoxIcon.Hand: // gleich Error, Stop
                    lblMessage.Appearance.Image = Properties.Resources.error;
                    break;
                case MessageBoxIcon.Question:
                    lblMessage.Appearance.Image = Properties.Resources.question;
                    break;
                case MessageBoxIcon.Exclamation: // gleich Warning
                    lblMessage.Appearance.Image = Properties.Resources.warning;
                    break;
                case MessageBoxIcon.Asterisk: // gleich Info
                    lblMessage.Appearance.Image = Properties.Resources.INFO;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("icon");
            }

            switch (defaultButton)
            {
                case MessageBoxDefaultButton.Button1:
                    break;
                case MessageBoxDefaultButton.Button2:
                    break;
            }
        }

        /// <summary>
        /// Fills the buttons from the right, with btn3 rightmost, and hides unused ones on the
        /// left. AcceptButton answers Enter and CancelButton answers Escape. Each button's
        /// DialogResult closes the modal form with that value. A value without a case leaves all
        /// three buttons visible with no text or result.
        /// </summary>
        private void SetButtonCaptions(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.AbortRetryIgnore:


                    this.CancelButton = btn1;
                    // Enter triggers the middle button, which returns Retry.
                    this.AcceptButton = btn2;
                    // Escape triggers the leftmost button, which returns Abort.
                    btn1.DialogResult = DialogResult.Abort;
                    btn2.DialogResult = DialogResult.Retry;
                    btn3.DialogResult = DialogResult.Ignore;

                    btn1.Text = "Abbrechen";
                    btn2.Text = "Wiederholen";
                    btn3.Text = "Ignorieren";

                    break;

                case MessageBoxButtons.OK:

                    // btn3 serves as both accept and cancel button, so Enter and Escape both
                    // return OK.
                    this.CancelButton = btn3;
                    btn3.DialogResult = DialogResult.OK;
                    this.AcceptButton = btn3;

                    btn3.Text = "OK";
                    btn1.Visible = false;
                    btn2.Visible = false;

                    break;

                case MessageBoxButtons.OKCancel:

                    // Enter returns OK and Escape returns Cancel.
                    this.CancelButton = btn3;
                    this.AcceptButton = btn2;
                    btn2.DialogResult = DialogResult.OK;
                    btn3.DialogResult = DialogResult.Cancel;

                    btn2.Text = "OK";
                    btn3.Text = "Abbrechen";
                    btn1.Visible = false;

                    break;

                case MessageBoxButtons.YesNo:

                    // Enter returns Yes and Escape returns No.
                    this.CancelButton = btn3;
                    this.AcceptButton = btn2;
                    btn2.DialogResult = DialogResult.Yes;
                    btn3.DialogResult = DialogResult.No;

                    btn2.Text = "Ja";
                    btn3.Text = "Nein";
                    btn1.Visible = false;

                    break;

                case MessageBoxButtons.RetryCancel:

                    // Enter returns Retry and Escape returns Cancel.
                    this.CancelButton = btn3;
                    this.AcceptButton = btn2;
                    btn2.DialogResult = DialogResult.Retry;
                    btn3.DialogResult = DialogResult.Cancel;

                    btn2.Text = "Wiederholen";
                    btn3.Text = "Abbrechen";
                    btn1.Visible = false;

                    break;

                case MessageBoxButtons.YesNoCancel:

                    // All three buttons stay visible here: Enter returns Yes from the leftmost
                    // button and Escape returns Cancel.
                    this.CancelButton = btn3;
                    this.AcceptButton = btn1;
                    btn1.DialogResult = DialogResult.Yes;
                    btn2.DialogResult = DialogResult.No;
                    btn3.DialogResult = DialogResult.Cancel;

                    btn1.Text = "Ja";
                    btn2.Text = "Nein";
                    btn3.Text = "Abbrechen";

                    break;
            }
        }

    }
}
