namespace Configuration.Generator.Shared.XmlModels.UiControls
{
    /// <summary>
    /// Input-triggered scenario entry: the source parameter and the entries of the row's other controls.
    /// </summary>
    public class CustomIoScenario : UiControl
    {
        public int Divider { get; set; } = 1;
        public UiControl Operand { get; set; }
        public UiControl LowLevel { get; set; }
        public UiControl HighLevel { get; set; }
        public UiControl ActivationDelay { get; set; }
        public UiControl Ignore { get; set; }
        public UiControl Logic { get; set; }
    }
}
