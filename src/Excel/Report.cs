/*
 * Finds, checks, previews and opens the folder of each day's roll-call record book. Every book
 * lies in a folder built from the login id, with one subfolder per base area named by its name and
 * id. Template writes each book at the path that getPath returns here, so the two must agree.
 */
using System;
using System.Globalization;

using TorneVel.RollReport.Common;

namespace TorneVel.RollReport.Excel
{
    /// <summary>
    /// 点呼記録簿（ログインＩＤ・基点区・日付ごとのブック）
    /// </summary>
    static class Report
    {
        private const string DIR = "Reports";
        private const string FILE_NAME = "点呼記録簿_{0}.xlsx";

        /**
         * 基点区の点呼記録簿のフォルダを返します
         * Reports/{base_name}_{base_id}
         */
        private static string getDir(string login_id, string base_name, int base_id)
        {
            return FileUtil.combinePathUser(login_id, DIR, $"{base_name}_{base_id}");
        }
        /**
         * 点呼記録簿のパスを返します
         * Reports/{base_name}_{base_id}/点呼記録簿_yyyyMMdd.xlsx
         */
        public static string getPath(string login_id, DateTime date, string base_name, int base_id)
        {
            // Invariant culture keeps the digits Gregorian whatever the machine's settings; the
            // yyyyMMdd stamp puts the year first, so the book names sort by date.
            var fileName = string.Format(FILE_NAME, date.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            return FileUtil.combinePath(getDir(login_id, base_name, base_id), fileName);
        }
        /**
         * 点呼記録簿があるかを返します
         */
        public static bool exist(string login_id, DateTime date, string base_name, int base_id)
        {
            return FileUtil.exist(getPath(login_id, date, base_name, base_id));
        }
        /**
         * 点呼記録簿を開いて印刷プレビューを表示します
         */
        public static void print(string login_id, DateTime date, ExcelApplication app, string base_name, int base_id)
        {
            // The book is opened with the same true flag that Template passes. Visibility and
            // screen updating are switched on after the open and before the first sheet (index 0)
            // is previewed.
            var workbook = app.open(getPath(login_id, date, base_name, base_id), true);
            app.Visible = true;
            app.ScreenUpdating = true;
            workbook.worksheetList[0].previewPrint();
        }
        /**
         * 基点区の点呼記録簿のフォルダを開きます（なければ作ります）
         */
        public static void openDir(string login_id, string base_name, int base_id)
        {
            var dir = getDir(login_id, base_name, base_id);
            // The folder is created first, so opening it also works for a base area that has no
            // books yet.
            FileUtil.createDirs(dir);
            FileUtil.openDir(dir);
        }
    }
}
