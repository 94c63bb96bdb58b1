/*
 * Shows a modal message dialog with an optional status icon and either one OK button or a
 * two-button pair. The static Show overloads create the form and set the message, the button
 * choice and the image choice on it, then call ShowDialog. During that call OnLoad reads those
 * choices to load the icon, pick and label a button panel, and make the form taller for long text.
 * The choices must therefore be set before the form loads. An event-argument class pairs a
 * ClientDevice with a timer-running flag.
 */
#region Using directives
using Com.HP.App.AppConstants;
using Com.HP.App.HPToolkit;
using Com.HP.App.HPToolkit.HPDevice;
using Com.HP.App.HPTools;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Text;
using System.Windows.Forms;
#endregion


namespace Com.HP.App.HPAppTools
{
    #region OOVMessageBox
    /// <summary>
    /// The constructor is protected, so callers outside a subclass go through the static Show
    /// overloads, which set the public fields and label text before showing the dialog.
    /// </summary>
    public class OOVMessageBox : System.Windows.Forms.Form
    {
        /// <summary>
        /// Read only in OnLoad, so changing it after the dialog has loaded does not change the icon
        /// shown.
        /// </summary>
        public OOVMessageBoxImageType _selectedImg;
        /// <summary>
        /// Read only in OnLoad; a value matching none of its three cases leaves both button panels
        /// in pnlLower with their designer captions.
        /// </summary>
        public OOVMessageBoxButtons _msgButtons;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Panel pnlInfo;
        private System.Windows.Forms.Panel pnlLower;
        /// <summary>
        /// Public so Show can set its text; OnLoad measures that text against the label's designer
        /// height of 53 to decide how much to grow the form.
        /// </summary>
        public System.Windows.Forms.Label lblMessage;

        /// <summary>
        /// Holds the 26x26 bitmap made in OnLoad, which Dispose releases.
        /// </summary>
        private System.Windows.Forms.PictureBox picStatusSymbol;
        private System.Windows.Forms.Panel pnlMessage;
        private System.Windows.Forms.Panel pnlTop15;
        /// <summary>
        /// OnLoad keeps either this panel or pnlOkCancel in pnlLower, removes the other and docks
        /// the kept one to fill the space.
        /// </summary>
        private System.Windows.Forms.Panel pnlOkButton;
        private OOVButton btnOk;
        private System.Windows.Forms.Panel pnlOkCancel;
        private OOVButton btnOkCancelOk;
        private OOVButton btnOkCancelCancel;

        private System.Windows.Forms.Panel pnlRightPicSeparator;
        private System.Windows.Forms.Panel pnlLeftPicSeparator;
        private System.Windows.Forms.Panel pnlMessageButtonSeparator;

        /// <summary>
        /// Disposed in Dispose only when not null.
        /// </summary>
        private System.ComponentModel.IContainer components;



        #region protected OOVMessageBox
        protected OOVMessageBox()
        {
            // Must run first so every control exists before fields and later OnLoad code touch
            // them.
            this.InitializeComponent();

            // These defaults are what the three-argument Show relies on, since it never sets
            // _selectedImg.
            this._msgButtons = OOVMessageBoxButtons.Ok;
            this._selectedImg = OOVMessageBoxImageType.None;
        }
        #endregion protected OOVMessageBox

