using Configuration.Generator.Conventions;
using Configuration.Generator.Shared.XmlModels;
using Xunit;

// The controls report to one visibility dependence that the whole program shares.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UI.Core.Factory.Controls.Tests
{
    internal static class Entries
    {
        public static UiControl Entry(int id, ControlType type = ControlType.Integer, string defaultValue = "0")
        {
            return new UiControl { ControlType = type, ParameterId = id, ParameterType = "int32", DefaultValue = defaultValue };
        }
    }
}
