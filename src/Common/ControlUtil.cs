/*
 * Static helpers shared by the Windows Forms screens. They walk nested controls by type, run a
 * batch of API requests with one all-or-nothing result, run an action on a control's UI thread,
 * and show message boxes captioned with the owner's text. The two access overloads share one path,
 * and the shorter one passes an action that does nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using TorneVel.Api.Core;

namespace TorneVel.RollReport.Common
{
    static class ControlUtil
    {
        /**
         * 子孫のコントロールのうち型Tのものをすべて返します
         */
        public static IEnumerable<T> getControlsAll<T>(Control parent) where T : Control
        {
            // The walk is depth-first and lazy: each matching control is yielded before its own
            // descendants, and the children of a control that doesn't match are still searched.
            foreach (Control control in parent.Controls)
            {
                if (control is T)
                {
                    yield return (T)control;
                }
                foreach (T child in getControlsAll<T>(control))
                {
                    yield return child;
                }
            }
        }

        /**
         * APIをすべて実行し、すべて成功したかを返します
         */
        public static bool access(TorneVelApiBase[] apis)
        {
            return access(apis, () => { });
        }
        /**
         * APIをすべて実行し、すべて成功した時だけactionを実行します
         */
        public static bool access(TorneVelApiBase[] apis, Action action)
        {
            try
            {
                // All stops at the first request that returns false, so later APIs are never
                // requested. An exception from any request also gives false. An empty array counts
                // as success, so the action still runs.
                if (!apis.All(api => api.request()))
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
            // The action runs outside the try, so an exception it throws reaches the caller
            // instead of turning into false.
            action();
            return true;
        }

        /**
         * コントロールのUIスレッドでactionを実行します
         */
        public static void Invork(Control control, Action action)
        {
            if (control.InvokeRequired)
            {
                // Invoke waits until the UI thread has run the action, so the caller sees its
                // effects when this returns.
                control.Invoke(action);
            }
            else
            {
                action();
            }
        }

        /**
         * 警告メッセージを表示します
         */
        public static void exclamation(IWin32Window owner, string message)
        {
            show(owner, message, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        /**
         * エラーメッセージを表示します
         */
        public static void error(IWin32Window owner, string message)
        {
            show(owner, message, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /**
         * 情報メッセージを表示します
         */
        public static void infomation(IWin32Window owner, string message)
        {
            show(owner, message, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /**
         * はい／いいえを確認し、はいかを返します
         */
        public static bool confirmYesNo(IWin32Window owner, string message)
        {
            return show(owner, message, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
        private static DialogResult show(IWin32Window owner, string message, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // The caption is the owner's Text when the owner is a Control, and null for any other
            // window.
            return MessageBox.Show(owner, message, (owner as Control)?.Text, buttons, icon);
        }
    }
}
