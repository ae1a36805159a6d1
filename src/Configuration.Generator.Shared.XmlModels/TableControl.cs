using System.Collections.Generic;

namespace Configuration.Generator.Shared.XmlModels
{
    /// <summary>
    /// Dynamic table definition, column by column.
    /// </summary>
    public class TableControl
    {
        public List<TableControlColumn> Columns { get; set; } = new List<TableControlColumn>();
        public int PresetId { get; set; }
    }
}
