/*
 * Turns a table definition into a DataTable. It first checks that columns exist, share one row
 * count and have unique names. It then generates a control for every cell, column by column, and
 * checks after each column that its controls share a single type. Each check sends a failure
 * notification and returns early, so later steps only ever see a definition that passed the
 * earlier ones. A valid grid of controls is handed to FillColumnsAndRows to build the columns and
 * rows.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Configuration.Generator.Conventions;
using Configuration.Generator.Shared.XmlModels;
using UI.Core.Communication.Events.Notification;
using UI.Core.Controls.Dependencies;
using UI.Core.EventMessenger;
using UI.Core.Factory.Extensions;

namespace UI.Core.Factory.Controls
{
    /// <summary>
    /// Dynamic table control<br/>
    /// Rows and columns can be generated from configuration xml.
    /// Table built column by column from configuration; any malformed definition yields an
    /// empty table named "EMPTY" and a failure message to the user.
    /// </summary>
    public class DynamicTableControl : ControlBase
    {
        /// <summary>
        /// Resolved once when the type is initialised and shared by every table built here.
        /// </summary>
        private static readonly IVisibilityDependence VisibilityDependence
            = ResourceLocator.GetInstance<IVisibilityDependence>();

        private DataTable _dataTable;
        private int _presetId;

        public override ControlType ControlType => ControlType.DynamicTable;
        public DataTable DataTable
        {
            get => _dataTable;
            set => SetProperty(ref _dataTable, value);
        }
        public int PresetId
        {
            get => _presetId;
            set => SetProperty(ref _presetId, value);
        }

        /// <summary>
        /// Create control by dynamic table from configuration. Control will generate rows and columns.
        /// </summary>
        public static DynamicTableControl Create(TableControl tableControl)
        {
            return new DynamicTableControl
            {
                DataTable = GenerateDataTable(tableControl), 
                PresetId = tableControl.PresetId
            };
        }

        #region Private Functions

        /// <summary>
        /// The row-count check must come first, because it is what guarantees that Columns[0]
        /// exists and has cells for the steps below.
        /// </summary>
        private static DataTable GenerateDataTable(TableControl table)
        {
            if (ColumnsRowCountIsValid(table.Columns) == false)
            {
                Messenger.Instance.Send(MessageNotificationEventArgs
                                            .Failure($"Unable to load table.\nInvalid columns amounts of items (must be equal and not empty). " + $"\nColumn Names: \n{GetColumnNamesToString(table.Columns)}"));
                return new DataTable("EMPTY");
            }

            if (ColumnNamesAreUnique(table.Columns) == false)
            {
                Messenger.Instance.Send(MessageNotificationEventArgs
                                            .Failure($"Unable to load table.\nTable column names must be unique. " + $"\nColumn Names: \n{GetColumnNamesToString(table.Columns)}"));
                return new DataTable("EMPTY");
            }

            // Every column has this same count, as guaranteed by the earlier row-count check.
            var columnItemCount = table.Columns[0].UiControls.Count;
            var columnItems = new ControlBase[table.Columns.Count][];
            for (var i = 0; i < table.Columns.Count; i++)
            {
                columnItems[i] = new ControlBase[columnItemCount];
                for (var y = 0; y < columnItemCount; y++)
                {
                    // A cell may come back null; null cells skip visibility binding but are still
                    // stored in their slot.
                    var item = Generators.GenerateControlByType(table.Columns[i].UiControls[y],true);
                    if (item != null)
                    {
                        VisibilityDependence.OnControl(table.Columns[i].UiControls[y], item);
                    }

                    columnItems[i][y] = item;
                }

                // Each column is type-checked as soon as it is generated, so a bad column aborts
                // before any later column is built.
                if (ColumnsTypeIsValid(columnItems[i]) == false)
                {
                    Messenger.Instance.Send(MessageNotificationEventArgs
                                                .Failure($"Unable to load table.\nInvalid column items control types(must be equal). " + $"\nColumn Name: \n{table.Columns[i].Name}"));
                    return new DataTable("EMPTY");
                }
            }

            var dataTable = new DataTable();
            // BeginLoadData and EndLoadData suspend DataTable notifications, index maintenance and
            // constraint checks during the bulk fill.
            dataTable.BeginLoadData();
            dataTable.FillColumnsAndRows(table.Columns, columnItems);
            dataTable.EndLoadData();
            return dataTable;
        }

        private static bool ColumnsRowCountIsValid(IList<TableControlColumn> columns)
        {
            // An empty column list, or a first column with no cells, fails. Otherwise every count
            // must be identical: 3, 3, 3 passes but 3, 3, 2 fails.
            if (columns.Count == 0 || columns[0].UiControls.Count <= 0)
            {
                return false;
            }

            return columns.Select(x => x.UiControls.Count).Distinct().Count() == 1;
        }

        private static bool ColumnNamesAreUnique(ICollection<TableControlColumn> columns)
        {
            // Duplicate names lower the distinct count below the column count. Names use default
            // string equality, so the comparison is case-sensitive.
            return columns.Select(x => x.Name).Distinct().Count() == columns.Count;
        }

        private static bool ColumnsTypeIsValid(ControlBase[] columnItems)
        {
            // A column of nothing but nulls counts as valid. Otherwise nulls are ignored and the
            // rest must share one exact runtime type, so a subclass counts as a different type.
            if (columnItems.All(x => x is null))
            {
                return true;
            }
            return columnItems.Where(x => x != null).Select(x => x.GetType()).Distinct().Count() == 1;
        }

        /// <summary>
        /// Produces one column name per line for the failure messages.
        /// </summary>
        private static string GetColumnNamesToString(IEnumerable<TableControlColumn> columns)
        {
            StringBuilder columnNames = new StringBuilder();
            foreach (var column in columns)
            {
                columnNames.AppendLine(column.Name);
            }

            return columnNames.ToString();
        }
        #endregion
    }
}
