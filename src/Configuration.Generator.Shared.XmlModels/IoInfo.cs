using System.Collections.Generic;

namespace Configuration.Generator.Shared.XmlModels
{
    /// <summary>
    /// One input that can drive a scenario: its limits and the operands it offers.
    /// </summary>
    public class IoInfo
    {
        public int ParameterId { get; set; }
        public string Label { get; set; }
        public double LowMin { get; set; }
        public double HighMax { get; set; }
        public List<CollectionItem> CollectionItems { get; set; } = new List<CollectionItem>();
    }
}
