/*
 * Borderless splash form that builds its labels in code. It closes itself two seconds after it is
 * constructed, or on a click on the form or any label, whichever comes first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace HeavyRainCalculation
{
    /// <summary>
    /// 起動画面（プログラム名・バージョン・著作権を表示し、一定時間後またはクリックで閉じる）
    /// </summary>
    public partial class frm000_Startup : Form
    {
        //表示時間（ミリ秒）
        private const int DISPLAY_TIME = 2000;

        private Timer timer1;

        public frm000_Startup()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.BackColor = Color.White;
            this.ClientSize = new Size(420, 180);
            this.Text = Common.APP_NAME;

            // Texts and font sizes pair by index, so both arrays must stay the same length.
            string[] lines = { Common.APP_NAME, Common.APP_SUBNAME, Common.APP_VER, Common.APP_ETCTITLE };
            float[] sizes = { 16F, 11F, 10F, 9F };
            int top = 25;
            for (int i = 0; i < lines.Length; i++)
            {
                Label lbl = new Label();
                lbl.Text = lines[i];
                lbl.Font = new Font(this.Font.FontFamily, sizes[i]);
                lbl.TextAlign = ContentAlignment.MiddleCenter;
                // Label height is 2.2 times the point size, e.g. 16 pt gives 35 px; labels stack
                // with an 8 px gap, the first at y = 25.
                lbl.SetBounds(0, top, this.ClientSize.Width, (int)(sizes[i] * 2.2));
                lbl.Click += new EventHandler(this.Startup_Click);
                this.Controls.Add(lbl);
                top += lbl.Height + 8;
            }
            this.Click += new EventHandler(this.Startup_Click);

            timer1 = new Timer();
            timer1.Interval = DISPLAY_TIME;
            // Tick uses the click handler, so the timer and a click close the form the same way.
            timer1.Tick += new EventHandler(this.Startup_Click);
            timer1.Start();
        }

        /// <summary>
        /// 一定時間経過またはクリックで閉じる
        /// </summary>
        private void Startup_Click(object sender, EventArgs e)
        {
            // Stopping first keeps a pending tick from calling Close a second time.
            timer1.Stop();
            this.Close();
        }
    }
}
