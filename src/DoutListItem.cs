/*
 * Holds one digital output row: an enable switch plus on, off and active-time integer editors.
 */
namespace UI.Core.Factory.Controls
{
    public class DoutListItem
    {
        public StateSwitchControl Enable { get; set; }
        public IntegerUpDownControl DoutOnDuration { get; set; }
        public IntegerUpDownControl DoutOffDuration { get; set; }
        public IntegerUpDownControl ActiveTime { get; set; }
    }
}
