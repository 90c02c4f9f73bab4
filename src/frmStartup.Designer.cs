namespace WebUpdateJ
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class frmStartup : Form
    {
        private IContainer components;
        [AccessedThroughProperty("Label1")]
        private Label _Label1;

        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            Label1 = new Label();
            base.SuspendLayout();
            this.Label1.FlatStyle = FlatStyle.System;
            Label1.Location = new Point(8, 0x1d);
            Label1.Name = "Label1";
            Label1.Size = new Size(312, 0x10);
            Label1.TabIndex = 0;
            Label1.Text = "Webアップデートの起動中です。しばらくお待ちください。";
            Label1.TextAlign = ContentAlignment.MiddleCenter;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(0x148, 0x48);
            this.Controls.Add(Label1);
            this.Cursor = Cursors.WaitCursor;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmStartup";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "frmStartup";
            base.ResumeLayout(false);
        }

        internal virtual Label Label1
        {
            [DebuggerNonUserCode]
            get
            {
                return this._Label1;
            }
            [DebuggerNonUserCode, MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Label1 = value;
            }
        }
    }
}
