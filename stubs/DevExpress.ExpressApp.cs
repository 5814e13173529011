// Stand-in for the DevExpress XAF attributes and namespaces that src/ uses, which no registry here
// serves. The attributes carry no behaviour but XafDisplayName's caption; the other namespaces are
// imported by src/ and hold nothing it uses.
using System;

namespace DevExpress.Persistent.Base
{
    [AttributeUsage(AttributeTargets.Class)]
    public class DefaultClassOptionsAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public class NavigationItemAttribute : Attribute
    {
        public NavigationItemAttribute(string group) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class DefaultPropertyAttribute : Attribute
    {
        public DefaultPropertyAttribute(string name) { }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class DetailViewLayoutAttribute : Attribute
    {
        public DetailViewLayoutAttribute(string groupId, int index) { }
    }
}

namespace DevExpress.ExpressApp.DC
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
    public class XafDisplayNameAttribute : Attribute
    {
        public XafDisplayNameAttribute(string displayName)
        {
            DisplayName = displayName;
        }

        public string DisplayName { get; }
    }
}

namespace DevExpress.Persistent.Validation { }
namespace DevExpress.ExpressApp { }
namespace DevExpress.Data.Filtering { }
namespace DevExpress.ExpressApp.Model { }
namespace DevExpress.ExpressApp.Actions { }