        #region protected override void OnLoad(EventArgs e)
        protected override void OnLoad(EventArgs e)
        {
            // Button captions and accessible names come from the global strings file for the
            // current UI culture, replacing the fixed "OK" and "Cancel" text set in the designer.
            StringFactory strFactory = new StringFactory(IHWEPConstants.GlobalStringsPropertiesFile, System.Globalization.CultureInfo.CurrentUICulture.Name);

            // Each icon case builds RootDirectory/resources/images/file from the "RootDirectory"
            // preference and the platform separator; if the file is missing, Image.FromFile throws
            // while the dialog is loading.
            switch (_selectedImg)
            {
                case OOVMessageBoxImageType.NotAllowed:
                    //Set the image
                    string rootDirectoryNotAllowed = (string)Preferences.GetValue("RootDirectory");
                    string notAllowedImgPath = rootDirectoryNotAllowed + System.IO.Path.DirectorySeparatorChar + "resources" + System.IO.Path.DirectorySeparatorChar + "images" + System.IO.Path.DirectorySeparatorChar + "status_notallowed_32.png";
                    // The loaded image is disposed at once so the file is not kept locked; only
                    // the 26x26 copy made by new Bitmap is kept, matching the picture box width.
                    using (Image notAllowedImg = Image.FromFile(notAllowedImgPath))
                    {
                        picStatusSymbol.Image = new Bitmap(notAllowedImg, new Size(26, 26));
                    }
                    break;
                case OOVMessageBoxImageType.Error:
                    //Set the image
                    string rootDirectoryError = (string)Preferences.GetValue("RootDirectory");
                    string errImgPath = rootDirectoryError + Path.DirectorySeparatorChar + "resources" + Path.DirectorySeparatorChar + "images" + Path.DirectorySeparatorChar + "status_critical_32.png";
                    using (Image errImg = Image.FromFile(errImgPath))
                    {
                        picStatusSymbol.Image = new Bitmap(errImg, new Size(26, 26));
                    }
                    break;
                case OOVMessageBoxImageType.Warning:
                    //Set the image
                    string rootDirectoryWarning = (string)Preferences.GetValue("RootDirectory");
                    string warningImgPath = rootDirectoryWarning + Path.DirectorySeparatorChar + "resources" + Path.DirectorySeparatorChar + "images" + Path.DirectorySeparatorChar + "status_minor_32.png";
                    using (Image warningImg = Image.FromFile(warningImgPath))
                    {
                        picStatusSymbol.Image = new Bitmap(warningImg, new Size(26, 26));
                    }
                    break;
                case OOVMessageBoxImageType.Information:
                    //Set the image
                    string rootDirectoryInformation = (string)Preferences.GetValue("RootDirectory");
                    string infoImgPath = rootDirectoryInformation + Path.DirectorySeparatorChar + "resources" + Path.DirectorySeparatorChar + "images" + Path.DirectorySeparatorChar + "status_informational_32.png";
                    using (Image infoImg = Image.FromFile(infoImgPath))
                    {
                        picStatusSymbol.Image = new Bitmap(infoImg, new Size(26, 26));
                    }
                    break;
                case OOVMessageBoxImageType.Question:
                    //Set the image
                    string rootDirectoryQuestion = (string)Preferences.GetValue("RootDirectory");
                    string questionImgPath = rootDirectoryQuestion + Path.DirectorySeparatorChar + "resources" + Path.DirectorySeparatorChar + "images" + Path.DirectorySeparatorChar + "status_unknown_32.png";
                    using (Image questionImg = Image.FromFile(questionImgPath))
                    {
                        picStatusSymbol.Image = new Bitmap(questionImg, new Size(26, 26));
                    }
                    break;
                // With no icon, the picture box and its 15-pixel right spacer are removed so the
                // docked label takes their space, and the text is centred.
                case OOVMessageBoxImageType.None:
                    //Remove the status bitmap
                    pnlMessage.Controls.Remove(picStatusSymbol);
                    pnlMessage.Controls.Remove(pnlRightPicSeparator);
                    lblMessage.TextAlign = ContentAlignment.MiddleCenter;
                    break;
            }

            switch (_msgButtons)
            {
                // The single button is both Accept and Cancel button, so Enter and Esc both close
                // the dialog with OK, the DialogResult the designer gave it.
                case OOVMessageBoxButtons.Ok:
                    btnOk.Text = strFactory.GetString("res_OK");
                    btnOk.AccessibleName = strFactory.GetString("res_508_OK");
                    this.AcceptButton = btnOk;
                    this.CancelButton = btnOk;
                    pnlOkButton.Dock = DockStyle.Fill;
                    pnlLower.Controls.Remove(pnlOkCancel);
                    break;
                case OOVMessageBoxButtons.OkCancel:
                    btnOkCancelOk.Text = strFactory.GetString("res_OK");
                    btnOkCancelOk.AccessibleName = strFactory.GetString("res_508_OK");
                    btnOkCancelCancel.Text = strFactory.GetString("res_Cancel");
                    btnOkCancelCancel.AccessibleName = strFactory.GetString("res_508_Cancel");
                    // Set again here because the YesNo case reuses these same two buttons with Yes
                    // and No results.
                    btnOkCancelOk.DialogResult = DialogResult.OK;
                    btnOkCancelCancel.DialogResult = DialogResult.Cancel;
                    this.AcceptButton = btnOkCancelOk;
                    this.CancelButton = btnOkCancelCancel;
                    pnlOkCancel.Dock = DockStyle.Fill;
                    pnlLower.Controls.Remove(pnlOkButton);
                    break;
                // Reuses the OK/Cancel buttons and panel, changing only captions, accessible names
                // and the DialogResult each button returns.
                case OOVMessageBoxButtons.YesNo:
                    btnOkCancelOk.Text = strFactory.GetString("res_Yes");
                    btnOkCancelOk.AccessibleName = strFactory.GetString("res_508_Yes");
                    btnOkCancelCancel.Text = strFactory.GetString("res_No");
                    btnOkCancelCancel.AccessibleName = strFactory.GetString("res_508_No");
                    btnOkCancelOk.DialogResult = DialogResult.Yes;
                    btnOkCancelCancel.DialogResult = DialogResult.No;
                    this.AcceptButton = btnOkCancelOk;
                    this.CancelButton = btnOkCancelCancel;
                    pnlOkCancel.Dock = DockStyle.Fill;
                    pnlLower.Controls.Remove(pnlOkButton);
                    break;
            }


            //Adjust the size of the messageBox to fit the message at hand
            Graphics graphics = this.CreateGraphics();
            try
            {
                //Calculate whether or not the message label height should be increased to fit the message

                //The problem is when running the messages through graphics.MeasureString, the
                //function will return a size for the message, and in many cases this is equal to one
                //less line than there actually is.
                //The work around is to look for 'Char.New line' and add that number of extra lines
                //to be added to the message height.
                System.Drawing.SizeF size = new SizeF(lblMessage.Size.Width, 600);
                // Measures the text wrapped to the label's width, allowing up to 600 pixels of
                // height.
                SizeF measuredText = graphics.MeasureString(lblMessage.Text, lblMessage.Font, size);
                char[] chrArray = { '\n' };
                string[] splitStr = lblMessage.Text.Split(chrArray);
                float msgHeight = 0.0f;
                // Adds one form-font line height for each newline in the text, or one line height
                // when the text has no newline.
                if (splitStr.Length > 1)
                {
                    msgHeight = measuredText.Height + this.Font.Height * (splitStr.Length - 1);
                }
                else
                {
                    msgHeight = measuredText.Height + this.Font.Height;
                }
                if (msgHeight > lblMessage.Size.Height)
                {
                    // Grows the form by the overflow plus two font heights and one pixel; for
                    // example, with Font.Height 13, a measured height of 32 and two newlines,
                    // msgHeight is 32+26=58 > 53, so increaseBy is 58-53+27=32.
                    int increaseBy = (int)msgHeight - lblMessage.Size.Height + (2 * this.Font.Height + 1);
                    this.Size = new Size(this.Size.Width, this.Size.Height + increaseBy);
                }

            }

            finally
            {
                //Explicitly dispose the graphics resources
                graphics.Dispose();

            }

            // Called last so Load event handlers see the dialog already configured and sized.
            base.OnLoad(e);

        }
        #endregion protected override void OnLoad(EventArgs e)

