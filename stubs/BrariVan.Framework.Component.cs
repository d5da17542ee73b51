// Stand-in for the product's component framework (BrariVan.Framework.Component): how a
// component instance is hosted and the name and version it reports.
using System;

namespace BrariVan.Framework.Component
{
    /// <summary>
    /// How a component instance is hosted; the factory loads the class named after the value.
    /// </summary>
    public enum ComponentInstanceType
    {
        Default,
        Online
    }

    /// <summary>
    /// The name and version of a component.
    /// </summary>
    [Serializable]
    public class InstanceInformation
    {
        public InstanceInformation(string name, string version)
        {
            this.Name = name;
            this.Version = version;
        }

        public string Name { get; private set; }

        public string Version { get; private set; }
    }
}
