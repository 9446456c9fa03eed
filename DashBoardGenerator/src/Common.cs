using System.Xml;
using System.Xml.Serialization;

namespace Utils
{
    public static class Common
    {
        /// <summary>
        /// Writes an object to a file as XML, in the form XmlSerializer reads back, with its
        /// elements on indented lines or not.
        /// </summary>
        public static void ToXml(object value, string path, bool indent)
        {
            using (XmlWriter writer = XmlWriter.Create(path, new XmlWriterSettings { Indent = indent }))
            {
                new XmlSerializer(value.GetType()).Serialize(writer, value);
            }
        }
    }
}
