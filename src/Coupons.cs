using System;
using System.Collections;
using System.Windows.Forms;

namespace MiriTix
{
    /// <summary>
    /// Lists the coupons, the sponsor records with IsCoupon set, and returns the chosen one in
    /// dSponsor. When dSponsor is set before the dialog opens, only that store's coupons are shown.
    /// </summary>
    public partial class Coupons : Form
    {
        public ArrayList dCategories = new ArrayList();
        public ArrayList dSponsors = new ArrayList();
        public DataLoader.Sponsor dSponsor;

        public Coupons()
        {
            InitializeComponent();
        }

        private void Coupons_Load(object sender, EventArgs e)
        {
            lstCoupons.Items.Clear();

            foreach (DataLoader.Sponsor _spon in dSponsors)
            {
                if (_spon.IsCoupon && ((dSponsor == null) || (_spon.ID == dSponsor.ID)))
                {
                    ListViewItem objItem = new ListViewItem(_spon.Title);
                    objItem.SubItems.Add(_spon.Description);
                    objItem.SubItems.Add(GetCategoryTitle(_spon.SubCategoryID));
                    objItem.Tag = _spon;
                    lstCoupons.Items.Add(objItem);
                }
            }
        }

        private string GetCategoryTitle(long nCategoryID)
        {
            foreach (DataLoader.Category _cat in dCategories)
            {
                if (_cat.ID == nCategoryID)
                {
                    return _cat.Title;
                }
            }

            return "";
        }

        /// <summary>
        /// Without a chosen coupon the dialog stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (lstCoupons.SelectedItems.Count > 0)
            {
                dSponsor = (DataLoader.Sponsor)lstCoupons.SelectedItems[0].Tag;
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
