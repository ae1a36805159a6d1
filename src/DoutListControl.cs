/*
 * Builds the digital output rows for one zone. Each row holds an enable switch and on-duration,
 * off-duration and active-time integer editors. Each editor's parameter id is computed from its
 * definition's StartId and per-row Offset plus a per-zone shift.
 */
using System.Collections.ObjectModel;
using Configuration.Generator.Conventions;
using Configuration.Generator.Shared.XmlModels;

namespace UI.Core.Factory.Controls
{
    /// <summary>
    /// Digital output list control class<br/>
    /// List of output timing rows for one zone, each row with its own parameter ids.
    /// </summary>
    public class DoutListControl : ControlBase
    {
        public override ControlType ControlType => ControlType.DoutArrayConfigurator;
        public ObservableCollection<DoutListItem> Items { get; set; }

        public DoutListControl(int geozoneNo, DoutConfiguration doutList)
        {
            Items = new ObservableCollection<DoutListItem>();
            // Every id in this zone is shifted by the zone number times the list Offset, so zone 0
            // uses the base ids unchanged.
            var geozoneOffset = geozoneNo * doutList.Offset;
            var enable = doutList.Enable;
            var doutOn = doutList.DoutOnDuration;
            var doutOff = doutList.DoutOffDuration;
            var activeTime = doutList.ActiveTime;
            // Each id is StartId + Offset * row + zone shift. For example, StartId 100, Offset 4,
            // row 2 and zone shift 50 give 158. An ItemsCount of 0 or less produces an empty list.
            for (var i = 0; i < doutList.ItemsCount; i++)
            {
                // The same enable definition object is relabelled before each row's switch is
                // created, so after the loop it holds the last row's label.
                enable.Label = $"{doutList.ItemsLabel} {i + 1}";
                var item = new DoutListItem
                               {
                                   Enable =
                                       StateSwitchControl.CreateGeoFencing(enable.StartId + (enable.Offset * i) + geozoneOffset, enable, "0", doutList.ItemsLabel),
                                   DoutOnDuration =
                                       IntegerUpDownControl.Create(doutOn.StartId + (doutOn.Offset * i) + geozoneOffset, doutOn, "0", "DoutOnDuration"),
                                   DoutOffDuration =
                                       IntegerUpDownControl.Create(doutOff.StartId + (doutOff.Offset * i) + geozoneOffset, doutOff, "0", "DoutOffDuration"),
                                   ActiveTime =
                                       IntegerUpDownControl.Create(activeTime.StartId + (activeTime.Offset * i) + geozoneOffset, activeTime, "0", "ActiveTime")
                               };
                Items.Add(item);
            }
        }

        public static DoutListControl Create(int geozoneNo, DoutConfiguration doutList)
        {
            return new DoutListControl(geozoneNo, doutList);
        }
    }
}
