// Stand-in for Office's shared type library (Microsoft.Office.Core), part of the host: the custom XML
// parts that a document keeps, and the enums that the add-in uses.
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Core
{
    public enum MsoCTPDockPosition { msoCTPDockPositionLeft, msoCTPDockPositionTop, msoCTPDockPositionRight, msoCTPDockPositionBottom, msoCTPDockPositionFloating }
    public enum RibbonControlSize { RibbonControlSizeRegular, RibbonControlSizeLarge }

    public class CustomXMLParts : IEnumerable
    {
        readonly List<CustomXMLPart> parts = new List<CustomXMLPart>();

        public CustomXMLPart Add(string XML, object SchemaCollection)
        {
            CustomXMLPart part = new CustomXMLPart(parts, XML);
            parts.Add(part);
            return part;
        }

        public IEnumerator GetEnumerator()
        {
            return parts.GetEnumerator();
        }
    }

    public class CustomXMLPart
    {
        readonly List<CustomXMLPart> owner;

        internal CustomXMLPart(List<CustomXMLPart> owner, string xml)
        {
            this.owner = owner;
            XML = xml;
        }

        public string XML { get; }
        /// <summary>True for the parts that Word itself keeps in every document.</summary>
        public bool BuiltIn { get; internal set; }

        public void Delete()
        {
            owner.Remove(this);
        }
    }
}
