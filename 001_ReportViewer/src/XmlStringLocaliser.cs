using System;
using System.Reflection;
using System.Xml;

namespace ReportViewer
{
    /// <summary>
    /// Replaces the key inside each LocalisableString element with the string of that name from a
    /// generated strings class. A key the class does not hold is left as it is.
    /// </summary>
    public class XmlStringLocaliser : XmlFilter
    {
        private readonly Type _stringsClass;

        public XmlStringLocaliser(Type stringsClass)
        {
            _stringsClass = stringsClass;
        }

        protected override bool ProcessNode(XmlReader reader, XmlWriter writer)
        {
            if (reader.IsStartElement("LocalisableString"))
            {
                string key = reader.ReadString();
                writer.WriteElementString("LocalisableString", Localise(key));
                return true;
            }
            return false;
        }

        private string Localise(string key)
        {
            PropertyInfo property = _stringsClass.GetProperty(key, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            string value = (property != null) ? property.GetValue(null, null) as string : null;
            return value ?? key;
        }
    }
}
