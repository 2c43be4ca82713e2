/*
 * Builds one day's record book from the template workbook. The template is opened, the header
 * cells and one 18-column detail row per roll are written into the named sheet, formulas are
 * replaced by their values, and the print area is cut to the last detail row. A copy is then saved
 * at Report's path for that login, date and base area.
 */
using System.Globalization;

using TorneVel.RollReport.Common;
using TorneVel.RollReport.Datas;

namespace TorneVel.RollReport.Excel
{
    /// <summary>
    /// 点呼記録簿のテンプレート（EXEと同じフォルダのTemplate.xlsx）
    /// </summary>
    class Template
    {
        private const string FILE_NAME = "Template.xlsx";
        private const string SHEET_NAME = "点呼記録簿";
        /// <summary>明細の最初の行</summary>
        private const int ROW_LINES = 5;
        /// <summary>明細の列数（日時～血圧 下）</summary>
        private const int COLUMN_COUNT = 18;

        private ExcelApplication.WorkBook workbook;

        private Template(ExcelApplication.WorkBook workbook)
        {
            this.workbook = workbook;
        }

        /**
         * テンプレートを読み取り専用で開きます
         */
        public static Template open(ExcelApplication app)
        {
            return open(app, FileUtil.combinePathExe(FILE_NAME));
        }
        /// <summary>
        /// This overload takes the template file from the caller, as ReportTest does with the copy
        /// beside its assembly.
        /// </summary>
        internal static Template open(ExcelApplication app, string file_name)
        {
            return new Template(app.open(file_name, true));
        }

        /**
         * 日付・基点区・天候と点呼の明細を書き込み、点呼記録簿として保存します
         */
        public void createReport(RollsData roll_data, string base_name, int base_id)
        {
            var sheet = workbook.getWorkSheet(SHEET_NAME);

            // The header is written in row 2: the date in column 2, the base area name in column 4
            // and the weather text in column 6.
            sheet.setValue(2, 2, roll_data.Date.ToString("yyyy年MM月dd日", CultureInfo.InvariantCulture));
            sheet.setValue(2, 4, base_name);
            sheet.setValue(2, 6, roll_data.WeatherS);

            var row = ROW_LINES;
            foreach (var roll in roll_data.Rolls)
            {
                // The array order is the sheet's column order: values[column - 1] puts the time
                // stamp in column 1 and the lower blood pressure in column 18. Its length must
                // therefore stay equal to COLUMN_COUNT.
                var values = new string[] {
                    roll.TimeStampS, roll.WorkerName, roll.CarName, roll.Div, roll.Type, roll.StatusS,
                    roll.AlcoholS, roll.CheckLicenseS,
                    roll.Check01S, roll.Check02S, roll.Check03S, roll.Check04S, roll.Check05S,
                    roll.Instruction, roll.RollerName,
                    roll.BodyTemperatureS, roll.BloodPressureTopS, roll.BloodPressureBottomS };
                for (int column = 1; column <= COLUMN_COUNT; column++)
                {
                    sheet.setValue(row, column, values[column - 1]);
                }
                row++;
            }

            // 数式を値にして、印刷範囲を明細の最後の行まで
            sheet.deleteRef();
            // After the loop, row is one past the last detail row. Two rolls leave it at 7, so the
            // area ends at row 6 (A1:R6 in the test). With no rolls it ends at row 4.
            sheet.printArea(row - 1, COLUMN_COUNT);
            sheet.activate();

            var path = Report.getPath(roll_data.LoginId, roll_data.Date, base_name, base_id);
            // The folder is created before saving, so the first book of a base area has a place to
            // go. A second creation for the same day replaces the earlier book, as ReportTest
            // checks.
            FileUtil.createFileDirs(path);
            workbook.saveCopyAs(path);
        }
    }
}
