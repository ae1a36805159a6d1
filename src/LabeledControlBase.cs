/*
 * Adds a label control and two dock positions to the control base, each setter raising
 * PropertyChanged through the inherited SetProperty. IntegerUpDownControl.Create sets both docks
 * from LabelDockTop: Top with Bottom, or Left with Right.
 */
using System.Windows.Controls;

namespace UI.Core.Factory.Controls
{
    /// <summary>
    /// Control with a label docked beside or above its input.
    /// </summary>
    public abstract class LabeledControlBase : ControlBase
    {
        private LabelControl _labelControl;
        private Dock _labelDock;
        private Dock _controlDock;

        public LabelControl LabelControl
        {
            get => _labelControl;
            set => SetProperty(ref _labelControl, value);
        }

        public Dock LabelDock
        {
            get => _labelDock;
            set => SetProperty(ref _labelDock, value);
        }

        public Dock ControlDock
        {
            get => _controlDock;
            set => SetProperty(ref _controlDock, value);
        }
    }
}
