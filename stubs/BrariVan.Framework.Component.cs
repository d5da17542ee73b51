using System;
using System.Collections.Generic;

namespace BrariVan.Framework.Component
{
    public enum ComponentInstanceType { Default, Online }
    public class InstanceInformation { }
}
