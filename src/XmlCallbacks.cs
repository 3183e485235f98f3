/*
 * Declares a delegate type for callbacks that receive an XML root element.
 */
using System.Xml;

public class XmlCallbacks
{
    public delegate void ElementCallback(XmlElement root);
}
