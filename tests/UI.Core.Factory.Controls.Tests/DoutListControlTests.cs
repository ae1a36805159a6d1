/*
 * Checks that DoutListControl.Create builds one row per configured item, with each row's four
 * controls on their own parameter ids, zero values and numbered labels. The helper configuration
 * puts the four fields at start ids 50 to 53, with a step of 4 per item and a zone offset of 100.
 */
using System.Linq;
using Configuration.Generator.Conventions;
using Configuration.Generator.Shared.XmlModels;
using Xunit;
using static UI.Core.Factory.Controls.Tests.Entries;

namespace UI.Core.Factory.Controls.Tests
{
    public class DoutListControlTests
    {
        private static DoutConfiguration Configuration(int itemsCount)
        {
            // Each field reuses the default integer entry and changes only its start id, its step
            // of 4 and, for Enable, its control type.
            UiControl Field(int startId, ControlType type = ControlType.Integer)
            {
                var entry = Entry(0, type);
                entry.StartId = startId;
                entry.Offset = 4;
                return entry;
            }

            return new DoutConfiguration
            {
                Offset = 100, ItemsCount = itemsCount, ItemsLabel = "Output",
                Enable = Field(50, ControlType.StateSwitch), DoutOnDuration = Field(51), DoutOffDuration = Field(52), ActiveTime = Field(53)
            };
        }

        private static int[] Ids(DoutListItem row)
        {
            return new ControlBase[] { row.Enable, row.DoutOnDuration, row.DoutOffDuration, row.ActiveTime }
                   .Select(c => c.Property.Id).ToArray();
        }

        [Fact]
        public void Create_BuildsZoneRowsOnTheirOwnIds()
        {
            var configuration = Configuration(3);

            var rows = DoutListControl.Create(2, configuration).Items;

            Assert.Equal(3, rows.Count);
            // The expected ids fit start id + 100 × zone + 4 × row: zone 2, row 1 gives 50 + 200 +
            // 4 = 254 for Enable.
            Assert.Equal(new[] { 254, 255, 256, 257 }, Ids(rows[1]));
            Assert.Equal(new[] { 258, 259, 260, 261 }, Ids(rows[2]));
            Assert.All(rows.SelectMany(r => new ControlBase[] { r.Enable, r.DoutOnDuration, r.DoutOffDuration, r.ActiveTime }),
                       c => Assert.Equal(0, c.Property.GetValue()));
            Assert.Equal(new[] { "Output 1", "Output 2", "Output 3" }, rows.Select(r => r.Enable.Label));
            // Create leaves the last row's label on the shared configuration's Enable entry.
            Assert.Equal("Output 3", configuration.Enable.Label);
            // Zone 0, row 0 adds nothing, so the raw start ids come back.
            Assert.Equal(new[] { 50, 51, 52, 53 }, Ids(DoutListControl.Create(0, configuration).Items[0]));
            // Zero items yield an empty list rather than a failure.
            Assert.Empty(DoutListControl.Create(2, Configuration(0)).Items);
        }
    }
}
