/*
 * Runs a small login dialog that collects a trader name, password, server address and port, and
 * ends with DialogResult.OK once a non-blank password is submitted. Assigning each control in
 * InitializeComponent goes through its property setter, and the setter is what attaches that
 * control's event handlers. Enter in the password box, Enter on the Login button, and a click on
 * Login all lead to BtLogin_Click. That method may store the protected password under a machine
 * registry key and then closes the dialog. Picking a saved server copies its address and port into
 * the edit boxes, and closing the window without Login sets UserClose.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Win32;

namespace RT
{
    [DesignerGenerated()]
    public class frmEntrance : MetroFramework.Forms.MetroForm
    {

        /// <summary>
        /// Form events are hooked before InitializeComponent runs. bLoaded starts false, so any
        /// SelectedIndexChanged raised while the combo is built, or filled before Load, is ignored.
        /// </summary>
        public frmEntrance()
        {
            Load += FrmEntrance_Load;
            Shown += FrmEntrance_Shown;
            MouseEnter += FrmEntrance_MouseEnter;
            FormClosing += FrmEntrance_FormClosing;

            bLoaded = false;
            _UserClose = false;
            //This call is required by the Windows Form Designer.
            InitializeComponent();
        }
        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The finally makes sure the base form is disposed even if disposing the component
            // container throws.
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Each control assignment here goes through its property setter. That is where btLogin,
        /// tbPass, tbServerIP and cboSavedIpAndPort receive their event handlers.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEntrance));
            btLogin = new MetroFramework.Controls.MetroButton();
            tbTrader = new MetroFramework.Controls.MetroTextBox();
            MetroLabel1 = new MetroFramework.Controls.MetroLabel();
            MetroLabel2 = new MetroFramework.Controls.MetroLabel();
            tbPass = new MetroFramework.Controls.MetroTextBox();
            tbServerPort = new MetroFramework.Controls.MetroTextBox();
            tbServerIP = new IPAddressControlLib.IPAddressControl();
            MetroLabel3 = new MetroFramework.Controls.MetroLabel();
            MetroLabel4 = new MetroFramework.Controls.MetroLabel();
            cboSavedIpAndPort = new MetroFramework.Controls.MetroComboBox();
            chkSavePass = new MetroFramework.Controls.MetroCheckBox();
            chkResetLocation = new MetroFramework.Controls.MetroCheckBox();
            MetroLabel5 = new MetroFramework.Controls.MetroLabel();
            SuspendLayout();
            // btLogin
            btLogin.Location = new System.Drawing.Point(90, 176);
            btLogin.Margin = new System.Windows.Forms.Padding(2);
            btLogin.Name = "btLogin";
            btLogin.Size = new System.Drawing.Size(86, 29);
            btLogin.TabIndex = 20;
            btLogin.Text = "Login";
            btLogin.Theme = MetroFramework.MetroThemeStyle.Dark;
            btLogin.UseSelectable = true;
            // tbTrader
            tbTrader.CustomButton.Image = null;
            tbTrader.CustomButton.Location = new Point(92, 2);
            tbTrader.CustomButton.Margin = new System.Windows.Forms.Padding(2);
            tbTrader.CustomButton.Name = "";
            tbTrader.CustomButton.Size = new Size(15, 15);
            tbTrader.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            tbTrader.CustomButton.TabIndex = 1;
            tbTrader.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            tbTrader.CustomButton.UseSelectable = true;
            tbTrader.CustomButton.Visible = false;
            tbTrader.Lines = new string[] { "Demo" };
            tbTrader.Location = new Point(92, 106);
            tbTrader.Margin = new System.Windows.Forms.Padding(2);
            tbTrader.MaxLength = 32767;
            tbTrader.Name = "tbTrader";
            tbTrader.PasswordChar = '\0';
            tbTrader.ScrollBars = ScrollBars.None;
            tbTrader.SelectedText = "";
            tbTrader.SelectionLength = 0;
            tbTrader.SelectionStart = 0;
            tbTrader.ShortcutsEnabled = true;
            tbTrader.Size = new Size(110, 20);
            tbTrader.TabIndex = 21;
            tbTrader.Text = "Demo";
            tbTrader.Theme = MetroFramework.MetroThemeStyle.Dark;
            tbTrader.UseSelectable = true;
            tbTrader.WaterMarkColor = Color.FromArgb(109, 109, 109);
            tbTrader.WaterMarkFont = new Font("Segoe UI", 12F, FontStyle.Italic, GraphicsUnit.Pixel);
            // MetroLabel1
            MetroLabel1.AutoSize = true;
            MetroLabel1.Location = new System.Drawing.Point(9, 106);
            MetroLabel1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            MetroLabel1.Name = "MetroLabel1";
            MetroLabel1.Size = new System.Drawing.Size(50, 19);
            MetroLabel1.TabIndex = 22;
            MetroLabel1.Text = "Trader:";
            MetroLabel1.Theme = MetroFramework.MetroThemeStyle.Dark;
            // MetroLabel2
            MetroLabel2.AutoSize = true;
            MetroLabel2.Location = new System.Drawing.Point(8, 132);
            MetroLabel2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            MetroLabel2.Name = "MetroLabel2";
            MetroLabel2.Size = new System.Drawing.Size(66, 19);
            MetroLabel2.TabIndex = 24;
            MetroLabel2.Text = "Password:";
            MetroLabel2.Theme = MetroFramework.MetroThemeStyle.Dark;
            // tbPass
            tbPass.CustomButton.Image = null;
            tbPass.CustomButton.Location = new Point(92, 2);
            tbPass.CustomButton.Margin = new System.Windows.Forms.Padding(2);
            tbPass.CustomButton.Name = "";
            tbPass.CustomButton.Size = new Size(15, 15);
            tbPass.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            tbPass.CustomButton.TabIndex = 1;
            tbPass.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            tbPass.CustomButton.UseSelectable = true;
            tbPass.CustomButton.Visible = false;
            tbPass.Lines = new string[] { };
            tbPass.Location = new Point(92, 132);
            tbPass.Margin = new System.Windows.Forms.Padding(2);
            tbPass.MaxLength = 32767;
            tbPass.Name = "tbPass";
            tbPass.PasswordChar = '●';
            tbPass.ScrollBars = ScrollBars.None;
            tbPass.SelectedText = "";
            tbPass.SelectionLength = 0;
            tbPass.SelectionStart = 0;
            tbPass.ShortcutsEnabled = true;
            tbPass.Size = new Size(110, 20);
            tbPass.TabIndex = 23;
            tbPass.Theme = MetroFramework.MetroThemeStyle.Dark;
            tbPass.UseSelectable = true;
            tbPass.UseSystemPasswordChar = true;
            tbPass.WaterMarkColor = Color.FromArgb(109, 109, 109);
            tbPass.WaterMarkFont = new Font("Segoe UI", 12F, FontStyle.Italic, GraphicsUnit.Pixel);
            // tbServerPort
            tbServerPort.CustomButton.Image = null;
            tbServerPort.CustomButton.Location = new Point(30, 2);
            tbServerPort.CustomButton.Margin = new System.Windows.Forms.Padding(2);
            tbServerPort.CustomButton.Name = "";
            tbServerPort.CustomButton.Size = new Size(15, 15);
            tbServerPort.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            tbServerPort.CustomButton.TabIndex = 1;
            tbServerPort.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            tbServerPort.CustomButton.UseSelectable = true;
            tbServerPort.CustomButton.Visible = false;
            tbServerPort.Lines = new string[] { "22490" };
            tbServerPort.Location = new Point(155, 77);
            tbServerPort.Margin = new System.Windows.Forms.Padding(2);
            tbServerPort.MaxLength = 32767;
            tbServerPort.Name = "tbServerPort";
            tbServerPort.PasswordChar = '\0';
            tbServerPort.ScrollBars = ScrollBars.None;
            tbServerPort.SelectedText = "";
            tbServerPort.SelectionLength = 0;
            tbServerPort.SelectionStart = 0;
            tbServerPort.ShortcutsEnabled = true;
            tbServerPort.Size = new Size(48, 20);
            tbServerPort.TabIndex = 25;
            tbServerPort.Text = "22490";
            tbServerPort.TextAlign = HorizontalAlignment.Center;
            tbServerPort.Theme = MetroFramework.MetroThemeStyle.Dark;
            tbServerPort.UseSelectable = true;
            tbServerPort.WaterMarkColor = Color.FromArgb(109, 109, 109);
            tbServerPort.WaterMarkFont = new Font("Segoe UI", 12F, FontStyle.Italic, GraphicsUnit.Pixel);
            // tbServerIP
            tbServerIP.AllowInternalTab = false;
            tbServerIP.AutoHeight = true;
            tbServerIP.BackColor = Color.FromArgb(17, 17, 17);
            tbServerIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            tbServerIP.Cursor = Cursors.IBeam;
            tbServerIP.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(204));
            tbServerIP.ForeColor = Color.LightGray;
            tbServerIP.Location = new Point(36, 77);
            tbServerIP.MinimumSize = new Size(97, 21);
            tbServerIP.Name = "tbServerIP";
            tbServerIP.ReadOnly = false;
            tbServerIP.Size = new Size(112, 21);
            tbServerIP.TabIndex = 26;
            tbServerIP.Text = "...";
            // MetroLabel3
            MetroLabel3.AutoSize = true;
            MetroLabel3.Location = new Point(36, 56);
            MetroLabel3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            MetroLabel3.Name = "MetroLabel3";
            MetroLabel3.Size = new Size(69, 19);
            MetroLabel3.TabIndex = 27;
            MetroLabel3.Text = "IP address";
            MetroLabel3.Theme = MetroFramework.MetroThemeStyle.Dark;
            // MetroLabel4
            MetroLabel4.AutoSize = true;
            MetroLabel4.Location = new Point(155, 56);
            MetroLabel4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            MetroLabel4.Name = "MetroLabel4";
            MetroLabel4.Size = new Size(34, 19);
            MetroLabel4.TabIndex = 28;
            MetroLabel4.Text = "Port";
            MetroLabel4.Theme = MetroFramework.MetroThemeStyle.Dark;
            // cboSavedIpAndPort
            cboSavedIpAndPort.DropDownWidth = 60;
            cboSavedIpAndPort.FormattingEnabled = true;
            cboSavedIpAndPort.ItemHeight = 23;
            cboSavedIpAndPort.Location = new Point(9, 69);
            cboSavedIpAndPort.Name = "cboSavedIpAndPort";
            cboSavedIpAndPort.Size = new Size(22, 29);
            cboSavedIpAndPort.TabIndex = 29;
            cboSavedIpAndPort.Theme = MetroFramework.MetroThemeStyle.Dark;
            cboSavedIpAndPort.UseSelectable = true;
            // chkSavePass
            chkSavePass.AutoSize = true;
            chkSavePass.Location = new Point(92, 153);
            chkSavePass.Name = "chkSavePass";
            chkSavePass.Size = new Size(100, 15);
            chkSavePass.TabIndex = 30;
            chkSavePass.Text = "Save password";
            chkSavePass.Theme = MetroFramework.MetroThemeStyle.Dark;
            chkSavePass.UseSelectable = true;
            // chkResetLocation
            chkResetLocation.Location = new Point(5, 170);
            chkResetLocation.Name = "chkResetLocation";
            chkResetLocation.Size = new Size(16, 24);
            chkResetLocation.TabIndex = 31;
            chkResetLocation.Theme = MetroFramework.MetroThemeStyle.Dark;
            chkResetLocation.UseSelectable = true;
            // MetroLabel5
            MetroLabel5.Location = new Point(20, 162);
            MetroLabel5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            MetroLabel5.Name = "MetroLabel5";
            MetroLabel5.Size = new Size(51, 50);
            MetroLabel5.TabIndex = 32;
            MetroLabel5.Text = "Reset location";
            MetroLabel5.Theme = MetroFramework.MetroThemeStyle.Dark;
            MetroLabel5.WrapToLine = true;
            // frmEntrance
            AutoScaleMode = AutoScaleMode.None;
            BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            ClientSize = new Size(210, 217);
            Controls.Add(MetroLabel5);
            Controls.Add(chkResetLocation);
            Controls.Add(chkSavePass);
            Controls.Add(cboSavedIpAndPort);
            Controls.Add(MetroLabel4);
            Controls.Add(MetroLabel3);
            Controls.Add(tbServerIP);
            Controls.Add(tbServerPort);
            Controls.Add(MetroLabel2);
            Controls.Add(tbPass);
            Controls.Add(MetroLabel1);
            Controls.Add(tbTrader);
            Controls.Add(btLogin);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Margin = new System.Windows.Forms.Padding(2);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmEntrance";
            Padding = new System.Windows.Forms.Padding(15, 60, 15, 16);
            Resizable = false;
            Text = "RT Login";
            Theme = MetroFramework.MetroThemeStyle.Dark;
            TopMost = true;
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// AccessedThroughProperty names the property that wraps each backing field, so access is
        /// routed through that property and its handler wiring.
        /// </summary>
        [AccessedThroughProperty("btLogin")]
        private MetroFramework.Controls.MetroButton _btLogin;
        [AccessedThroughProperty("tbTrader")]
        private MetroFramework.Controls.MetroTextBox _tbTrader;
        [AccessedThroughProperty("MetroLabel1")]
        private MetroFramework.Controls.MetroLabel _MetroLabel1;
        [AccessedThroughProperty("MetroLabel2")]
        private MetroFramework.Controls.MetroLabel _MetroLabel2;
        [AccessedThroughProperty("tbPass")]
        private MetroFramework.Controls.MetroTextBox _tbPass;
        [AccessedThroughProperty("tbServerPort")]
        private MetroFramework.Controls.MetroTextBox _tbServerPort;
        [AccessedThroughProperty("tbServerIP")]
        private IPAddressControlLib.IPAddressControl _tbServerIP;
        [AccessedThroughProperty("MetroLabel3")]
        private MetroFramework.Controls.MetroLabel _MetroLabel3;
        [AccessedThroughProperty("MetroLabel4")]
        private MetroFramework.Controls.MetroLabel _MetroLabel4;
        [AccessedThroughProperty("cboSavedIpAndPort")]
        private MetroFramework.Controls.MetroComboBox _cboSavedIpAndPort;
        [AccessedThroughProperty("chkSavePass")]
        private MetroFramework.Controls.MetroCheckBox _chkSavePass;
        [AccessedThroughProperty("chkResetLocation")]
        private MetroFramework.Controls.MetroCheckBox _chkResetLocation;
        [AccessedThroughProperty("MetroLabel5")]
        private MetroFramework.Controls.MetroLabel _MetroLabel5;

        /// <summary>
        /// The setter detaches both handlers from the previous button before attaching them to the
        /// new one, so replacing the control never leaves handlers on a stale button. Synchronized
        /// locks the instance, so two replacements cannot interleave their detach and attach steps.
        /// </summary>
        internal virtual MetroFramework.Controls.MetroButton btLogin
        {
            get
            {
                return _btLogin;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                KeyPressEventHandler var_BtLogin_KeyPress = BtLogin_KeyPress;
                EventHandler var_btLogin_Click = BtLogin_Click;

                var temp = _btLogin;
                if (temp != null)
                {
                    temp.KeyPress -= var_BtLogin_KeyPress;
                    temp.Click -= var_btLogin_Click;
                }

                _btLogin = value;

                temp = _btLogin;
                if (temp != null)
                {
                    temp.KeyPress += var_BtLogin_KeyPress;
                    temp.Click += var_btLogin_Click;
                }
            }
        }

        internal virtual MetroFramework.Controls.MetroTextBox tbTrader
        {
            get
            {
                return _tbTrader;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _tbTrader = value;
            }
        }

        internal virtual MetroFramework.Controls.MetroLabel MetroLabel1
        {
            get
            {
                return _MetroLabel1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _MetroLabel1 = value;
            }
        }

        internal virtual MetroFramework.Controls.MetroLabel MetroLabel2
        {
            get
            {
                return _MetroLabel2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _MetroLabel2 = value;
            }
        }

        internal virtual MetroFramework.Controls.MetroTextBox tbPass
        {
            get
            {
                return _tbPass;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Uses the same swap pattern; KeyDown is what lets Enter in the password box
                // trigger login.
                KeyEventHandler var_TbPass_KeyDown = TbPass_KeyDown;

                var temp = _tbPass;
                if (temp != null)
                {
                    temp.KeyDown -= var_TbPass_KeyDown;
                }

                _tbPass = value;

                temp = _tbPass;
                if (temp != null)
                {
                    temp.KeyDown += var_TbPass_KeyDown;
                }
            }
        }

        internal virtual MetroFramework.Controls.MetroTextBox tbServerPort
        {
            get
            {
                return _tbServerPort;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _tbServerPort = value;
            }
        }

        internal virtual IPAddressControlLib.IPAddressControl tbServerIP
        {
            get
            {
                return _tbServerIP;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The focus handlers turn the address text red while it is being edited and
                // restore light gray when focus leaves.
                EventHandler var_TbServerIP_GotFocus = TbServerIP_GotFocus;
                EventHandler var_TbServerIP_LostFocus = TbServerIP_LostFocus;

                var temp = _tbServerIP;
                if (temp != null)
                {
                    temp.GotFocus -= var_TbServerIP_GotFocus;
                    temp.LostFocus -= var_TbServerIP_LostFocus;
                }

                _tbServerIP = value;

                temp = _tbServerIP;
                if (temp != null)
                {
                    temp.GotFocus += var_TbServerIP_GotFocus;
                    temp.LostFocus += var_TbServerIP_LostFocus;
                }
            }
        }

        internal virtual MetroFramework.Controls.MetroLabel MetroLabel3
        {
            get
            {
                return _MetroLabel3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _MetroLabel3 = value;
            }
        }

        internal virtual MetroFramework.Controls.MetroLabel MetroLabel4
        {
            get
            {
                return _MetroLabel4;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _MetroLabel4 = value;
            }
        }

        internal virtual MetroFramework.Controls.MetroComboBox cboSavedIpAndPort
        {
            get
            {
                return _cboSavedIpAndPort;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // SelectedIndexChanged moves to the new combo the same way; its handler does
                // nothing until bLoaded is true.
                EventHandler var_cboSavedIpAndPort_SelectedIndexChanged = cboSavedIpAndPort_SelectedIndexChanged;

                var temp = _cboSavedIpAndPort;
                if (temp != null)
                {
                    temp.SelectedIndexChanged -= var_cboSavedIpAndPort_SelectedIndexChanged;
                }

                _cboSavedIpAndPort = value;

                temp = _cboSavedIpAndPort;
                if (temp != null)
                {
                    temp.SelectedIndexChanged += var_cboSavedIpAndPort_SelectedIndexChanged;
                }
            }
        }

        internal virtual MetroFramework.Controls.MetroCheckBox chkSavePass
        {
            get
            {
                return _chkSavePass;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _chkSavePass = value;
            }
        }

        internal virtual MetroFramework.Controls.MetroCheckBox chkResetLocation
        {
            get
            {
                return _chkResetLocation;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _chkResetLocation = value;
            }
        }

        internal virtual MetroFramework.Controls.MetroLabel MetroLabel5
        {
            get
            {
                return _MetroLabel5;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _MetroLabel5 = value;
            }
        }

        /// <summary>
        /// Stays false until FrmEntrance_Load finishes; the saved-server handler ignores selections
        /// while it is false.
        /// </summary>
        private bool bLoaded;

        private bool _UserClose;

        /// <summary>
        /// FrmEntrance_FormClosing sets this true when the window is closed without Login. Only the
        /// constructor sets it false, so on a reused instance the value sticks once set.
        /// </summary>
        public bool UserClose
        {
            get
            {
                return _UserClose;
            }

            set
            {
                _UserClose = value;
            }
        }

        private void FrmEntrance_Load(object sender, EventArgs e)
        {
            // The title comes from PublicVar.clientTitle and replaces the designer text; a value
            // of "RT" gives "RT Login".
            Text = string.Format("{0} Login", PublicVar.clientTitle);
            // The box starts checked whenever tbPass already holds text when Load runs, and
            // unchecked when it is empty.
            chkSavePass.Checked = !string.IsNullOrEmpty(tbPass.Text);
            // Clearing the selection means no saved server is applied at start. Because bLoaded is
            // still false at this point, the handler would ignore the change anyway.
            cboSavedIpAndPort.SelectedIndex = -1;
            this.bLoaded = true;
        }

        private void FrmEntrance_Shown(object sender, EventArgs e)
        {
            // Activate brings the topmost dialog to the front. Focus then goes to Login when a
            // password is already present, so Enter submits at once; otherwise it goes to the
            // empty password box.
            this.Activate();
            if (chkSavePass.Checked)
            {
                btLogin.Select();
            }
            else
            {
                tbPass.Focus();
            }
        }

        private void FrmEntrance_MouseEnter(object sender, EventArgs e)
        {
            // Moving the mouse over the form gives the form focus.
            this.Focus();
        }

        private void FrmEntrance_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Mono closes an ended dialog as UserClosing too; only a close without Login counts.
            if (e.CloseReason == CloseReason.UserClosing && DialogResult != DialogResult.OK)
            {
                // Hide is called but e.Cancel is never set, so the close still goes ahead.
                this.UserClose = true;
                this.Hide();
            }
        }

        private void BtLogin_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys.Return is 13, so this matches the carriage-return character that Enter
            // produces. PerformClick then runs BtLogin_Click exactly as a mouse click would.
            if (e.KeyChar == Convert.ToChar((int)Keys.Return))
                btLogin.PerformClick();
        }

        private void BtLogin_Click(object sender, EventArgs e)
        {
            // A password made only of spaces counts as empty. The message is shown, focus returns
            // to the box, and no registry write or dialog result happens.
            if (string.IsNullOrWhiteSpace(tbPass.Text))
            {
                MetroFramework.MetroMessageBox.Show(Owner, "Please, enter password", "RT", 100);
                tbPass.Focus();
                return;
            }

            // The saved password is protected for this user (DPAPI): others who can read the
            // machine's key cannot read it. Without write access the login goes on unsaved.
            try
            {
                // OpenSubKey with writable set to true returns null when the key does not exist.
                // In that case nothing is saved, and the key is not created.
                using (var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\ValdaTec\DC\", true))
                {
                    // An unchecked box writes an empty string, which clears any earlier saved
                    // password. Otherwise the trimmed text is encrypted and stored as Base64; for
                    // example, " abc " is saved as the protected bytes of "abc".
                    if (key != null)
                        key.SetValue("PASS", chkSavePass.Checked ? Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(tbPass.Text.Trim()), null, DataProtectionScope.CurrentUser)) : "");
                }
            }
            catch (System.Security.SecurityException)
            {
                // A SecurityException is only logged, and login continues without a saved
                // password.
                PublicVar.oLoggerWorker.Print("BtLogin_Click: Access to Windows registry denied");
            }

            // Ends the dialog as OK (Mono leaves the main window disabled when it is only hidden).
            DialogResult = DialogResult.OK;
        }

        private void TbServerIP_GotFocus(object sender, EventArgs e)
        {
            tbServerIP.ForeColor = Color.Red;
        }

        private void TbServerIP_LostFocus(object sender, EventArgs e)
        {
            tbServerIP.ForeColor = Color.LightGray;
        }

        private void TbPass_KeyDown(object sender, KeyEventArgs e)
        {
            // SuppressKeyPress keeps Enter from also reaching the text box as a character; login
            // then runs through PerformClick.
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                btLogin.PerformClick();
                return;
            }
        }

        private void cboSavedIpAndPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bLoaded && cboSavedIpAndPort.SelectedIndex != -1)
            {
                tbServerIP.IPAddress = IPAddress.Parse(Conversions.ToString(NewLateBinding.LateGet(cboSavedIpAndPort.SelectedItem, null, "Key", new object[0], null, null, null)));
                tbServerPort.Text = Conversions.ToString(cboSavedIpAndPort.SelectedValue);
                tbPass.Focus();
            }
        }

    }
}
