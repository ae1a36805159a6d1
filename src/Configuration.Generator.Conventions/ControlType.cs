namespace Configuration.Generator.Conventions
{
    /// <summary>
    /// Kind of form control that a configuration entry describes.
    /// </summary>
    public enum ControlType
    {
        Double,
        DoutArrayConfigurator,
        DynamicTable,
        CustomIoScenario,
        Integer,
        StateSwitch,
        ComboBox,
        Label
    }
}
