using System;

namespace PublicClassLibrary.colibriMessages
{
    /// <summary>
    /// Text that GeneralClasses.GetEnumDescription returns for an enum member.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class colibriXmlValue : Attribute
    {
        public string Description { get; }

        public colibriXmlValue(string description)
        {
            Description = description;
        }
    }
}
