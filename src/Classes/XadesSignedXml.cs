/*
 * Extends SignedXml so that signature references by Id also resolve inside DataObject content
 * added through AddObject, searched before the base lookup.
 */
using System.Collections.Generic;
using System.Security.Cryptography.Xml;
using System.Xml;

namespace istat
{
    public class XadesSignedXml : SignedXml
    {
        private readonly List<DataObject> obiekty = new List<DataObject>();

        public XadesSignedXml(XmlDocument document) : base(document)
        {
        }

        /// <summary>
        /// Hides rather than overrides the base method, so objects added through a plain SignedXml
        /// reference are not tracked.
        /// </summary>
        public new void AddObject(DataObject dataObject)
        {
            base.AddObject(dataObject);
            obiekty.Add(dataObject);
        }

        /// <summary>
        /// Tries the document's child nodes first, then each tracked object's Data in insertion
        /// order; the first non-null match wins.
        /// </summary>
        public override XmlElement GetIdElement(XmlDocument document, string idValue)
        {
            XmlElement element = DeklF.FindNodeWithAttributeValueIn(document.ChildNodes, "Id", idValue);
            if (element != null)
                return element;
            foreach (DataObject obiekt in obiekty)
            {
                element = DeklF.FindNodeWithAttributeValueIn(obiekt.Data, "Id", idValue);
                if (element != null)
                    return element;
            }
            return base.GetIdElement(document, idValue);
        }
    }
}
