namespace UI.Core.Factory.DynamicProperties
{
    /// <summary>
    /// One choice of a combo box: the text shown and the value it stands for.
    /// </summary>
    public class SelectableDynamicPropertyBase<T>
    {
        public SelectableDynamicPropertyBase(string text)
        {
            Text = text;
        }

        public string Text { get; }
        public string Key { get; set; }
        public string CollectionName { get; set; }
        public T Value { get; set; }
    }
}
