/*
 * Creates the dynamic property named by an entry's ParameterType, sets its id and default value,
 * and returns it. The short overload takes both from the entry, while the long one lets a caller
 * give a different id and default.
 */
using System;
using Configuration.Generator.Shared.XmlModels;

namespace UI.Core.Factory.DynamicProperties
{
    /// <summary>
    /// Makes the dynamic property that an entry's ParameterType names ("int32" or "double").
    /// </summary>
    public class PropertyVault
    {
        public static PropertyVault Default { get; } = new PropertyVault();

        public DynamicPropertyBase GenerateProperty(UiControl uiControl, string groupName) =>
            GenerateProperty(uiControl.ParameterId, uiControl, uiControl.DefaultValue, groupName);

        public DynamicPropertyBase GenerateProperty(int parameterId, UiControl uiControl, object defaultValue, string groupName)
        {
            var property = uiControl.ParameterType == "int32" ? new Int32DynamicProperty()
                : uiControl.ParameterType == "double" ? (DynamicPropertyBase)new DoubleDynamicProperty()
                : throw new NotSupportedException($"Parameter type '{uiControl.ParameterType}' is not supported.");
            property.Id = parameterId;
            // Uses the type's own conversion, so the default "1.5" with "double" gives 1.5, and a
            // null default gives 0.
            property.UpdateValue(defaultValue);
            return property;
        }
    }
}
