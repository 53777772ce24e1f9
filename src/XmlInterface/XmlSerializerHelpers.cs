/*
 * Serializes an object into a new XmlDocument through a writer on the document's navigator and
 * returns the root element, which stays owned by that document.
 */
namespace Lantedor.DeviceIntegration.UnitDrivers.Interfaces.XmlInterface 
{
    using System.Xml;
    using System.Xml.Serialization;

    public class XmlSerializerHelpers 
    {
        public static XmlElement SerializeToXmlElement(object objectToSerialize)
        {
            var doc = new XmlDocument();
            // Nodes written through AppendChild's writer are inserted when it closes, so
            // DocumentElement is read only after the using block disposes it.
            using (var writer = doc.CreateNavigator().AppendChild())                
            {
                new XmlSerializer(objectToSerialize.GetType()).Serialize(writer, objectToSerialize);                
            }

            return doc.DocumentElement;
        }
    }
}
