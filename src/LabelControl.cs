using Configuration.Generator.Conventions;
using Configuration.Generator.Shared.XmlModels;

namespace UI.Core.Factory.Controls
{
    /// <summary>
    /// Label control class: the entry's label text.
    /// </summary>
    public class LabelControl : ControlBase
    {
        private string _label;

        public override ControlType ControlType => ControlType.Label;

        public string Label
        {
            get => _label;
            set => SetProperty(ref _label, value);
        }

        /// <summary>
        /// Takes the entry's label as it is now; a later change of the entry does not reach it.
        /// </summary>
        public static LabelControl Create(UiControl uiControl, string groupName)
        {
            return new LabelControl { Label = uiControl.Label };
        }
    }
}
