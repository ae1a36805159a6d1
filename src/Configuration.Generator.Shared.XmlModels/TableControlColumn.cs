using System.Collections.Generic;

namespace Configuration.Generator.Shared.XmlModels
{
    /// <summary>
    /// One table column: its name and one entry per row.
    /// </summary>
    public class TableControlColumn
    {
        public string Name { get; set; }
        public List<UiControl> UiControls { get; set; } = new List<UiControl>();
    }
}
