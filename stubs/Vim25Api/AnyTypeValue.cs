// Stand-in for the vSphere Web Services SDK client (namespace Vim25Api): reads and writes an
// xsd:anyType value (DynamicProperty.val, PropertyChange.val) as <val xsi:type="...">. Every data
// type of this namespace and its array (ArrayOfXxx in urn:vim25) is known, so values such as
// ManagedObjectReference[], GuestDiskInfo[], VirtualDevice[] or TaskInfoState come back typed.
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Xml;
using System.Xml.Serialization;

namespace Vim25Api
{
    internal static class AnyTypeValue
    {
        internal const string Ns = "urn:vim25";

        private static readonly Lazy<XmlSerializer> Serializer = new Lazy<XmlSerializer>(Create);

        private static XmlSerializer Create()
        {
            var known = new List<Type> { typeof(string[]), typeof(int[]), typeof(long[]), typeof(short[]), typeof(bool[]) };
            foreach (var type in typeof(AnyTypeValue).Assembly.GetExportedTypes())
            {
                if (type.Namespace != "Vim25Api" || type.GetCustomAttributes(typeof(XmlTypeAttribute), false).Length == 0
                    || typeof(IXmlSerializable).IsAssignableFrom(type) || type.GetCustomAttributes(typeof(MessageContractAttribute), false).Length > 0)
                {
                    continue;
                }
                known.Add(type);
                known.Add(type.MakeArrayType());
            }
            return new XmlSerializer(typeof(object), null, known.ToArray(), new XmlRootAttribute("val") { Namespace = Ns }, Ns);
        }

        internal static object Read(XmlReader reader)
        {
            return Serializer.Value.Deserialize(reader);
        }

        internal static void Write(XmlWriter writer, object value)
        {
            if (value != null)
            {
                Serializer.Value.Serialize(writer, value);
            }
        }

        // Reads the holder element the reader stands on; readChild consumes a child it knows and
        // returns false for any other, which is skipped.
        internal static void ReadElement(XmlReader reader, Func<string, XmlReader, bool> readChild)
        {
            reader.MoveToContent();
            if (reader.IsEmptyElement)
            {
                reader.Read();
                return;
            }
            reader.ReadStartElement();
            reader.MoveToContent();
            while (reader.NodeType == XmlNodeType.Element)
            {
                if (!readChild(reader.LocalName, reader))
                {
                    reader.Skip();
                }
                reader.MoveToContent();
            }
            reader.ReadEndElement();
        }
    }
}
