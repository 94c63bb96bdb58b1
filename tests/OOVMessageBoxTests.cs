/*
 * Opens the real dialog through OOVMessageBox.Show and answers it from inside its own modal loop.
 * ShowAndAnswer starts a Windows Forms timer before calling Show, because Show does not return
 * until the dialog closes. The timer's ticks run on the same thread within that loop: they find
 * the visible dialog, copy what it shows into the fields, and send it Enter or Escape. Every call
 * overwrites the fields, so a test reads them right after the call it concerns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Com.HP.App.HPTools;
using Xunit;

namespace Com.HP.App.HPAppTools.Tests
{
    /// <summary>
    /// The message dialog, shown for real through Show. A timer started before Show finds the open
    /// dialog, reads what it shows, then answers it. All dialog tests stay in this class so that
    /// no two dialogs are open at once.
    /// </summary>
    public class OOVMessageBoxTests
    {
        /// <summary>
        /// The Win32 key-down message number, used to build the message handed to the dialog.
        /// </summary>
        private const int WM_KEYDOWN = 0x100;
        /// <summary>
        /// Written by the tick handler while the dialog is open, and read by the tests after Show
        /// returns.
        /// </summary>
        private OOVMessageBox _dialog;
        private string _acceptText;
        private string _cancelText;
        private string _acceptAccessibleName;
        private bool _iconShown;
        private ContentAlignment _messageAlignment;
        private int _height;

        /// <summary>
        /// Shows the dialog through show and, once it is open, records what it shows and sends
        /// key to it.
        /// </summary>
        private DialogResult ShowAndAnswer(Func<DialogResult> show, Keys key)
        {
            Preferences.SetValue("RootDirectory", AppDomain.CurrentDomain.BaseDirectory);
            // A System.Windows.Forms.Timer, so Tick runs on this thread through the message loop
            // that Show keeps running.
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += delegate(object sender, EventArgs e)
            {
                foreach (Form form in Application.OpenForms)
                {
                    // A form can be in OpenForms before it is on screen; until it is Visible, a
                    // later tick tries again.
                    if (form is OOVMessageBox && form.Visible)
                    {
                        // Stopped first so that no further tick handles the dialog while the key
                        // below closes it.
                        timer.Stop();
                        _dialog = (OOVMessageBox)form;
                        _acceptText = ((Button)_dialog.AcceptButton).Text;
                        // CancelButton is read for every dialog, so a dialog with only an OK
                        // button must still set it; the Ok-only test expects Escape to give OK.
                        _cancelText = ((Button)_dialog.CancelButton).Text;
                        _acceptAccessibleName = ((Button)_dialog.AcceptButton).AccessibleName;
                        // The search goes through nested controls; no control named
                        // picStatusSymbol counts as no icon.
                        _iconShown = _dialog.Controls.Find("picStatusSymbol", true).Length > 0;
                        _messageAlignment = _dialog.lblMessage.TextAlign;
                        _height = _dialog.Height;
                        // The key goes through the dialog's own key handling, as one typed at it
                        // does.
                        Message keyDown = Message.Create(_dialog.Handle, WM_KEYDOWN, (IntPtr)key, IntPtr.Zero);
                        // PreProcessMessage runs the form's key preprocessing, where a Form turns
                        // Enter into a click on AcceptButton and Escape into a click on
                        // CancelButton, closing the dialog with that button's result.
                        _dialog.PreProcessMessage(ref keyDown);
                        return;
                    }
                }
            };
            timer.Start();
            try
            {
                return show();
            }
            finally
            {
                timer.Dispose();
            }
        }

        [Fact]
        public void YesNoWithIconGivesYesOnEnter()
        {
            DialogResult result = ShowAndAnswer(delegate { return OOVMessageBox.Show("Printer", "Delete the job?", OOVMessageBoxButtons.YesNo, OOVMessageBoxImageType.Question); }, Keys.Enter);

            Assert.Equal(DialogResult.Yes, result);
            Assert.Equal("Yes", _acceptText);
            Assert.Equal("No", _cancelText);
            Assert.Equal("Yes button", _acceptAccessibleName);
            Assert.True(_iconShown);
            Assert.Equal("Delete the job?", _dialog.lblMessage.Text);
        }

        [Fact]
        public void OkCancelGivesCancelOnEsc()
        {
            DialogResult result = ShowAndAnswer(delegate { return OOVMessageBox.Show("Printer", "Print again?", OOVMessageBoxButtons.OkCancel, OOVMessageBoxImageType.Error); }, Keys.Escape);

            Assert.Equal(DialogResult.Cancel, result);
            Assert.Equal("OK", _acceptText);
            Assert.Equal("Cancel", _cancelText);
        }

        [Fact]
        public void WithoutIconTheMessageIsCentred()
        {
            // No image type is passed; the test expects no icon and a centred message, as the None
            // value gives.
            DialogResult result = ShowAndAnswer(delegate { return OOVMessageBox.Show("Printer", "Ready", OOVMessageBoxButtons.Ok); }, Keys.Escape);

            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("OK", _acceptText);
            Assert.False(_iconShown);
            Assert.Equal(ContentAlignment.MiddleCenter, _messageAlignment);
        }

        [Fact]
        public void LongMultiLineMessageMakesTheDialogTaller()
        {
            ShowAndAnswer(delegate { return OOVMessageBox.Show("Printer", "Ready", OOVMessageBoxButtons.Ok, OOVMessageBoxImageType.Information); }, Keys.Enter);
            int oneLineHeight = _height;
            // The first dialog's height was saved before this call overwrites _height; four lines
            // of text are expected to make the dialog taller than one line.
            ShowAndAnswer(delegate { return OOVMessageBox.Show("Printer", "Tray 2 is empty.\nLoad Letter paper.\nThen press OK on the printer.\nThe job goes on by itself.", OOVMessageBoxButtons.Ok, OOVMessageBoxImageType.Warning); }, Keys.Enter);

            Assert.True(_height > oneLineHeight, _height + " is not above " + oneLineHeight);
        }
    }
}
