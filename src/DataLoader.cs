using System;
using System.Collections;
using System.Net;
using System.Xml;

namespace MiriTix
{
    /// <summary>
    /// Reads the categories and sponsors from the portal's client data service.
    /// </summary>
    public class DataLoader
    {
        /// <summary>
        /// Base address of the portal's client data pages.
        /// </summary>
        public const string PortalURL = "http://www.miritix.example/client/";

        #region Types

        public enum CategoryType
        {
            Shopping = 1,
            Travel = 2,
            Offer = 3
        }

        public enum SponsorType
        {
            Bronze = 1,
            Silver = 2,
            Gold = 3,
            Platinum = 4
        }

        /// <summary>
        /// An entry of a category drop-down, bound by DisplayMember "Text" and ValueMember "Value".
        /// </summary>
        public class ListItem
        {
            private string m_sText;
            private long m_nValue;

            public ListItem(string sText, long nValue)
            {
                m_sText = sText;
                m_nValue = nValue;
            }

            public string Text
            {
                get { return m_sText; }
            }

            public long Value
            {
                get { return m_nValue; }
            }
        }

        public class Category
        {
            public long ID;
            public string Title;
            public CategoryType Type;
        }

        /// <summary>
        /// A store, or a coupon when IsCoupon is set; a coupon carries the ID of its store.
        /// </summary>
        public class Sponsor
        {
            public long ID;
            public long LinkID;
            public string Title;
            public string Description;
            public string PointRate;
            public string Link;
            public SponsorType Type;
            public long CategoryID;
            public long SubCategoryID;
            public bool IsCoupon;
        }

        #endregion

        #region Loader Methods

        /// <summary>
        /// Returns the portal's categories, or an empty list when the portal can't be read.
        /// </summary>
        public ArrayList LoadCategories()
        {
            ArrayList dCategories = new ArrayList();

            try
            {
                foreach (XmlNode xNode in LoadXml("categories.aspx").SelectNodes("/Categories/Category"))
                {
                    Category objCategory = new Category();
                    objCategory.ID = Convert.ToInt64(xNode["ID"].InnerText);
                    objCategory.Title = xNode["Title"].InnerText;
                    objCategory.Type = (CategoryType)Convert.ToInt32(xNode["Type"].InnerText);
                    dCategories.Add(objCategory);
                }
            }
            catch (System.Exception)
            {
                dCategories.Clear();
            }

            return dCategories;
        }

        /// <summary>
        /// Returns the stores and coupons for a member (0 for none), or an empty list when the
        /// portal can't be read.
        /// </summary>
        public ArrayList LoadSponsors(long nUserID)
        {
            ArrayList dSponsors = new ArrayList();

            try
            {
                foreach (XmlNode xNode in LoadXml("sponsors.aspx?user=" + nUserID).SelectNodes("/Sponsors/Sponsor"))
                {
                    Sponsor objSponsor = new Sponsor();
                    objSponsor.ID = Convert.ToInt64(xNode["ID"].InnerText);
                    objSponsor.LinkID = Convert.ToInt64(xNode["LinkID"].InnerText);
                    objSponsor.Title = xNode["Title"].InnerText;
                    objSponsor.Description = xNode["Description"].InnerText;
                    objSponsor.PointRate = xNode["PointRate"].InnerText;
                    objSponsor.Link = xNode["Link"].InnerText;
                    objSponsor.Type = (SponsorType)Convert.ToInt32(xNode["Type"].InnerText);
                    objSponsor.CategoryID = Convert.ToInt64(xNode["CategoryID"].InnerText);
                    objSponsor.SubCategoryID = Convert.ToInt64(xNode["SubCategoryID"].InnerText);
                    objSponsor.IsCoupon = Convert.ToBoolean(xNode["IsCoupon"].InnerText);
                    dSponsors.Add(objSponsor);
                }
            }
            catch (System.Exception)
            {
                dSponsors.Clear();
            }

            return dSponsors;
        }

        /// <summary>
        /// Downloads one page of the client data service as XML. Errors are left to the caller.
        /// </summary>
        internal static XmlDocument LoadXml(string sPage)
        {
            XmlDocument xDocument = new XmlDocument();
            using (WebClient objClient = new WebClient())
            {
                xDocument.LoadXml(objClient.DownloadString(PortalURL + sPage));
            }
            return xDocument;
        }

        #endregion
    }
}
