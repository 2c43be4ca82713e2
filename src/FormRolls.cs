/*
 * Shows roll-call records for a chosen date and depot in a grid, merges freshly fetched records
 * into a locally saved file, and builds or prints an Excel record book from that data. setLogin
 * supplies the credentials. Load then runs updateMaster for the depot list and settings, and
 * updateRoll for the picked day and the next day; updateRoll's callback runs updateRollData
 * through ControlUtil.Invork. Selecting the first depot applies its column settings and binds the
 * grid. rolls, rolls_tommorow and roll_data are replaced on each refresh and read by the create
 * and sort handlers.
 */
using TorneVel.Api.Core;
using TorneVel.Api.V3;
using TorneVel.RollReport.Common;
using TorneVel.RollReport.Datas;
using TorneVel.RollReport.Excel;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace TorneVel.RollReport
{

    /// <summary>
    /// 点呼記録簿フォーム
    /// </summary>
    public class FormRolls : MetroForm
    {

        /// <summary>BaseData データバインディング</summary>
        class BaseData
        {

            /// <summary>基点区ＩＤ</summary>
            public int base_id { get; private set; }
            /// <summary>基点区名</summary>
            public string base_name { get; private set; }


            /// <summary>Constructor</summary>
            public BaseData(int base_id , string base_name)
            {
                this.base_id = base_id;
                this.base_name = base_name;
            }


            #region ToString()
            /// <summary>文字列化（基点区名を返します）</summary>
            public override string ToString()
            {
                // The combo box displays this text, so each item appears as its depot name.
                return base_name;
            }
            #endregion


            #region Equals()
            /// <summary>
            /// Two items are equal when they carry the same base_id, whatever their names;
            /// updateMaster relies on this to find the old selection among newly built items.
            /// </summary>
            public override bool Equals(object obj)
            {
                // A same-reference match returns true at once; anything that is not a BaseData,
                // including null, never matches.
                if (base.Equals(obj))
                    return true;
                else if (obj == null || !(obj is BaseData))
                    return false;
                else
                    return (obj as BaseData).base_id == this.base_id;
            }
            #endregion


            #region GetHashCode()
            /// <summary>
            /// Returns base_id so that two items Equals treats as equal also produce the same hash.
            /// </summary>
            public override int GetHashCode()
            {
                return base_id;
            }
            #endregion

        }




        #region プロパティ

        /// <summary>基点区ＩＤ</summary>
        private int? SelectedBaseId
        {
            // Null while no item is selected; callers that read .Value must have checked this
            // first.
            get { return (this.metroComboBoxBase.SelectedItem as BaseData)?.base_id; }
        }


        /// <summary>基点区名</summary>
        private string SelectedBaseName
        {
            get { return (this.metroComboBoxBase.SelectedItem as BaseData)?.base_name; }
        }

        #endregion




        #region IT点呼のURL
        /// <summary>
        /// Passed to FileUtil.openUrl when the IT点呼 button is clicked.
        /// </summary>
        private const string IT_ROLL_URL = "https://www.rollcall-vendor.example/iot-solution/pages/index.html";
        #endregion




        #region フィールド

        /// <summary>ログインＩＤ</summary>
        private string login_id;
        /// <summary>パスワード</summary>
        private string password;
        /// <summary>基点区</summary>
        private list_base bases = null;
        /// <summary>設定</summary>
        private list_check checks = null;
        /// <summary>点呼一覧（本日分）</summary>
        private list_roll rolls = null;
        /// <summary>点呼一覧（明日分深夜データ）</summary>
        private list_roll rolls_tommorow = null;
        /// <summary>点呼記録簿データ</summary>
        private RollsData roll_data = null;
        /// <summary>メタグリッドの列のプロパティ名一覧</summary>
        private string[] dataPropertyNames;
        #endregion




        #region コンストラクタ
        public FormRolls()
        {
            // InitializeComponent must run first, because the next call and the column-name lookup
            // below both read metroGridRoll and its designer columns.
            InitializeComponent();
            InitializeMetroGridRoll();
            this.roll_data = null;
            this.login_id = null;
            this.password = null;
            this.checks = null;
            this.bases = null;
            this.rolls = null;
            this.rolls_tommorow = null;
            // Null means the 区分 column has not been sorted yet, so the first header click sorts
            // ascending.
            this.DivSortStatus = null;
            // Captured once, in the grid's column order, and reused for every DataTable that
            // getDataTableRolls builds later.
            this.dataPropertyNames = getMetroGridRollColumnDataPropertyNames();
        }
        #endregion



        #region InitializeMetroGridRoll メタグリッド初期化
        /// <summary>
        /// メタグリッド初期化
        /// </summary>
        private void InitializeMetroGridRoll()
        {

            try
            {

                // Walks every control nested inside the grid and looks for the scroll bar child by
                // its Name.
                foreach (Control control in ControlUtil.getControlsAll<Control>(metroGridRoll))
                {

                    switch (control.Name)
                    {
                        // If a control with this name were not a MetroScrollBar, the cast would
                        // give null; the resulting exception is swallowed by the catch below, so
                        // construction still finishes.
                        case "_vertical":    // MetroScrollBar
                            (control as MetroScrollBar).ScrollbarSize = 0;  //　スクロールバーは非表示にするようにサイズは0に
                            break;

                    }


                }

            }
            catch
            {

                // 何もしない

            }

        }


        #region getMetroGridRollColumnDataPropertyNames メタグリッドの列のプロパティ名一覧
        /// <summary>
        /// メタグリッドの列のプロパティ名一覧
        /// </summary>
        private string[] getMetroGridRollColumnDataPropertyNames()
        {
            var property_names = new List<string>();
            foreach (DataGridViewColumn column in this.metroGridRoll.Columns)
            {
                // Columns with an empty DataPropertyName are skipped and get no field in the bound
                // table.
                if (!string.IsNullOrEmpty(column.DataPropertyName))
                {
                    property_names.Add(column.DataPropertyName);
                }
            }
            return property_names.ToArray();
        }
        #endregion




        #region ヘッダのテキスト設定
        /// <summary>
        /// ヘッダのテキスト設定
        /// </summary>
        private void setMetroGridRollColumnsHeaderText(DataGridViewColumn columun , string text)
        {

            // The header is set on the given column, then on whichever column of the grid
            // currently carries the same Name.
            columun.HeaderText = text;

            // 自動生成された列にも同じ文言を設定する

            var generatedColumn = this.findMetroGridRollGeneratedColumns(columun);
            
            // Null when no current grid column has that Name; in that case only the passed column
            // changes.
            if(generatedColumn != null)
            {
                generatedColumn.HeaderText = text;
            }


        }
        #endregion




        #region 列の表示／非表示設定
        /// <summary>
        /// 列の表示／非表示設定
        /// </summary>
        private void setMetroGridRollColumnsVisible(DataGridViewColumn columun , bool visible)
        {

            columun.Visible = visible;

            // 自動生成された列のも表示／非表示を設定する

            var generatedColumn = this.findMetroGridRollGeneratedColumns(columun);

            if (generatedColumn != null)
            {
                generatedColumn.Visible = visible;
            }

        }
        #endregion




        #region 列を一致するデフォルトで生成された列を返す
        /// <summary>
        /// 列を一致するデフォルトで生成された列を返す
        /// </summary>
        private DataGridViewColumn findMetroGridRollGeneratedColumns(DataGridViewColumn columun)
        {
            // Linear search by Name over the grid's current columns. The first match wins, and
            // null is returned when none matches. Because matching is by Name rather than
            // reference, a column object that is no longer in the grid still finds its
            // counterpart.
            foreach (DataGridViewColumn colum in this.metroGridRoll.Columns)
            {
                if (colum.Name == columun.Name)
                {
                    return colum;
                }
            }
            return null;
        }
        #endregion

        #endregion




        #region setLogin 認証情報設定
        /// <summary>
        /// 認証情報設定
        /// </summary>
        /// <param name="login_id"></param>
        /// <param name="password"></param>
        internal void setLogin(string login_id , string password)
        {
            this.login_id = login_id;
            this.password = password;

            // bases and checks are built from the credentials here and used later, when
            // updateMaster passes them to ControlUtil.access and reads bases.list. Load, 更新 and 作成
            // all depend on this having run.
            this.bases = new list_base(login_id , password);
            this.checks = new list_check(login_id , password);
        }
        #endregion




        #region updateMaster 基点区／設定更新
        /// <summary>
        /// 基点区／設定更新
        /// </summary>
        private bool updateMaster()
        {

            // Fails when ControlUtil.access reports failure for the depot or settings objects, or
            // when the account has no depots. The short-circuit means the list count is read only
            // after access succeeded.
            if (!ControlUtil.access(new TorneVelApiBase[] { bases , checks }) || this.bases.list.Count == 0)
            {
                return false;
            }
            else
            {
                // BeginUpdate and EndUpdate hold off repainting while every item is replaced.
                this.metroComboBoxBase.BeginUpdate();

                // The current selection is kept so it can be restored after the items are rebuilt.
                object selectItem = this.metroComboBoxBase.SelectedItem;

                this.metroComboBoxBase.Items.Clear();

                this.bases.list.ForEach((item) =>
                {
                    this.metroComboBoxBase.Items.Add(
                        new BaseData(item.base_id , item.base_name)
                    );
                });

                // Contains uses BaseData.Equals, so a depot with the same base_id is found even
                // though every item is a new object. If that depot is no longer listed, the
                // selection is not restored.
                if (selectItem != null && this.metroComboBoxBase.Items.Contains(selectItem))
                {
                    this.metroComboBoxBase.SelectedItem = selectItem;
                }

                this.metroComboBoxBase.EndUpdate();

                return true;

            }
        }
        #endregion




        #region updateRoll 点呼一覧更新
        /// <summary>
        /// 点呼一覧更新
        /// </summary>
        private bool updateRoll()
        {

            // The date is read once, so both fetches and the later filter in updateRollData use
            // the same value.
            var date = this.metroDateTime.Value;

            this.rolls = new list_roll(login_id , password , date);
            // The following day's records are fetched as well, and both lists are later handed to
            // setRolls together.
            this.rolls_tommorow = new list_roll(login_id , password , date.AddDays(1));

            var api = new TorneVelApiBase[] { rolls , rolls_tommorow };

            // Returns what ControlUtil.access returns for the two lists. The grid is refreshed
            // only through the callback passed to it, which hands updateRollData to
            // ControlUtil.Invork with this form.
            return ControlUtil.access(api, ()=> {

                ControlUtil.Invork(this, () => {
                    updateRollData(date);
                });

            });


        }
        #endregion



        #region 点呼記録簿のデータ更新
        /// <summary>
        /// 点呼記録簿のデータ更新
        /// </summary>
        /// <returns></returns>
        private void updateRollData(DateTime date)
        {

            // Both values are read from the current combo selection before anything is loaded.
            var baseId = this.SelectedBaseId;
            var baseName = this.SelectedBaseName;

            // With no depot selected, nothing is loaded or saved and the grid keeps its current
            // data.
            if (baseName == null || baseId == null)
                return ;

            // Loading first lets setRolls combine what was saved earlier with the lists just
            // fetched.
            this.roll_data = RollsData.load(login_id , metroDateTime.Value , baseName , baseId.Value);    // 退避ファイルを読み込む

            this.roll_data.setRolls(checks , rolls , rolls_tommorow , baseId.Value);        // メモリ上の読み込んだデータと共にデータセット

            // Saving comes before filterRolls, so the write happens ahead of the date filter.
            this.roll_data.save(baseName , baseId.Value);     // 退避ファイルを保存

            this.roll_data.filterRolls(date); // 画面上の点呼点検日付でフィルタ

            this.metroGridRoll.DataSource = getDataTableRolls();     // データバインド

            // A freshly bound table is unsorted, so the 区分 sort state is reset and the next header
            // click starts ascending.
            this.DivSortStatus = null;


        }
        #endregion




        #region getDataTableRolls 点呼記録簿データのデータテーブル
        /// <summary>
        /// 点呼記録簿データのデータテーブル
        /// </summary>
        /// <returns></returns>
        private DataTable getDataTableRolls()
        {

            // Null when no record data has been built yet, for example before any depot was
            // selected.
            if (this.roll_data == null)
                return null;

            // Builds one column per name in dataPropertyNames and one row per item in
            // roll_data.Rolls, which is what lets grid columns bind by DataPropertyName.
            return DataTableUtil.toDataTable<RollData>(this.dataPropertyNames , this.roll_data.Rolls);

        }
        #endregion

       




        #region 列の表示／非表示を更新
        /// <summary>
        /// 列の表示／非表示を更新
        /// </summary>
        private void updateColumnsVisible(int base_id)
        {

            // 免許証チェック
            var bases_element = this.bases[base_id];

            // For an unknown depot id, every column is left as it is.
            if (bases_element == null)
                return;

            setMetroGridRollColumnsVisible(this.ColumnCheckLicense , bases_element.check_license);

            // 確認項目を更新
            var check = this.checks[base_id];

            // Without settings for this depot, the license column has already been updated, but
            // the check, health and header columns keep their previous state.
            if (check == null)
                return;

            // Each check column is shown unless its no_check flag is set; for example, no_check_3
            // being true hides 確認３.
            setMetroGridRollColumnsVisible(this.ColumnCheck01 , !check.no_check_1);
            setMetroGridRollColumnsVisible(this.ColumnCheck02 , !check.no_check_2);
            setMetroGridRollColumnsVisible(this.ColumnCheck03 , !check.no_check_3);
            setMetroGridRollColumnsVisible(this.ColumnCheck04 , !check.no_check_4);
            setMetroGridRollColumnsVisible(this.ColumnCheck05 , !check.no_check_5);

            // The three health columns (temperature and both blood-pressure values) share the
            // single health_opt switch.
            setMetroGridRollColumnsVisible(this.ColumnBodyTemperature , check.health_opt);
            setMetroGridRollColumnsVisible(this.ColumnBloodPressureTop , check.health_opt);
            setMetroGridRollColumnsVisible(this.ColumnBloodPressureBottom , check.health_opt);

            // Header text comes from the depot's configured labels, replacing the designer's 確認１
            // to 確認５.
            setMetroGridRollColumnsHeaderText(this.ColumnCheck01 , check.check_1);
            setMetroGridRollColumnsHeaderText(this.ColumnCheck02 , check.check_2);
            setMetroGridRollColumnsHeaderText(this.ColumnCheck03 , check.check_3);
            setMetroGridRollColumnsHeaderText(this.ColumnCheck04 , check.check_4);
            setMetroGridRollColumnsHeaderText(this.ColumnCheck05 , check.check_5);

        }
        #endregion




        #region FormRolls Load

        private void FormRolls_Load(object sender , EventArgs e)
        {

            // Without the depot list and settings the form cannot work, so it warns and closes
            // itself.
            if (!updateMaster())
            {
                ControlUtil.exclamation(this, "設定取得に失敗しました");
                this.Close();
                return;
            }

            // A roll fetch failure reports and returns before any depot is selected, leaving the
            // form open with an empty selection.
            if(!updateRoll())
            {
                ControlUtil.error(this , "点呼データ取得に失敗しました。");
                return;
            }

            // Setting the index raises SelectedIndexChanged, which applies the depot's column
            // settings and fills the grid from the lists just fetched.
            this.metroComboBoxBase.SelectedIndex = 0;       // 最初の区を選択

        }
        #endregion




        #region metroDateTime_ValueChanged 日付変更

        private void metroDateTime_ValueChanged(object sender , EventArgs e)
        {

            // 日付とか区が変わったら、記録簿がある時だけ印刷ボタンを有効に
            // (no depot is selected after the first fetch of rolls failed, or when 更新 drops it)
            this.metroButtonPrint.Enabled = this.SelectedBaseId != null && Report.exist(
                    login_id , this.metroDateTime.Value,
                    this.SelectedBaseName, this.SelectedBaseId.Value);


            // Refetches both days for the new date; on success the callback rebinds the grid for
            // the selected depot.
            if (!updateRoll())
                ControlUtil.error(this, "点呼データ取得に失敗しました。");

        }
        #endregion




        #region metroComboBoxBase_SelectedIndexChanged 基点区変更

        /// <summary>
        /// Fetches nothing: it reuses the lists from the last updateRoll and reads
        /// SelectedBaseId.Value directly, so it expects an item to be selected.
        /// </summary>
        private void metroComboBoxBase_SelectedIndexChanged(object sender , EventArgs e)
        {

            // 日付とか区が変わったら、記録簿がある時だけ印刷ボタンを有効に
            this.metroButtonPrint.Enabled = Report.exist(
                    login_id , this.metroDateTime.Value,
                    this.SelectedBaseName, this.SelectedBaseId.Value);

            // 列設定
            this.updateColumnsVisible(this.SelectedBaseId.Value);

            // データ設定
            this.updateRollData(this.metroDateTime.Value);

        }
        #endregion




        #region metroButtonUpdate_Click 更新ボタン

        /// <summary>
        /// Reloads depots and settings, then the records. Unlike Load, a settings failure only
        /// reports the error and the form stays open.
        /// </summary>
        private void metroButtonUpdate_Click(object sender , EventArgs e)
        {
            if (!updateMaster())
            {
                ControlUtil.error(this, "設定取得に失敗しました");
                return;
            }

            if (!updateRoll())
            {
                ControlUtil.error(this, "点呼データ取得に失敗しました。");
                return;
            }

        }
        #endregion




        #region metroButtonCreate_Click 作成ボタン

        /// <summary>
        /// Refreshes depots, settings and records first, so the record book is built from the
        /// latest data.
        /// </summary>
        private void metroButtonCreate_Click(object sender , EventArgs e)
        {
            if (!updateMaster())
            {
                ControlUtil.error(this, "設定取得に失敗しました");
                return;
            }

            // A roll fetch failure is reported but does not stop creation, which then uses
            // whatever roll_data was last built.
            if (!updateRoll())
            {
                ControlUtil.error(this, "点呼データ取得に失敗しました。");
            }


            // Without a selected depot there is no record book to create.
            if (this.SelectedBaseId == null)
                return;

            var baseName = this.SelectedBaseName;
            var baseId = this.SelectedBaseId.Value;


            // An existing record book for this login, date and depot is replaced only after the
            // user confirms.
            if (Report.exist(this.login_id, this.metroDateTime.Value, baseName, baseId))
            {

                // すでに記録簿が存在するなら、上書きを確認する

                if (!ControlUtil.confirmYesNo(this, "すでにファイルが存在します。上書きしますか？"))
                    return;

            }


            // Written by the background task and read only after the dialog has closed.
            string error_message = null;

            // The loading dialog is modal, so the UI waits here while the Excel work runs on a
            // thread-pool thread.
            using (var mb = new MessageBoxLoading(MessageBoxLoading.LoadingType.CreateReport))
            {
                
                // The task is started before ShowDialog and closes the dialog itself when it
                // finishes.
                Task.Run(()=> { 
                    try
                    {

                        // Workbookにデータがセットされ作成される
                        using (var app = new ExcelApplication())
                        {
                            // Uses the roll_data from the last updateRollData, and the depot name
                            // and id captured above before the task started.
                            Template.open(app).createReport(this.roll_data, baseName , baseId);
                            app.quit();
                        }

                    }
                    catch (Exception ex)
                    {
                        error_message = ExceptionUtil.getMessage("点呼記録簿作成に失敗しました。",ex);
                    }
                    finally
                    {
                        // Closing in finally makes ShowDialog return whether the report was built
                        // or an exception was caught.
                        mb.CloseDialog();
                    }
                });

                mb.ShowDialog();
            }

            // error_message is null only when the task finished without an exception.
            if(error_message != null)
            {
                ControlUtil.error(this, error_message);
            }
            else
            {
                ControlUtil.infomation(this, "点呼記録簿を作成しました。");
                // A record book now exists for this date and depot, so printing becomes possible.
                this.metroButtonPrint.Enabled = true;
            }

        }
        #endregion




        #region metroButtonPrint_Click 印刷ボタン

        private void metroButtonPrint_Click(object sender , EventArgs e)
        {

            try
            { 

                // Workbookにデータがセットされ印刷する
                using (var app = new ExcelApplication())
                {
                    // Prints the saved record book for the current date and depot through a new
                    // Excel instance; the depot id is read with .Value, so a selected depot is
                    // expected.
                    Report.print(this.login_id, this.metroDateTime.Value, app, this.SelectedBaseName, this.SelectedBaseId.Value);
                    app.quit();
                }

            }
            catch (Exception ex)
            {
                var err = ExceptionUtil.getMessage("点呼記録簿印刷に失敗しました。" , ex);
                ControlUtil.error(this, err);
            }

        }
        #endregion




        #region metroButtonDir_Click フォルダボタン

        private void metroButtonDir_Click(object sender , EventArgs e)
        {

            // Without a selected depot the button does nothing.
            if (this.SelectedBaseId != null)
                Report.openDir(this.login_id, this.SelectedBaseName, this.SelectedBaseId.Value);

        }
        #endregion




        #region IT点呼ボタンのクリック
        private void metroButtonITRoll_Click(object sender, EventArgs e)
        {

            FileUtil.openUrl(IT_ROLL_URL);

        }
        #endregion




        #region metroGridRoll_ColumnHeaderMouseClick カラムのヘッダのクリック
        private void metroGridRoll_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            var column = this.metroGridRoll.Columns[e.ColumnIndex];

            // Only columns with Programmatic sort mode are handled here, and with the designer
            // settings that is 区分 alone. DataGridView sorts Automatic columns by itself. Clicks on
            // any other column reset DivSortStatus, so a later 区分 click starts ascending again.
            if (column.SortMode != DataGridViewColumnSortMode.Programmatic)
            {
                DivSortStatus = null;
                return;
            }

            // Dispatch is by DataPropertyName, so a column bound to any field other than Div falls
            // into the default branch.
            switch (column.DataPropertyName)
            {


                case "Div":

                    SortDiv(e.ColumnIndex);

                    break;

                default:

                    DivSortStatus = null;

                    break;

            }
        }


        /// <summary>区分列の並び替えで利用するステータス</summary>
        bool? DivSortStatus;


        /// <summary>
        /// Toggles the direction: null or false sorts ascending and stores true, while true sorts
        /// descending and stores false. Three clicks therefore give ascending, descending,
        /// ascending.
        /// </summary>
        private void SortDiv(int column_index)
        {

            // Each call starts from a fresh, unsorted table built from roll_data; the previously
            // sorted table is discarded.
            var dataView = new DataView(this.getDataTableRolls());

            if (DivSortStatus == true)
            {
                // Sorting uses the hidden DivInt numbers rather than the 区分 text, so rows follow
                // the numeric order.
                dataView.Sort = "DivInt DESC";
                DivSortStatus = false;
            }
            else
            {
                dataView.Sort = "DivInt ASC";
                DivSortStatus = true;
            }

            
            // ToTable copies the rows in the view's sort order, and that copy becomes the grid's
            // source.
            this.metroGridRoll.DataSource = dataView.ToTable();


            // The glyph is set after rebinding and follows the direction just stored.
            if (DivSortStatus == true)
                this.metroGridRoll.Columns[column_index].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
            else
                this.metroGridRoll.Columns[column_index].HeaderCell.SortGlyphDirection = SortOrder.Descending;

        }
        #endregion




        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // Frees the designer components, including the ErrorProvider registered on this
            // container, before the base form disposes its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion




        #region コントロール

        /// <summary>
        /// Holds components created with it, here the ErrorProvider; Dispose releases them.
        /// </summary>
        private IContainer components = null;
        private ErrorProvider errorProvider;
        private MetroButton metroButtonDir;
        private MetroButton metroButtonITRoll;
        private TableLayoutPanel tableLayoutPanel1;
        private MetroComboBox metroComboBoxBase;
        private MetroButton metroButtonPrint;
        private MetroButton metroButtonCreate;
        private MetroGrid metroGridRoll;
        private MetroDateTime metroDateTime;
        private MetroButton metroButtonUpdate;
        private DataGridViewTextBoxColumn ColumnRollId;
        private DataGridViewTextBoxColumn ColumnTime;
        private DataGridViewTextBoxColumn ColumnWorkerId;
        private DataGridViewTextBoxColumn ColumnWorkerName;
        private DataGridViewTextBoxColumn ColumnCarId;
        private DataGridViewTextBoxColumn ColumnCarName;
        private DataGridViewTextBoxColumn ColumnDiv;
        private DataGridViewTextBoxColumn ColumnDivInt;
        private DataGridViewTextBoxColumn ColumnType;
        private DataGridViewTextBoxColumn ColumnStatus;
        private DataGridViewTextBoxColumn ColumnDeviceId;
        private DataGridViewTextBoxColumn ColumnDeviceName;
        private DataGridViewTextBoxColumn ColumnAlcohol;
        private DataGridViewTextBoxColumn ColumnCheckLicense;
        private DataGridViewTextBoxColumn ColumnCheck01;
        private DataGridViewTextBoxColumn ColumnCheck02;
        private DataGridViewTextBoxColumn ColumnCheck03;
        private DataGridViewTextBoxColumn ColumnCheck04;
        private DataGridViewTextBoxColumn ColumnCheck05;
        private DataGridViewTextBoxColumn ColumnInstructionId;
        private DataGridViewTextBoxColumn ColumnInstruction;
        private DataGridViewTextBoxColumn ColumnRollerId;
        private DataGridViewTextBoxColumn ColumnRollerName;
        private DataGridViewTextBoxColumn ColumnWeather;
        private DataGridViewTextBoxColumn ColumnOrigin;
        private DataGridViewTextBoxColumn ColumnBodyTemperature;
        private DataGridViewTextBoxColumn ColumnBloodPressureTop;
        private DataGridViewTextBoxColumn ColumnBloodPressureBottom;
        private DataGridViewTextBoxColumn ColumnDestination;

        #endregion




        #region InitializeComponent
        /// <summary>
        /// Builds the designer layout. The date picker, depot combo and 更新, 作成 and 印刷 buttons sit
        /// in the first row of the table; the grid spans all five columns of the second row; the
        /// folder and IT点呼 buttons sit above the table. Each grid column binds by DataPropertyName
        /// to a column of the table built from RollData. ID and several detail columns start
        /// hidden, 区分 uses Programmatic sort, and the hidden 区分番号 column carries the DivInt values
        /// used for that sort.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderCellStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormRolls));
            this.metroButtonDir = new MetroButton();
            this.errorProvider = new ErrorProvider(this.components);
            this.metroButtonITRoll = new MetroButton();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.metroButtonUpdate = new MetroButton();
            this.metroButtonPrint = new MetroButton();
            this.metroButtonCreate = new MetroButton();
            this.metroGridRoll = new MetroGrid();
            this.ColumnRollId = new DataGridViewTextBoxColumn();
            this.ColumnTime = new DataGridViewTextBoxColumn();
            this.ColumnWorkerId = new DataGridViewTextBoxColumn();
            this.ColumnWorkerName = new DataGridViewTextBoxColumn();
            this.ColumnCarId = new DataGridViewTextBoxColumn();
            this.ColumnCarName = new DataGridViewTextBoxColumn();
            this.ColumnDiv = new DataGridViewTextBoxColumn();
            this.ColumnDivInt = new DataGridViewTextBoxColumn();
            this.ColumnType = new DataGridViewTextBoxColumn();
            this.ColumnStatus = new DataGridViewTextBoxColumn();
            this.ColumnDeviceId = new DataGridViewTextBoxColumn();
            this.ColumnDeviceName = new DataGridViewTextBoxColumn();
            this.ColumnAlcohol = new DataGridViewTextBoxColumn();
            this.ColumnCheckLicense = new DataGridViewTextBoxColumn();
            this.ColumnCheck01 = new DataGridViewTextBoxColumn();
            this.ColumnCheck02 = new DataGridViewTextBoxColumn();
            this.ColumnCheck03 = new DataGridViewTextBoxColumn();
            this.ColumnCheck04 = new DataGridViewTextBoxColumn();
            this.ColumnCheck05 = new DataGridViewTextBoxColumn();
            this.ColumnInstructionId = new DataGridViewTextBoxColumn();
            this.ColumnInstruction = new DataGridViewTextBoxColumn();
            this.ColumnRollerId = new DataGridViewTextBoxColumn();
            this.ColumnRollerName = new DataGridViewTextBoxColumn();
            this.ColumnWeather = new DataGridViewTextBoxColumn();
            this.ColumnOrigin = new DataGridViewTextBoxColumn();
            this.ColumnBodyTemperature = new DataGridViewTextBoxColumn();
            this.ColumnBloodPressureTop = new DataGridViewTextBoxColumn();
            this.ColumnBloodPressureBottom = new DataGridViewTextBoxColumn();
            this.ColumnDestination = new DataGridViewTextBoxColumn();
            this.metroDateTime = new MetroDateTime();
            this.metroComboBoxBase = new MetroComboBox();
            ((ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.metroGridRoll)).BeginInit();
            this.SuspendLayout();
            // 
            // metroButtonDir
            // 
            this.metroButtonDir.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.metroButtonDir.AutoSize = true;
            this.metroButtonDir.FontWeight = MetroButtonWeight.Regular;
            this.metroButtonDir.Location = new Point(702, 50);
            this.metroButtonDir.Margin = new Padding(4);
            this.metroButtonDir.MinimumSize = new Size(0, 45);
            this.metroButtonDir.Name = "metroButtonDir";
            this.metroButtonDir.Size = new Size(128, 45);
            this.metroButtonDir.TabIndex = 1;
            this.metroButtonDir.Text = "EXCELフォルダ";
            this.metroButtonDir.UseSelectable = true;
            this.metroButtonDir.Click += new EventHandler(this.metroButtonDir_Click);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // metroButtonITRoll
            // 
            this.metroButtonITRoll.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.metroButtonITRoll.AutoSize = true;
            this.metroButtonITRoll.FontWeight = MetroButtonWeight.Regular;
            this.metroButtonITRoll.Location = new Point(838, 50);
            this.metroButtonITRoll.Margin = new Padding(4);
            this.metroButtonITRoll.MinimumSize = new Size(0, 45);
            this.metroButtonITRoll.Name = "metroButtonITRoll";
            this.metroButtonITRoll.Size = new Size(100, 45);
            this.metroButtonITRoll.TabIndex = 2;
            this.metroButtonITRoll.Text = "IT点呼";
            this.metroButtonITRoll.UseSelectable = true;
            this.metroButtonITRoll.Click += new EventHandler(this.metroButtonITRoll_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 29.80251F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 46.4991F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 11.84919F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 11.84919F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 98F));
            this.tableLayoutPanel1.Controls.Add(this.metroButtonUpdate, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.metroButtonPrint, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.metroButtonCreate, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.metroGridRoll, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.metroDateTime, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.metroComboBoxBase, 1, 0);
            this.tableLayoutPanel1.Location = new Point(4, 108);
            this.tableLayoutPanel1.Margin = new Padding(4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new Size(934, 434);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // metroButtonUpdate
            // 
            this.metroButtonUpdate.Dock = DockStyle.Fill;
            this.metroButtonUpdate.FontWeight = MetroButtonWeight.Regular;
            this.metroButtonUpdate.Location = new Point(641, 4);
            this.metroButtonUpdate.Margin = new Padding(4);
            this.metroButtonUpdate.MinimumSize = new Size(0, 45);
            this.metroButtonUpdate.Name = "metroButtonUpdate";
            this.metroButtonUpdate.Size = new Size(91, 45);
            this.metroButtonUpdate.TabIndex = 4;
            this.metroButtonUpdate.Text = "更新";
            this.metroButtonUpdate.UseSelectable = true;
            this.metroButtonUpdate.Click += new EventHandler(this.metroButtonUpdate_Click);
            // 
            // metroButtonPrint
            // 
            this.metroButtonPrint.Dock = DockStyle.Fill;
            this.metroButtonPrint.FontWeight = MetroButtonWeight.Regular;
            this.metroButtonPrint.Location = new Point(839, 4);
            this.metroButtonPrint.Margin = new Padding(4);
            this.metroButtonPrint.MinimumSize = new Size(0, 45);
            this.metroButtonPrint.Name = "metroButtonPrint";
            this.metroButtonPrint.Size = new Size(91, 45);
            this.metroButtonPrint.TabIndex = 2;
            this.metroButtonPrint.Text = "印刷";
            this.metroButtonPrint.UseSelectable = true;
            this.metroButtonPrint.Click += new EventHandler(this.metroButtonPrint_Click);
            // 
            // metroButtonCreate
            // 
            this.metroButtonCreate.Dock = DockStyle.Fill;
            this.metroButtonCreate.FontWeight = MetroButtonWeight.Regular;
            this.metroButtonCreate.Location = new Point(740, 4);
            this.metroButtonCreate.Margin = new Padding(4);
            this.metroButtonCreate.MinimumSize = new Size(0, 45);
            this.metroButtonCreate.Name = "metroButtonCreate";
            this.metroButtonCreate.Size = new Size(91, 45);
            this.metroButtonCreate.TabIndex = 1;
            this.metroButtonCreate.Text = "作成";
            this.metroButtonCreate.UseSelectable = true;
            this.metroButtonCreate.Click += new EventHandler(this.metroButtonCreate_Click);
            // 
            // metroGridRoll
            // 
            this.metroGridRoll.AllowUserToAddRows = false;
            this.metroGridRoll.AllowUserToDeleteRows = false;
            this.metroGridRoll.AllowUserToResizeRows = false;
            this.metroGridRoll.BackgroundColor = Color.FromArgb(255, 255, 255);
            this.metroGridRoll.BorderStyle = BorderStyle.None;
            this.metroGridRoll.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.metroGridRoll.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerCellStyle.BackColor = Color.FromArgb(0, 174, 219);
            headerCellStyle.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            headerCellStyle.ForeColor = Color.FromArgb(255, 255, 255);
            headerCellStyle.SelectionBackColor = Color.FromArgb(0, 198, 247);
            headerCellStyle.SelectionForeColor = Color.FromArgb(17, 17, 17);
            headerCellStyle.WrapMode = DataGridViewTriState.True;
            this.metroGridRoll.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.metroGridRoll.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.metroGridRoll.Columns.AddRange(new DataGridViewColumn[] {
                this.ColumnRollId,
                this.ColumnTime,
                this.ColumnWorkerId,
                this.ColumnWorkerName,
                this.ColumnCarId,
                this.ColumnCarName,
                this.ColumnDiv,
                this.ColumnDivInt,
                this.ColumnType,
                this.ColumnStatus,
                this.ColumnDeviceId,
                this.ColumnDeviceName,
                this.ColumnAlcohol,
                this.ColumnCheckLicense,
                this.ColumnCheck01,
                this.ColumnCheck02,
                this.ColumnCheck03,
                this.ColumnCheck04,
                this.ColumnCheck05,
                this.ColumnInstructionId,
                this.ColumnInstruction,
                this.ColumnRollerId,
                this.ColumnRollerName,
                this.ColumnWeather,
                this.ColumnOrigin,
                this.ColumnBodyTemperature,
                this.ColumnBloodPressureTop,
                this.ColumnBloodPressureBottom,
                this.ColumnDestination});
            this.tableLayoutPanel1.SetColumnSpan(this.metroGridRoll, 5);
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = Color.FromArgb(255, 255, 255);
            defaultCellStyle.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            defaultCellStyle.ForeColor = Color.FromArgb(136, 136, 136);
            defaultCellStyle.SelectionBackColor = Color.FromArgb(0, 198, 247);
            defaultCellStyle.SelectionForeColor = Color.FromArgb(17, 17, 17);
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.metroGridRoll.DefaultCellStyle = defaultCellStyle;
            this.metroGridRoll.Dock = DockStyle.Fill;
            this.metroGridRoll.EnableHeadersVisualStyles = false;
            this.metroGridRoll.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.metroGridRoll.GridColor = Color.FromArgb(255, 255, 255);
            this.metroGridRoll.Location = new Point(3, 56);
            this.metroGridRoll.Name = "metroGridRoll";
            this.metroGridRoll.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            rowHeaderCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderCellStyle.BackColor = Color.FromArgb(0, 174, 219);
            rowHeaderCellStyle.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            rowHeaderCellStyle.ForeColor = Color.FromArgb(255, 255, 255);
            rowHeaderCellStyle.SelectionBackColor = Color.FromArgb(0, 198, 247);
            rowHeaderCellStyle.SelectionForeColor = Color.FromArgb(17, 17, 17);
            rowHeaderCellStyle.WrapMode = DataGridViewTriState.True;
            this.metroGridRoll.RowHeadersDefaultCellStyle = rowHeaderCellStyle;
            this.metroGridRoll.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.metroGridRoll.RowTemplate.Height = 21;
            this.metroGridRoll.ScrollBars = ScrollBars.Vertical;
            this.metroGridRoll.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.metroGridRoll.Size = new Size(928, 375);
            this.metroGridRoll.TabIndex = 3;
            this.metroGridRoll.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.metroGridRoll_ColumnHeaderMouseClick);
            // 
            // ColumnRollId
            // 
            this.ColumnRollId.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnRollId.DataPropertyName = "RollId";
            this.ColumnRollId.HeaderText = "点呼ＩＤ";
            this.ColumnRollId.MinimumWidth = 8;
            this.ColumnRollId.Name = "ColumnRollId";
            this.ColumnRollId.ReadOnly = true;
            this.ColumnRollId.Visible = false;
            // 
            // ColumnTime
            // 
            this.ColumnTime.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnTime.DataPropertyName = "TimeStampS";
            this.ColumnTime.HeaderText = "日時";
            this.ColumnTime.MinimumWidth = 8;
            this.ColumnTime.Name = "ColumnTime";
            this.ColumnTime.ReadOnly = true;
            // 
            // ColumnWorkerId
            // 
            this.ColumnWorkerId.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnWorkerId.DataPropertyName = "WorkerId";
            this.ColumnWorkerId.HeaderText = "従業員ID";
            this.ColumnWorkerId.MinimumWidth = 8;
            this.ColumnWorkerId.Name = "ColumnWorkerId";
            this.ColumnWorkerId.ReadOnly = true;
            this.ColumnWorkerId.Visible = false;
            // 
            // ColumnWorkerName
            // 
            this.ColumnWorkerName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnWorkerName.DataPropertyName = "WorkerName";
            this.ColumnWorkerName.HeaderText = "氏名";
            this.ColumnWorkerName.MinimumWidth = 8;
            this.ColumnWorkerName.Name = "ColumnWorkerName";
            this.ColumnWorkerName.ReadOnly = true;
            // 
            // ColumnCarId
            // 
            this.ColumnCarId.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnCarId.DataPropertyName = "CarId";
            this.ColumnCarId.HeaderText = "車両ID";
            this.ColumnCarId.MinimumWidth = 8;
            this.ColumnCarId.Name = "ColumnCarId";
            this.ColumnCarId.ReadOnly = true;
            this.ColumnCarId.Visible = false;
            // 
            // ColumnCarName
            // 
            this.ColumnCarName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnCarName.DataPropertyName = "CarName";
            this.ColumnCarName.HeaderText = "車両番号";
            this.ColumnCarName.MinimumWidth = 8;
            this.ColumnCarName.Name = "ColumnCarName";
            this.ColumnCarName.ReadOnly = true;
            // 
            // ColumnDiv
            // 
            this.ColumnDiv.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnDiv.DataPropertyName = "Div";
            this.ColumnDiv.HeaderText = "区分";
            this.ColumnDiv.MinimumWidth = 8;
            this.ColumnDiv.Name = "ColumnDiv";
            this.ColumnDiv.ReadOnly = true;
            this.ColumnDiv.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // ColumnDivInt
            // 
            this.ColumnDivInt.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnDivInt.DataPropertyName = "DivInt";
            this.ColumnDivInt.HeaderText = "区分番号";
            this.ColumnDivInt.MinimumWidth = 8;
            this.ColumnDivInt.Name = "ColumnDivInt";
            this.ColumnDivInt.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.ColumnDivInt.Visible = false;
            // 
            // ColumnType
            // 
            this.ColumnType.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnType.DataPropertyName = "Type";
            this.ColumnType.HeaderText = "点呼方法";
            this.ColumnType.MinimumWidth = 8;
            this.ColumnType.Name = "ColumnType";
            this.ColumnType.ReadOnly = true;
            // 
            // ColumnStatus
            // 
            this.ColumnStatus.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnStatus.DataPropertyName = "StatusS";
            this.ColumnStatus.HeaderText = "判定";
            this.ColumnStatus.MinimumWidth = 8;
            this.ColumnStatus.Name = "ColumnStatus";
            this.ColumnStatus.ReadOnly = true;
            // 
            // ColumnDeviceId
            // 
            this.ColumnDeviceId.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnDeviceId.DataPropertyName = "DeviceId";
            this.ColumnDeviceId.HeaderText = "デバイスＩＤ";
            this.ColumnDeviceId.MinimumWidth = 8;
            this.ColumnDeviceId.Name = "ColumnDeviceId";
            this.ColumnDeviceId.ReadOnly = true;
            this.ColumnDeviceId.Visible = false;
            // 
            // ColumnDeviceName
            // 
            this.ColumnDeviceName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnDeviceName.DataPropertyName = "DeviceName";
            this.ColumnDeviceName.HeaderText = "デバイス名";
            this.ColumnDeviceName.MinimumWidth = 8;
            this.ColumnDeviceName.Name = "ColumnDeviceName";
            this.ColumnDeviceName.ReadOnly = true;
            // 
            // ColumnAlcohol
            // 
            this.ColumnAlcohol.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnAlcohol.DataPropertyName = "AlcoholS";
            this.ColumnAlcohol.HeaderText = "アルコール";
            this.ColumnAlcohol.MinimumWidth = 8;
            this.ColumnAlcohol.Name = "ColumnAlcohol";
            this.ColumnAlcohol.ReadOnly = true;
            // 
            // ColumnCheckLicense
            // 
            this.ColumnCheckLicense.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnCheckLicense.DataPropertyName = "CheckLicenseS";
            this.ColumnCheckLicense.HeaderText = "運転免許証チェック";
            this.ColumnCheckLicense.MinimumWidth = 8;
            this.ColumnCheckLicense.Name = "ColumnCheckLicense";
            this.ColumnCheckLicense.ReadOnly = true;
            // 
            // ColumnCheck01
            // 
            this.ColumnCheck01.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnCheck01.DataPropertyName = "Check01S";
            this.ColumnCheck01.HeaderText = "確認１";
            this.ColumnCheck01.MinimumWidth = 8;
            this.ColumnCheck01.Name = "ColumnCheck01";
            this.ColumnCheck01.ReadOnly = true;
            // 
            // ColumnCheck02
            // 
            this.ColumnCheck02.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnCheck02.DataPropertyName = "Check02S";
            this.ColumnCheck02.HeaderText = "確認２";
            this.ColumnCheck02.MinimumWidth = 8;
            this.ColumnCheck02.Name = "ColumnCheck02";
            this.ColumnCheck02.ReadOnly = true;
            // 
            // ColumnCheck03
            // 
            this.ColumnCheck03.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnCheck03.DataPropertyName = "Check03S";
            this.ColumnCheck03.HeaderText = "確認３";
            this.ColumnCheck03.MinimumWidth = 8;
            this.ColumnCheck03.Name = "ColumnCheck03";
            this.ColumnCheck03.ReadOnly = true;
            // 
            // ColumnCheck04
            // 
            this.ColumnCheck04.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnCheck04.DataPropertyName = "Check04S";
            this.ColumnCheck04.HeaderText = "確認４";
            this.ColumnCheck04.MinimumWidth = 8;
            this.ColumnCheck04.Name = "ColumnCheck04";
            this.ColumnCheck04.ReadOnly = true;
            // 
            // ColumnCheck05
            // 
            this.ColumnCheck05.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnCheck05.DataPropertyName = "Check05S";
            this.ColumnCheck05.HeaderText = "確認５";
            this.ColumnCheck05.MinimumWidth = 8;
            this.ColumnCheck05.Name = "ColumnCheck05";
            this.ColumnCheck05.ReadOnly = true;
            // 
            // ColumnInstructionId
            // 
            this.ColumnInstructionId.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnInstructionId.DataPropertyName = "InstructionId";
            this.ColumnInstructionId.HeaderText = "指示ID";
            this.ColumnInstructionId.MinimumWidth = 8;
            this.ColumnInstructionId.Name = "ColumnInstructionId";
            this.ColumnInstructionId.ReadOnly = true;
            this.ColumnInstructionId.Visible = false;
            // 
            // ColumnInstruction
            // 
            this.ColumnInstruction.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnInstruction.DataPropertyName = "Instruction";
            this.ColumnInstruction.HeaderText = "指示事項";
            this.ColumnInstruction.MinimumWidth = 8;
            this.ColumnInstruction.Name = "ColumnInstruction";
            this.ColumnInstruction.ReadOnly = true;
            // 
            // ColumnRollerId
            // 
            this.ColumnRollerId.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnRollerId.DataPropertyName = "RollerId";
            this.ColumnRollerId.HeaderText = "確認者ID";
            this.ColumnRollerId.MinimumWidth = 8;
            this.ColumnRollerId.Name = "ColumnRollerId";
            this.ColumnRollerId.ReadOnly = true;
            this.ColumnRollerId.Visible = false;
            // 
            // ColumnRollerName
            // 
            this.ColumnRollerName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnRollerName.DataPropertyName = "RollerName";
            this.ColumnRollerName.HeaderText = "確認者";
            this.ColumnRollerName.MinimumWidth = 8;
            this.ColumnRollerName.Name = "ColumnRollerName";
            this.ColumnRollerName.ReadOnly = true;
            // 
            // ColumnWeather
            // 
            this.ColumnWeather.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnWeather.DataPropertyName = "WeatherS";
            this.ColumnWeather.HeaderText = "天気";
            this.ColumnWeather.MinimumWidth = 8;
            this.ColumnWeather.Name = "ColumnWeather";
            this.ColumnWeather.ReadOnly = true;
            this.ColumnWeather.Visible = false;
            // 
            // ColumnOrigin
            // 
            this.ColumnOrigin.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnOrigin.DataPropertyName = "Origin";
            this.ColumnOrigin.HeaderText = "場所";
            this.ColumnOrigin.MinimumWidth = 8;
            this.ColumnOrigin.Name = "ColumnOrigin";
            this.ColumnOrigin.ReadOnly = true;
            this.ColumnOrigin.Visible = false;
            // 
            // ColumnBodyTemperature
            // 
            this.ColumnBodyTemperature.DataPropertyName = "BodyTemperatureS";
            this.ColumnBodyTemperature.HeaderText = "体温";
            this.ColumnBodyTemperature.MinimumWidth = 8;
            this.ColumnBodyTemperature.Name = "ColumnBodyTemperature";
            this.ColumnBodyTemperature.ReadOnly = true;
            this.ColumnBodyTemperature.Width = 21;
            // 
            // ColumnBloodPressureTop
            // 
            this.ColumnBloodPressureTop.DataPropertyName = "BloodPressureTopS";
            this.ColumnBloodPressureTop.HeaderText = "血圧 上";
            this.ColumnBloodPressureTop.MinimumWidth = 8;
            this.ColumnBloodPressureTop.Name = "ColumnBloodPressureTop";
            this.ColumnBloodPressureTop.ReadOnly = true;
            this.ColumnBloodPressureTop.Width = 38;
            // 
            // ColumnBloodPressureBottom
            // 
            this.ColumnBloodPressureBottom.DataPropertyName = "BloodPressureBottomS";
            this.ColumnBloodPressureBottom.HeaderText = "血圧 下";
            this.ColumnBloodPressureBottom.MinimumWidth = 8;
            this.ColumnBloodPressureBottom.Name = "ColumnBloodPressureBottom";
            this.ColumnBloodPressureBottom.ReadOnly = true;
            this.ColumnBloodPressureBottom.Width = 38;
            // 
            // ColumnDestination
            // 
            this.ColumnDestination.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnDestination.DataPropertyName = "Destination";
            this.ColumnDestination.HeaderText = "行先";
            this.ColumnDestination.MinimumWidth = 8;
            this.ColumnDestination.Name = "ColumnDestination";
            this.ColumnDestination.ReadOnly = true;
            this.ColumnDestination.Visible = false;
            // 
            // metroDateTime
            // 
            this.metroDateTime.Dock = DockStyle.Fill;
            this.metroDateTime.Location = new Point(4, 4);
            this.metroDateTime.Margin = new Padding(4);
            this.metroDateTime.MinimumSize = new Size(0, 29);
            this.metroDateTime.Name = "metroDateTime";
            this.metroDateTime.Size = new Size(241, 29);
            this.metroDateTime.TabIndex = 0;
            this.metroDateTime.ValueChanged += new EventHandler(this.metroDateTime_ValueChanged);
            // 
            // metroComboBoxBase
            // 
            this.metroComboBoxBase.Dock = DockStyle.Fill;
            this.metroComboBoxBase.ItemHeight = 23;
            this.metroComboBoxBase.Location = new Point(253, 4);
            this.metroComboBoxBase.Margin = new Padding(4);
            this.metroComboBoxBase.Name = "metroComboBoxBase";
            this.metroComboBoxBase.Size = new Size(380, 29);
            this.metroComboBoxBase.TabIndex = 0;
            this.metroComboBoxBase.UseSelectable = true;
            this.metroComboBoxBase.SelectedIndexChanged += new EventHandler(this.metroComboBoxBase_SelectedIndexChanged);
            // 
            // FormRolls
            // 
            this.AutoScaleDimensions = new SizeF(144F, 144F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(948, 572);
            this.Controls.Add(this.metroButtonITRoll);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.metroButtonDir);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "FormRolls";
            this.Padding = new Padding(22, 90, 22, 26);
            this.Text = "Syreto 点呼記録簿";
            this.Load += new EventHandler(this.FormRolls_Load);
            ((ISupportInitialize)(this.errorProvider)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((ISupportInitialize)(this.metroGridRoll)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }




}
