/*
 * Plain settable data for one configuration entry, read by the control factories. CollectionItems
 * starts as an empty list, so an object initializer can add to it without creating it first.
 */
using System.Collections.Generic;
using Configuration.Generator.Conventions;

namespace Configuration.Generator.Shared.XmlModels
{
    /// <summary>
    /// One configuration entry: the control to build and the parameter it edits.
    /// </summary>
    public class UiControl
    {
        public ControlType ControlType { get; set; }
        public int ParameterId { get; set; }
        /// <summary>
        /// PropertyVault accepts only "int32" and "double" here.
        /// </summary>
        public string ParameterType { get; set; }
        public string DefaultValue { get; set; }
        public string Label { get; set; }
        public string GroupName { get; set; }
        public string Validate { get; set; }
        public bool Disabled { get; set; }
        public bool ReadOnly { get; set; }
        public bool LabelDockTop { get; set; }
        public int StartId { get; set; }
        public int Offset { get; set; }
        public List<CollectionItem> CollectionItems { get; set; } = new List<CollectionItem>();
    }
}
