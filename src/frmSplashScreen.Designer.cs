namespace WebUpdateJ
{
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    [DesignerGenerated]
    public partial class frmSplashScreen : Form
    {
        private IContainer components;
        [AccessedThroughProperty("lblProgressMsg")]
        private Label _lblProgressMsg;
        [AccessedThroughProperty("picProgressComp")]
        private PictureBox _picProgressComp;
        [AccessedThroughProperty("picProgressDownload")]
        private PictureBox _picProgressDownload;
        [AccessedThroughProperty("btnCancel")]
        private Button _btnCancel;

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (this.components != null))
                {
                    this.components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WebUpdateJ.frmSplashScreen));
            this.lblProgressMsg = new Label();
            this.picProgressComp = new PictureBox();
            this.picProgressDownload = new PictureBox();
            this.btnCancel = new Button();
            ((ISupportInitialize)this.picProgressComp).BeginInit();
            ((ISupportInitialize)this.picProgressDownload).BeginInit();
            this.SuspendLayout();
            this.lblProgressMsg.AutoSize = true;
            this.lblProgressMsg.Cursor = Cursors.AppStarting;
            this.lblProgressMsg.FlatStyle = FlatStyle.System;
            this.lblProgressMsg.Location = new Point(8, 0x40);
            this.lblProgressMsg.Name = "lblProgressMsg";
            this.lblProgressMsg.Size = new Size(0x21, 12);
            this.lblProgressMsg.TabIndex = 0;
            this.lblProgressMsg.Text = "ready";
            this.picProgressComp.Anchor = (AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.picProgressComp.BackgroundImageLayout = ImageLayout.Center;
            this.picProgressComp.Cursor = Cursors.AppStarting;
            this.picProgressComp.Image = (Image)resources.GetObject("picProgressComp.Image");
            this.picProgressComp.Location = new Point(0x5e, 12);
            this.picProgressComp.Name = "picProgressComp";
            this.picProgressComp.Size = new Size(0xdd, 40);
            this.picProgressComp.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picProgressComp.TabIndex = 1;
            this.picProgressComp.TabStop = false;
            this.picProgressComp.Visible = false;
            this.picProgressDownload.Anchor = (AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.picProgressDownload.BackgroundImageLayout = ImageLayout.Center;
            this.picProgressDownload.Cursor = Cursors.AppStarting;
            this.picProgressDownload.Image = (Image)resources.GetObject("picProgressDownload.Image");
            this.picProgressDownload.Location = new Point(0x3e, 2);
            this.picProgressDownload.Name = "picProgressDownload";
            this.picProgressDownload.Size = new Size(0x11d, 60);
            this.picProgressDownload.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picProgressDownload.TabIndex = 2;
            this.picProgressDownload.TabStop = false;
            this.picProgressDownload.Visible = false;
            this.btnCancel.Cursor = Cursors.AppStarting;
            this.btnCancel.Enabled = false;
            this.btnCancel.FlatStyle = FlatStyle.System;
            this.btnCancel.Location = new Point(0x189, 0x3d);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x45, 0x17);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Visible = false;
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImageLayout = ImageLayout.None;
            this.ClientSize = new Size(0x192, 0x54);
            base.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.picProgressComp);
            this.Controls.Add(this.lblProgressMsg);
            this.Controls.Add(this.picProgressDownload);
            this.Cursor = Cursors.AppStarting;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "frmSplashScreen";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Xam2013 Webアップデート";
            base.TopMost = true;
            ((ISupportInitialize)this.picProgressComp).EndInit();
            ((ISupportInitialize)this.picProgressDownload).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal virtual Label lblProgressMsg
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._lblProgressMsg;
            }
            [DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._lblProgressMsg = value;
            }
        }

        internal virtual PictureBox picProgressComp
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._picProgressComp;
            }
            [DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._picProgressComp = value;
            }
        }

        internal virtual PictureBox picProgressDownload
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._picProgressDownload;
            }
            [DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._picProgressDownload = value;
            }
        }

        internal virtual Button btnCancel
        {
            [DebuggerNonUserCode()]
            get
            {
                return this._btnCancel;
            }
            [DebuggerNonUserCode(), MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(this.btnCancel_Click);
                if (this._btnCancel != null)
                {
                    this._btnCancel.Click -= handler;
                }
                this._btnCancel = value;
                if (this._btnCancel != null)
                {
                    this._btnCancel.Click += handler;
                }
            }
        }
    }
}
