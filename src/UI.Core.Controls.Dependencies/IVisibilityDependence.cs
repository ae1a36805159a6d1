using Configuration.Generator.Shared.XmlModels;
using UI.Core.Factory.Controls;

namespace UI.Core.Controls.Dependencies
{
    /// <summary>
    /// Takes each created control for the visibility dependencies of its entry.
    /// </summary>
    public interface IVisibilityDependence
    {
        void OnControl(UiControl uiControl, ControlBase control);
    }
}
