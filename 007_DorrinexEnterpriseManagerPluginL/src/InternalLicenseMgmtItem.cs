/*
 * Holds one license row as shown and edited in the license grid: name, product, ID, allowed value
 * range, status and active plan. Both constructors start Status at 0, and the loader sets it
 * afterwards from the database row.
 */
namespace Dorrinex.EnterpriseManager.Plugin.LicenseMgmt
{
    public class InternalLicenseMgmtItem
    {
        public InternalLicenseMgmtItem()
        {
            this.LicenseName = string.Empty;
            this.ProductName = string.Empty;
            this.LicenseId = 0;
            this.ValidArea = string.Empty;
            this.Status = 0;
            this.ActivePlanName = string.Empty;
        }

        public InternalLicenseMgmtItem(string licenseName, string productName, int licenseId, string validArea, string activePlanName)
        {
            this.LicenseName = licenseName;
            this.ProductName = productName;
            this.LicenseId = licenseId;
            this.ValidArea = validArea;
            this.Status = 0;
            this.ActivePlanName = activePlanName;
        }

        public string LicenseName { get; set; }

        public string ProductName { get; set; }

        public int LicenseId { get; set; }

        public string ValidArea { get; set; }

        /// <summary>
        /// Only column the grid lets the user edit; a new value is checked against ValidArea before
        /// the row is recorded as changed.
        /// </summary>
        public int Status { get; set; }

        public string ActivePlanName { get; set; }
    }
}
