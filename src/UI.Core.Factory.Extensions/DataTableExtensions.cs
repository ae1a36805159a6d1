using System.Collections.Generic;
using System.Data;
using System.Linq;
using Configuration.Generator.Shared.XmlModels;
using UI.Core.Factory.Controls;

namespace UI.Core.Factory.Extensions
{
    public static class DataTableExtensions
    {
        /// <summary>
        /// One column per table column, named after it, and one row per item; each cell holds that
        /// column's control, and a null control leaves it empty.
        /// </summary>
        public static void FillColumnsAndRows(this DataTable dataTable, IEnumerable<TableControlColumn> columns, ControlBase[][] columnItems)
        {
            foreach (var column in columns)
            {
                dataTable.Columns.Add(column.Name, typeof(ControlBase));
            }

            for (var y = 0; y < columnItems[0].Length; y++)
            {
                dataTable.Rows.Add(columnItems.Select(items => (object)items[y]).ToArray());
            }
        }
    }
}
