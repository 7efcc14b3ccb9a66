// Stand-in for the Realm package (not served here): the attributes that mark a Realm schema.
using System;

namespace Realms
{
    [AttributeUsage(AttributeTargets.Property)]
    public class PrimaryKeyAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class IndexedAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a query of the objects whose list property (named here) holds this object.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class BacklinkAttribute : Attribute
    {
        public BacklinkAttribute(string property)
        {
            Property = property;
        }

        public string Property { get; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class PreserveAttribute : Attribute
    {
        public bool AllMembers;
    }
}
