namespace Configuration.Generator.Shared.XmlModels
{
    /// <summary>
    /// Output rows of one zone; each field entry's StartId and Offset give the ids of its rows.
    /// </summary>
    public class DoutConfiguration
    {
        public int Offset { get; set; }
        public int ItemsCount { get; set; }
        public string ItemsLabel { get; set; }
        public UiControl Enable { get; set; }
        public UiControl DoutOnDuration { get; set; }
        public UiControl DoutOffDuration { get; set; }
        public UiControl ActiveTime { get; set; }
    }
}
