/*
 * Builds a two-line error text from a context message and an exception.
 */
using System;
using System.Windows.Forms;

namespace TorneVel.RollReport.Common
{
    static class ExceptionUtil
    {
        /**
         * 例外のエラーメッセージを返します
         */
        public static string getMessage(string message, Exception ex)
        {
            string error_message = message + Environment.NewLine;
            // Only one level is unwrapped: a wrapped exception's message replaces the outer one,
            // and deeper nesting is not followed.
            if (ex.InnerException != null)
            {
                error_message += ex.InnerException.Message;
            }
            else
            {
                error_message += ex.Message;
            }
            debug(ex);
            return error_message;
        }
        private static void debug(Exception ex)
        {
        }
    }
}
