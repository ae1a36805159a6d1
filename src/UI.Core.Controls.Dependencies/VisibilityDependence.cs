using System.Collections.Generic;
using Configuration.Generator.Shared.XmlModels;
using UI.Core.Factory.Controls;

namespace UI.Core.Controls.Dependencies
{
    /// <summary>
    /// Holds the control created for each entry, for the visibility dependencies between them.
    /// </summary>
    public class VisibilityDependence : IVisibilityDependence
    {
        private readonly Dictionary<UiControl, ControlBase> _controls = new Dictionary<UiControl, ControlBase>();

        public void OnControl(UiControl uiControl, ControlBase control) => _controls[uiControl] = control;
    }
}
