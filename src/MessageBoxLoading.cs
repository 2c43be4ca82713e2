/*
 * A modal "working" dialog with no control box that shows a fixed message for the chosen job, and
 * that another thread can close at any time. CloseDialog sets a volatile flag and, once the window
 * has a handle, queues Close onto the UI thread. OnShown checks the same flag, so a close asked
 * for before the dialog appeared still ends it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TorneVel.RollReport
{
    /// <summary>
    /// 処理中ダイアログ
    /// </summary>
    public class MessageBoxLoading : Form
    {

        /// <summary>処理の種類</summary>
        public enum LoadingType
        {
            /// <summary>点呼記録簿作成</summary>
            CreateReport
        }


        #region フィールド

        /// <summary>CloseDialogが呼ばれたか</summary>
        private volatile bool closed = false;

        #endregion


        #region コンストラクタ
        public MessageBoxLoading(LoadingType type)
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(320, 80);
            this.Controls.Add(new Label()
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Text = getMessage(type)
            });
        }
        #endregion


        #region getMessage 処理中のメッセージ
        private static string getMessage(LoadingType type)
        {
            switch (type)
            {
                case LoadingType.CreateReport:
                    return "点呼記録簿を作成しています…";
            }
            // A type with no case gets an empty label.
            return "";
        }
        #endregion


        #region CloseDialog 閉じる
        /// <summary>
        /// 閉じる（別スレッドからも、表示前にも呼べます）
        /// </summary>
        public void CloseDialog()
        {
            this.closed = true;
            // 表示前ならOnShownで閉じる
            if (this.IsHandleCreated)
            {
                // BeginInvoke needs the window handle and does not wait, so the calling worker
                // thread is not held up by the UI thread.
                this.BeginInvoke((Action)this.Close);
            }
        }
        #endregion


        #region OnShown
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (this.closed)
            {
                // This catches a CloseDialog that came before the handle existed and therefore
                // queued nothing.
                this.Close();
            }
        }
        #endregion

    }
}
