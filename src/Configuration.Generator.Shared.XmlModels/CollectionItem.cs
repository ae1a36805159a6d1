namespace Configuration.Generator.Shared.XmlModels
{
    /// <summary>
    /// One choice of a list entry.
    /// </summary>
    public class CollectionItem
    {
        public string Text { get; set; }
    }
}
