namespace WrenchUtility
{
    /// <summary>
    /// Enumerators Class.
    /// Contains all enumerations used in the application.
    /// </summary>
    public class Enumerators
    {
        /// <summary>
        /// A plain value holder. ExpireOn is kept as a string, while CreatedOn is a DateTime.
        /// </summary>
        public struct LicenseData
        {
            public int NumberOfLicenses;
            public int MaxNumberOfSatelliteServers;
            public int MaxNumberOfReplicationAllowed;
            public string MACID;
            public Enumerators.LicenseMode eLicenseMode;
            public string SatelliteMACID;
            public Enumerators.ServerType eServerType;
            public System.DateTime CreatedOn;
            public string ExpireOn;
            public int VersionNo;

            /// <summary>
            /// Initializes a new instance of the LicenseData structure.
            /// </summary>
            /// <param name="iNumberOfLicenses"></param>
            /// <param name="iMaxNumberOfSatelliteServers"></param>
            /// <param name="iMaxNumberOfReplicationAllowed"></param>
            /// <param name="sMACID"></param>
            /// <param name="enumLicenseMode"></param>
            /// <param name="sSatelliteMACID"></param>
            /// <param name="enumServerType"></param>
            /// <param name="dtCreatedOn"></param>
            /// <param name="sExpireOn"></param>
            /// <param name="iVersionNo"></param>
            public LicenseData(int iNumberOfLicenses, int iMaxNumberOfSatelliteServers, int iMaxNumberOfReplicationAllowed,
                string sMACID, Enumerators.LicenseMode enumLicenseMode, string sSatelliteMACID, Enumerators.ServerType enumServerType,
                System.DateTime dtCreatedOn, string sExpireOn, int iVersionNo)
            {

                NumberOfLicenses = iNumberOfLicenses;
                MaxNumberOfSatelliteServers = iMaxNumberOfSatelliteServers;
                MaxNumberOfReplicationAllowed = iMaxNumberOfReplicationAllowed;
                MACID = sMACID;
                eLicenseMode = enumLicenseMode;
                SatelliteMACID = sSatelliteMACID;
                eServerType = enumServerType;
                CreatedOn = dtCreatedOn;
                ExpireOn = sExpireOn;
                VersionNo = iVersionNo;
            }
        }

        /// <summary>
        /// Member order fixes the underlying values 0 to 9. Reordering changes any value stored as
        /// a number. This order differs from the field order of LicenseData.
        /// </summary>
        public enum LicenseDataKeys
        {
            NumberOfLicenses,
            MaxNumberOfSatelliteServers,
            MACID,
            LicenseMode,
            SatelliteMACID,
            ServerType,
            CreatedOn,
            MaxNumberOfRepliationAllowed,
            LicenseExpiredOn,
            VersionNo
        }

        /// <summary>
        /// Column names for key/value license rows.
        /// </summary>
        public static class LicenseDataFields
        {
            public const string Key_Field = "Key_Field";
            public const string Value_Field = "Value_Field";
        }

        /// <summary>
        /// License can be either Licensed Or Trial version.
        /// </summary>
        public enum LicenseMode
        {
            /// <summary>
            /// Licensed is 0, so default(LicenseData) has eLicenseMode Licensed. Likewise
            /// eServerType defaults to MainServer.
            /// </summary>
            Licensed,
            Trial
        }

        /// <summary>
        /// System can beinstall as either of the 3 type.
        /// MainServer.
        /// SatelliteServer.
        /// BothMainAndSatellite.
        /// </summary>
        public enum ServerType
        {
            MainServer,
            SatelliteServer,
            Both
        }
        /// <summary>
        /// The file name only; the folder is chosen by the caller.
        /// </summary>
        public const string LicenseFile = "WrenchLicense.LIC";
    }

}
