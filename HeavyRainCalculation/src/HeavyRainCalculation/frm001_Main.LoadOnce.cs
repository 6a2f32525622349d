using System;
using System.Windows.Forms;

namespace HeavyRainCalculation
{
    public partial class frm001_Main
    {
        private bool bLoading = false;

        /// <summary>
        /// Mono は Load 中の ShowInTaskbar 変更でハンドルを作り直し、Load を再度発生させるため、一度だけ実行する
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Without this guard, Load handlers would run again on the recreated handle and repeat
            // startup.
            if (bLoading)
            {
                return;
            }
            bLoading = true;
            base.OnLoad(e);
        }
    }
}
