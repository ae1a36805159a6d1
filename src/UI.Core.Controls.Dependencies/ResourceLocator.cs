/*
 * Maps service interfaces to single instances created once; GetInstance throws
 * KeyNotFoundException for a type not in the map, and IVisibilityDependence is the only one
 * registered.
 */
using System;
using System.Collections.Generic;

namespace UI.Core.Controls.Dependencies
{
    /// <summary>
    /// Hands out the project's own services.
    /// </summary>
    public static class ResourceLocator
    {
        private static readonly Dictionary<Type, object> Instances = new Dictionary<Type, object>
        {
            { typeof(IVisibilityDependence), new VisibilityDependence() }
        };

        public static T GetInstance<T>() => (T)Instances[typeof(T)];
    }
}