        #region public static DialogResult Show(string title, string msg, OOVMessageBoxButtons msgButtons, OOVMessageBoxImageType imageType)
        /// <summary>
        /// This method should be used from any source requesting an OOVMessageBox
        /// </summary>
        /// <param name="title">The title of the OOVMessageBox</param>
        /// <param name="msg">The message to display</param>
        /// <param name="msgButtons">Use the OOVMessageBoxButtons</param>
        /// <param name="imageType">Use the OOVMessageBoxImageType</param>
        public static DialogResult Show(string title, string msg, OOVMessageBoxButtons msgButtons, OOVMessageBoxImageType imageType)
        {
            // The fields are set between construction and ShowDialog because OnLoad, which runs
            // inside ShowDialog, reads them.
            OOVMessageBox oovMessageBox = new OOVMessageBox();
            oovMessageBox.Text = title;
            oovMessageBox.lblMessage.Text = msg;
            oovMessageBox._msgButtons = msgButtons;
            oovMessageBox._selectedImg = imageType;
            oovMessageBox.AccessibleName = title;
            oovMessageBox.lblMessage.AccessibleName = msg;
            // Blocks until a button with a DialogResult is pressed or the window is closed; the
            // result is read before Dispose frees the form.
            DialogResult dr = oovMessageBox.ShowDialog();
            // A form shown with ShowDialog is hidden, not disposed, when it closes, so it is
            // disposed here, which also frees the icon bitmap.
            oovMessageBox.Dispose();

            return dr;
        }
        #endregion public static DialogResult Show(string title, string msg, OOVMessageBoxButtons msgButtons, OOVMessageBoxImageType imageType)

