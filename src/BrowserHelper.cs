/*
 * Reads and writes attributes of elements in a WinForms HtmlDocument given at construction. The
 * public methods find elements by id only, while a private search falls back from id to name to
 * tag name over every element.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace MiriTix
{
    class BrowserHelper
    {
        private HtmlDocument m_hDocument;
        public BrowserHelper(HtmlDocument hDocument)
        {
            m_hDocument = hDocument;

        }
        /// <summary>
        /// Does nothing when no element has that id.
        /// </summary>
        public void SetFieldValue(string sFieldName, string sAttribute, string sFieldValue)
        {
            HtmlElement hControl;
            hControl = m_hDocument.GetElementById(sFieldName);
            if (hControl != null)
            {
                hControl.SetAttribute(sAttribute, sFieldValue);
            }
        }

        /// <summary>
        /// Returns an empty string for a missing id as well as for an empty attribute, so callers
        /// cannot tell the two apart.
        /// </summary>
        public string GetFieldValue(string sFieldName, string sAttribute)
        {
            HtmlElement hControl;
            hControl = m_hDocument.GetElementById(sFieldName);
            if (hControl != null)
            {
                return hControl.GetAttribute(sAttribute);
            }
            return "";
        }


        /// <summary>
        /// The first match in document order wins. For "q" it tries id, then name, then tag name,
        /// and returns null if all three fail or the collection is null.
        /// </summary>
        private HtmlElement GetElement(string sFieldName)
        {
            HtmlElementCollection controls;
            HtmlElement control = null;

            controls = m_hDocument.All;
            if (controls != null)
            {
                control = FindControlByID(sFieldName, controls);
                if (control == null)
                {
                    control = FindControlByName(sFieldName, controls);
                    if (control == null)
                    {
                        control = FindControlByTag(sFieldName, controls);
                    }
                }
            }

            return control;
        }

        private HtmlElement FindControlByName(string name, HtmlElementCollection listOfHtmlControls)
        {
            foreach (HtmlElement control in listOfHtmlControls)
            {
                if (string.IsNullOrEmpty(control.OuterHtml))
                    continue;
                // Only the search string is trimmed, so " q " matches name "q"; the search string
                // must not be null.
                if (control.Name == name.Trim())
                    return control;
            }
            return null;
        }

        private HtmlElement FindControlByID(string id, HtmlElementCollection listOfHtmlControls)
        {

            foreach (HtmlElement control in listOfHtmlControls)
            {

                // Skips elements with no outer HTML.
                if (string.IsNullOrEmpty(control.OuterHtml))
                    continue;
                if (control.Id == id.Trim())
                    return control;

            }
            return null;
        }

        private HtmlElement FindControlByTag(string tag, HtmlElementCollection listOfHtmlControls)
        {
            foreach (HtmlElement control in listOfHtmlControls)
            {
                if (string.IsNullOrEmpty(control.OuterHtml))
                    continue;
                // The tag comparison is exact and case-sensitive.
                if (control.TagName == tag.Trim())
                    return control;
            }
            return null;
        }

    }
}
