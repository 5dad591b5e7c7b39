/*
 * Shows a borderless, topmost splash window, centred on screen, with a description label over a
 * background image. In start mode a timer sets DialogResult after 3000 ms and clicks are ignored.
 * In other mode only a click closes the window. Closing stops the timer, and every layout pass
 * brings the window to the front.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace elmeTia
{
    public class Frm_Splash : Form
    {
        private IContainer components = null;

        /// <summary>
        /// In start mode the timer closes the splash after 3000 ms; otherwise it stays
        /// until clicked.
        /// </summary>
        public Frm_Splash(bool vrpStart, string vrpOpis)
        {
            this.vrcStart = vrpStart;
            // InitializeComponent creates timer1 and frtxtOpis, so it must run before either is
            // touched below.
            this.InitializeComponent();
            if (this.vrcStart)
            {
                this.timer1.Interval = 3000;
                this.timer1.Start();
            }
            this.frtxtOpis.Text = vrpOpis;
        }

        private void Frm_Splash_Click(object sender, EventArgs e)
        {
            if (!this.vrcStart)
            {
                this.Close();
            }
        }

        private void Frm_Splash_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.vrcStart)
            {
                // Stopping the timer here keeps Tick from firing after the form has begun closing;
                // the timer only runs in start mode.
                this.timer1.Stop();
            }
        }

        private void Frm_Splash_Layout(object sender, LayoutEventArgs e)
        {
            this.Activate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_Splash));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.frtxtOpis = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            this.frtxtOpis.AutoSize = true;
            this.frtxtOpis.BackColor = Color.Transparent;
            this.frtxtOpis.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
            this.frtxtOpis.ForeColor = Color.Black;
            this.frtxtOpis.Location = new Point(111, 180);
            this.frtxtOpis.Name = "frtxtOpis";
            this.frtxtOpis.Size = new Size(28, 13);
            this.frtxtOpis.TabIndex = 0;
            this.frtxtOpis.Text = "Opis";
            this.frtxtOpis.TextAlign = ContentAlignment.MiddleLeft;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = (Image) resources.GetObject("$this.BackgroundImage");
            this.BackgroundImageLayout = ImageLayout.Center;
            base.ClientSize = new Size(500, 300);
            base.Controls.Add(this.frtxtOpis);
            base.FormBorderStyle = FormBorderStyle.None;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Frm_Splash";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Frm_Splash";
            base.TopMost = true;
            base.FormClosing += new FormClosingEventHandler(this.Frm_Splash_FormClosing);
            base.Click += new EventHandler(this.Frm_Splash_Click);
            base.Layout += new LayoutEventHandler(this.Frm_Splash_Layout);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Setting DialogResult ends a ShowDialog call on this form, and this is the only way
            // it closes in start mode, since Click is ignored then.
            base.DialogResult = DialogResult.OK;
        }

        private Timer timer1;

        private Label frtxtOpis;

        private bool vrcStart;
    }
}