        #region public static DialogResult Show(string title, string msg, OOVMessageBoxButtons msgButtons)
        /// <summary>
        /// This method should be used from any source requesting an OOVMessageBox
        /// </summary>
        /// <param name="title">The title of the OOVMessageBox</param>
        /// <param name="msg">The message to display</param>
        /// <param name="msgButtons">Use the OOVMessageBoxButtons</param>
        public static DialogResult Show(string title, string msg, OOVMessageBoxButtons msgButtons)
        {
            // Same steps as the four-argument overload, except that _selectedImg keeps the
            // constructor's None, so no icon is shown and the text is centred.
            OOVMessageBox oovMessageBox = new OOVMessageBox();
            oovMessageBox.Text = title;
            oovMessageBox.lblMessage.Text = msg;
            oovMessageBox._msgButtons = msgButtons;
            oovMessageBox.AccessibleName = title;
            oovMessageBox.lblMessage.AccessibleName = msg;
            DialogResult dr = oovMessageBox.ShowDialog();
            oovMessageBox.Dispose();

            return dr;
        }
        #endregion public static DialogResult Show(string title, string msg, OOVMessageBoxButtons msgButtons);


        #region protected override void Dispose( bool disposing )
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Frees the scaled bitmap created in OnLoad; Image stays null when no icon was loaded,
            // so nothing is disposed in that case.
            if (disposing && picStatusSymbol.Image != null)
            {
                picStatusSymbol.Image.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion protected override void Dispose( bool disposing )


        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainPanel = new System.Windows.Forms.Panel();
            this.pnlInfo = new System.Windows.Forms.Panel();
            this.pnlMessage = new System.Windows.Forms.Panel();
            this.lblMessage = new System.Windows.Forms.Label();
            this.pnlRightPicSeparator = new System.Windows.Forms.Panel();
            this.picStatusSymbol = new System.Windows.Forms.PictureBox();
            this.pnlLeftPicSeparator = new System.Windows.Forms.Panel();
            this.pnlTop15 = new System.Windows.Forms.Panel();
            this.pnlMessageButtonSeparator = new System.Windows.Forms.Panel();
            this.pnlLower = new System.Windows.Forms.Panel();
            this.pnlOkCancel = new System.Windows.Forms.Panel();
            this.btnOkCancelCancel = new Com.HP.App.HPAppTools.OOVButton();
            this.btnOkCancelOk = new Com.HP.App.HPAppTools.OOVButton();
            this.pnlOkButton = new System.Windows.Forms.Panel();
            this.btnOk = new Com.HP.App.HPAppTools.OOVButton();
            this.mainPanel.SuspendLayout();
            this.pnlInfo.SuspendLayout();
            this.pnlMessage.SuspendLayout();
            this.pnlLower.SuspendLayout();
            this.pnlOkCancel.SuspendLayout();
            this.pnlOkButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 

            this.mainPanel.BackColor = Color.FromArgb(204, 204, 204);

            this.mainPanel.Controls.Add(this.pnlInfo);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(338, 120);
            this.mainPanel.TabIndex = 1;
            // 
            // pnlInfo
            // 
            this.pnlInfo.BackColor = System.Drawing.Color.White;
            this.pnlInfo.Controls.Add(this.pnlMessage);
            this.pnlInfo.Controls.Add(this.pnlLower);
            this.pnlInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInfo.Location = new System.Drawing.Point(0, 0);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new System.Drawing.Size(338, 120);
            this.pnlInfo.TabIndex = 11;
            // 
            // pnlMessage
            // 
            this.pnlMessage.Controls.Add(this.lblMessage);
            this.pnlMessage.Controls.Add(this.pnlRightPicSeparator);
            this.pnlMessage.Controls.Add(this.picStatusSymbol);
            this.pnlMessage.Controls.Add(this.pnlLeftPicSeparator);
            this.pnlMessage.Controls.Add(this.pnlTop15);
            this.pnlMessage.Controls.Add(this.pnlMessageButtonSeparator);
            this.pnlMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMessage.Location = new System.Drawing.Point(0, 0);
            this.pnlMessage.Name = "pnlMessage";
            this.pnlMessage.Size = new System.Drawing.Size(338, 88);
            this.pnlMessage.TabIndex = 2;
            // 
            // lblMessage
            // 
            this.lblMessage.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;

            this.lblMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMessage.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblMessage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMessage.Location = new System.Drawing.Point(56, 15);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(282, 53);
            this.lblMessage.TabIndex = 5;
            // 
            // pnlRightPicSeparator
            // 
            this.pnlRightPicSeparator.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlRightPicSeparator.Location = new System.Drawing.Point(41, 15);
            this.pnlRightPicSeparator.Name = "pnlRightPicSeparator";
            this.pnlRightPicSeparator.Size = new System.Drawing.Size(15, 53);
            this.pnlRightPicSeparator.TabIndex = 4;
            // 
            // picStatusSymbol
            // 
            this.picStatusSymbol.Dock = System.Windows.Forms.DockStyle.Left;
            this.picStatusSymbol.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.picStatusSymbol.Location = new System.Drawing.Point(15, 15);
            this.picStatusSymbol.Name = "picStatusSymbol";
            this.picStatusSymbol.Size = new System.Drawing.Size(26, 53);
            this.picStatusSymbol.TabIndex = 15;
            this.picStatusSymbol.TabStop = false;
            // 
            // pnlLeftPicSeparator
            // 
            this.pnlLeftPicSeparator.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeftPicSeparator.Location = new System.Drawing.Point(0, 15);
            this.pnlLeftPicSeparator.Name = "pnlLeftPicSeparator";
            this.pnlLeftPicSeparator.Size = new System.Drawing.Size(15, 53);
            this.pnlLeftPicSeparator.TabIndex = 3;
            // 
            // pnlTop15
            // 
            this.pnlTop15.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop15.Location = new System.Drawing.Point(0, 0);
            this.pnlTop15.Name = "pnlTop15";
            this.pnlTop15.Size = new System.Drawing.Size(338, 15);
            this.pnlTop15.TabIndex = 2;
            // 
            // pnlMessageButtonSeparator
            // 
            this.pnlMessageButtonSeparator.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlMessageButtonSeparator.Location = new System.Drawing.Point(0, 68);
            this.pnlMessageButtonSeparator.Name = "pnlMessageButtonSeparator";
            this.pnlMessageButtonSeparator.Size = new System.Drawing.Size(338, 20);
            this.pnlMessageButtonSeparator.TabIndex = 6;
            // 
            // pnlLower
            // 
            this.pnlLower.Controls.Add(this.pnlOkCancel);
            this.pnlLower.Controls.Add(this.pnlOkButton);
            this.pnlLower.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlLower.Location = new System.Drawing.Point(0, 88);
            this.pnlLower.Name = "pnlLower";
            this.pnlLower.Size = new System.Drawing.Size(338, 32);
            this.pnlLower.TabIndex = 13;
            // 
            // pnlOkCancel
            // 
            this.pnlOkCancel.BackColor = System.Drawing.Color.White;
            this.pnlOkCancel.Controls.Add(this.btnOkCancelCancel);
            this.pnlOkCancel.Controls.Add(this.btnOkCancelOk);
            this.pnlOkCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOkCancel.Location = new System.Drawing.Point(0, 0);
            this.pnlOkCancel.Name = "pnlOkCancel";
            this.pnlOkCancel.Size = new System.Drawing.Size(338, 32);
            this.pnlOkCancel.TabIndex = 7;
            // 
            // btnOkCancelCancel
            // 
            this.btnOkCancelCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;

            this.btnOkCancelCancel.BackColor = System.Drawing.Color.White;
            this.btnOkCancelCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOkCancelCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;

            this.btnOkCancelCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOkCancelCancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnOkCancelCancel.ForeColor = System.Drawing.Color.White;
            this.btnOkCancelCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOkCancelCancel.Location = new System.Drawing.Point(243, 0);
            this.btnOkCancelCancel.Name = "btnOkCancelCancel";
            this.btnOkCancelCancel.Size = new System.Drawing.Size(86, 21);
            this.btnOkCancelCancel.TabIndex = 9;
            this.btnOkCancelCancel.Text = "Cancel";

            // 
            // btnOkCancelOk
            // 
            this.btnOkCancelOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;

            this.btnOkCancelOk.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnOkCancelOk.BackColor = System.Drawing.Color.White;
            this.btnOkCancelOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOkCancelOk.DialogResult = System.Windows.Forms.DialogResult.OK;

            this.btnOkCancelOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOkCancelOk.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnOkCancelOk.ForeColor = System.Drawing.Color.White;
            this.btnOkCancelOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOkCancelOk.Location = new System.Drawing.Point(150, 0);
            this.btnOkCancelOk.Name = "btnOkCancelOk";
            this.btnOkCancelOk.Size = new System.Drawing.Size(88, 21);
            this.btnOkCancelOk.TabIndex = 8;
            this.btnOkCancelOk.Text = "OK";
            // 
            // pnlOkButton
            // 
            this.pnlOkButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;

            this.pnlOkButton.BackColor = System.Drawing.Color.White;
            this.pnlOkButton.Controls.Add(this.btnOk);
            this.pnlOkButton.Location = new System.Drawing.Point(8, 8);
            this.pnlOkButton.Name = "pnlOkButton";
            this.pnlOkButton.Size = new System.Drawing.Size(338, 32);
            this.pnlOkButton.TabIndex = 12;
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;

            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnOk.BackColor = System.Drawing.Color.White;
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;

            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOk.Location = new System.Drawing.Point(125, 0);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(88, 21);
            this.btnOk.TabIndex = 8;
            this.btnOk.Text = "OK";
            // 
            // OOVMessageBox
            // 

            this.AcceptButton = this.btnOkCancelOk;
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.Alert;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnOkCancelCancel;
            this.ClientSize = new System.Drawing.Size(338, 120);

            this.Controls.Add(this.mainPanel);

            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OOVMessageBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.mainPanel.ResumeLayout(false);
            this.pnlInfo.ResumeLayout(false);
            this.pnlMessage.ResumeLayout(false);
            this.pnlLower.ResumeLayout(false);
            this.pnlOkCancel.ResumeLayout(false);
            this.pnlOkButton.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
    #endregion OOVMessageBox

    #region Event Argument classes
    /// <summary>
    /// Event arguments carrying device information and timer status.
    /// </summary>
    public class OfferEventArgs : System.EventArgs
    {
        /// <summary>
        /// Constructor for OfferEventArgs class.
        /// </summary>
        /// <param name="device">Contains Device information of type ClientDevice.</param>
        /// <param name="timerRunning">Contains the timer IsRunning Status.</param>
        public OfferEventArgs(ClientDevice device, bool timerRunning)
        {
            // Both values are stored as given, a null device included.
            _device = device;
            _isTimerRunning = timerRunning;
        }
        /// <summary>
        /// Contains Device information of type ClientDevice.
        /// </summary>
        private ClientDevice _device;
        /// <summary>
        /// Contains the timer IsRunning Status.
        /// </summary>
        private bool _isTimerRunning;

        /// <summary>
        /// Gets and sets the device information of type ClientDevice.
        /// </summary>
        public ClientDevice Device
        {
            // Device can be replaced after construction, unlike the timer flag, which has only a
            // getter.
            get
            {
                return _device;
            }
            set
            {
                _device = value;
            }
        }

        /// <summary>
        /// Gets the running status of timer.
        /// </summary>
        public bool IsDeviceTimerRunning
        {
            // Fixed at construction; returns the timerRunning value passed to the constructor.
            get
            {
                return _isTimerRunning;
            }
        }
    }
    #endregion

}
