using System;
using System.Xml;

namespace MiriTix
{
    /// <summary>
    /// Reads which member is logged in on a system from the portal.
    /// </summary>
    public class User
    {
        /// <summary>
        /// The member's name, ID and points. An empty name means nobody is logged in.
        /// </summary>
        public class Info
        {
            public string User = "";
            public long ID;
            public long Points;
        }

        /// <summary>
        /// Returns the member logged in on the system, or an empty Info when there is none or the
        /// portal can't be read.
        /// </summary>
        public Info LoadInfo(string sSystemID)
        {
            Info uInfo = new Info();

            try
            {
                XmlNode xNode = DataLoader.LoadXml("user.aspx?id=" + Uri.EscapeDataString(sSystemID)).SelectSingleNode("/Member");
                uInfo.ID = Convert.ToInt64(xNode["ID"].InnerText);
                uInfo.User = xNode["User"].InnerText;
                uInfo.Points = Convert.ToInt64(xNode["Points"].InnerText);
            }
            catch (System.Exception)
            {
                uInfo = new Info();
            }

            return uInfo;
        }
    }
}
