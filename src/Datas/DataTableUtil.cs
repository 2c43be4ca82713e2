/*
 * Turns a list of objects into a DataTable whose columns are the given names. Each name becomes a
 * string-typed column, and each item fills one row by reading, through reflection, the public
 * property of T that has the same name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace TorneVel.RollReport.Datas
{
    static class DataTableUtil
    {
        public static DataTable toDataTable<T>(string[] names, List<T> lists)
        {

            var columns = names.Select(name => new DataColumn(name, typeof(string))).ToArray();
            return toDataTable<T>(columns, lists);

        }

        private static DataTable toDataTable<T>(DataColumn[] columns, List<T> lists)
        {
            var ret = new DataTable();
            ret.Columns.AddRange(columns);

            lists.ForEach(obj => {
                var row = ret.NewRow();
                // Each column name must match a public property of T; otherwise GetProperty yields
                // null.
                Array.ForEach(columns, column =>
                {
                    //PropertyInfoを取得 
                    var pi = typeof(T).GetProperty(column.ColumnName);
                    //プロパティ値;  
                    row[column.ColumnName] = pi.GetValue(obj);
                });
                ret.Rows.Add(row);
            });

            return ret;
        }

        
    }
}
