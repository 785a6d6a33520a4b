/*
 * Shows a modal message dialog with a message label, an optional read-only details box and up to
 * three buttons. The static Show overloads fill in defaults (empty caption, Ok button only, empty
 * details) and build the form, and the constructor itself fills in the texts, sizes the form and
 * calls ShowDialog. Because of this, each Show call returns only after the dialog closes.
 * FrmResize runs once with details hidden and again on every Details click. Each run lifts the
 * size limits, works out a new client size, and then pins the minimum and maximum sizes to the
 * result, so the user cannot drag-resize the form.
 */
namespace BrileNex.Apps0910.Forms
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using BrileNex.Apps0910.Library;
    using tattva2.forms;

    /// <summary>
    /// Message Form.
    /// </summary>
    public partial class MessageForm : Form
    {
        // definition for the form's gap.
        private const int ButtonLabelGap = 10;
        /// <summary>
        /// Margin used for the left edge of the panel and on both sides of the label when the form
        /// is widened.
        /// </summary>
        private const int EdgeGap = 12;
        /// <summary>
        /// Matches the designer ClientSize; the form never gets smaller than this.
        /// </summary>
        private static readonly Size MinClientSize = new Size(305, 110);

        #region Control Variables

        /// <summary>
        /// Tracks the details state between Details clicks; it starts false because the form first
        /// opens with details hidden.
        /// </summary>
        private bool mDetailsVisible = false;

        #endregion Control Variables

        #region Public Static Members

        /// <summary>
        /// Show.
        /// </summary>
        public static void Show(string pMessage)
        {
            Show(pMessage, string.Empty);
        }

        /// <summary>
        /// Show.
        /// </summary>
        public static void Show(string pMessage, string pCaption)
        {
            Show(pMessage, pCaption, MessageFormButtons.Ok);
        }

        /// <summary>
        /// Show.
        /// </summary>
        public static void Show(
            string pMessage,
            string pCaption,
            MessageFormButtons pButtons
            )
        {
            Show(pMessage, pCaption, pButtons, string.Empty);
        }

        /// <summary>
        /// Show.
        /// </summary>
        public static void Show(
            string pMessage,
            string pCaption,
            MessageFormButtons pButtons,
            string pDetails)
        {
            // ShowDialog runs inside the constructor, so this line blocks until the dialog is
            // closed.
            MessageForm lForm = new MessageForm(pMessage, pCaption, pButtons, pDetails);
        }

        #endregion Public Static Members

        /// <summary>
        /// Constructor.
        /// </summary>
        public MessageForm(
            string pMessage,
            string pCaption,
            MessageFormButtons pButtons,
            string pDetails
            )
        {
            InitializeComponent();
            PostInitialisation(pMessage, pCaption, pButtons, pDetails);
        }

        /// <summary>
        /// Post-Initialiser 
        /// </summary>
        private void PostInitialisation(
            string pMessage,
            string pCaption,
            MessageFormButtons pButtons,
            string pDetails
            )
        {
            // The label is AutoSize, with a cap of 700x350 set in the designer, so its text must
            // be set before FrmResize reads lblMessage.Size.
            lblMessage.Text = UtilsString.CorrectNewLineChars(pMessage);
            Text = pCaption;    // Form Caption.
            tbDetails.Text = UtilsString.CorrectNewLineChars(pDetails); // Details.

            /* Resize the form, caption and buttons. */
            FrmResize(false);
            // Each button style still shows Ok, so the user always has a way to close the dialog.
            SetButtons(pButtons);

            StartPosition = FormStartPosition.CenterParent;
            ShowDialog();
        }

        /// <summary>
        /// Set Boolean (dis)arm.
        /// </summary>
        private void SetButtons(MessageFormButtons pButtons)
        {
            // disarm's the button's by default.
            btnDetails.Visible = false;
            btnEmail.Visible = false;
            btnOk.Visible = false;

            // Arm's the os buttons.
            switch (pButtons)
            {
                // EMail alone and Details alone both also show Ok, and any unlisted value falls
                // through to Ok only.
                case MessageFormButtons.OkEMailDetails:
                    btnDetails.Visible = true;
                    btnEmail.Visible = true;
                    btnOk.Visible = true;
                    break;
                case MessageFormButtons.EMail:
                case MessageFormButtons.OkEMail :
                    btnEmail.Visible = true;
                    btnOk.Visible = true;
                    break;
                case MessageFormButtons.Details :
                case MessageFormButtons.OkDetails :
                    btnDetails.Visible = true;
                    btnOk.Visible = true;
                    break;
                case MessageFormButtons.Ok :
                default :
                    btnOk.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Form Resize.
        /// </summary>
        private void FrmResize(bool pDisplayDetails)
        {
            // remove the size restrictions of the form.
            MaximumSize = new Size(0, 0);
            // Both limits are cleared so that neither the designer minimum of 313x144 nor the size
            // pinned by an earlier call blocks the new ClientSize.
            MinimumSize = new Size(0, 0);

            // Cache the size of the message label.
            Size lLabelSize = lblMessage.Size;

            // With the default width of 305, a label wider than 281 widens the form, for example a
            // 400-wide label gives a width of 424 and a panel width of 400.
            int lFormWidth = MinClientSize.Width;
            // if the form width is smaller than lbl width.
            if (lLabelSize.Width > lFormWidth - EdgeGap - EdgeGap)
            {
                // default is MinClientSize.
                lFormWidth = lLabelSize.Width + EdgeGap + EdgeGap;
                // adjust the width of the panel's as well
                pnlItems.Width = lLabelSize.Width;
            }

            // Resize Y - resolution.
            int lFormHeight = MinClientSize.Height;
            int lDetailsY = tbDetails.Location.Y;
            // Space above the details box within the minimum height, for example 110 - 35 - 10 =
            // 65. With a 13-high label the label block stays at 65, so the hidden-details height
            // is 65 + 35 + 10 = 110 and the form keeps its minimum height.
            int mDetailsYRes = MinClientSize.Height - lDetailsY - ButtonLabelGap;
            int lLblDetailsHeight = Math.Max(mDetailsYRes, lLabelSize.Height);
            int lLblDetailsResMax = lLblDetailsHeight + lDetailsY + ButtonLabelGap;
            if (pDisplayDetails)
            {
                // With details shown the panel sits under the label block, for example 65 + 10 +
                // 160 + 12 = 247. This exceeds 110, so the form grows to 247 and the panel moves
                // to (12, 75).
                lLblDetailsResMax = lLblDetailsHeight + ButtonLabelGap +
                    pnlItems.Height + EdgeGap;
            }

            // lLblDetailsResMax is the "Y Resolution".
            if (lLblDetailsResMax > lFormHeight)
            {
                lFormHeight = lLblDetailsResMax;
                // re-locate the panel.
                pnlItems.Location = new Point(EdgeGap,
                    lLblDetailsHeight + ButtonLabelGap);
            }

            // Set the form size again.
            ClientSize = new Size(lFormWidth, lFormHeight);
            // Size is the outer form size that results from the new ClientSize, and pinning both
            // limits to it fixes the dialog at that size.
            MaximumSize = Size;
            MinimumSize = Size;
        }

        #region Events

        /// <summary>
        /// Button Details Click.
        /// </summary>
        private void ClickBtnDetails(object sender, EventArgs e)
        {
            // Each click flips the state and re-runs the layout, so the form grows when details
            // are shown and shrinks when they are hidden.
            mDetailsVisible = !mDetailsVisible;
            FrmResize(mDetailsVisible);
        }

        /// <summary>
        /// Button OK Click.
        /// </summary>
        private void ClickBtnOk(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Button EMail Click.
        /// </summary>
        private void ClickBtnEmail(object sender, EventArgs e)
        {
            // The form handle is passed so that the compose dialog belongs to this window.
            MapiCompose lMapi = new MapiCompose(Handle);
            lMapi.AddTo("SUPPORT TEAM", "errors@support.example");
            lMapi.Subject = "Errors :";
            // The mail body is the message text, then a blank line, then the details text.
            lMapi.Body = lblMessage.Text + "\n\n" + tbDetails.Text;
            lMapi.SendDialog();
        }

        #endregion Events
    }
}
