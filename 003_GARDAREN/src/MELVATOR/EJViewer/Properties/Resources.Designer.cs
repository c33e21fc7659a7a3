namespace GARDAREN.MELVATOR.EJViewer.Properties
{
    /// <summary>
    /// Country defaults of the journal format and the images of the source buttons.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("GARDAREN.MELVATOR.EJViewer.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static string Default_Encoding
        {
            get { return ResourceManager.GetString("Default_Encoding", resourceCulture); }
        }

        internal static string Default_ShortDatePattern
        {
            get { return ResourceManager.GetString("Default_ShortDatePattern", resourceCulture); }
        }

        internal static string Default_DatePattern
        {
            get { return ResourceManager.GetString("Default_DatePattern", resourceCulture); }
        }

        internal static string Default_TimePattern
        {
            get { return ResourceManager.GetString("Default_TimePattern", resourceCulture); }
        }

        internal static string Default_ReceiptPattern
        {
            get { return ResourceManager.GetString("Default_ReceiptPattern", resourceCulture); }
        }

        internal static string Default_ReceiptNumberLength
        {
            get { return ResourceManager.GetString("Default_ReceiptNumberLength", resourceCulture); }
        }

        internal static string Default_FiscalLogo
        {
            get { return ResourceManager.GetString("Default_FiscalLogo", resourceCulture); }
        }

        internal static string AU_Encoding
        {
            get { return ResourceManager.GetString("AU_Encoding", resourceCulture); }
        }

        internal static string AU_DatePattern
        {
            get { return ResourceManager.GetString("AU_DatePattern", resourceCulture); }
        }

        internal static string CZ_ReceiptPattern
        {
            get { return ResourceManager.GetString("CZ_ReceiptPattern", resourceCulture); }
        }

        internal static string LV_Encoding
        {
            get { return ResourceManager.GetString("LV_Encoding", resourceCulture); }
        }

        internal static string LV_DatePattern
        {
            get { return ResourceManager.GetString("LV_DatePattern", resourceCulture); }
        }

        internal static string LV_ReceiptPattern
        {
            get { return ResourceManager.GetString("LV_ReceiptPattern", resourceCulture); }
        }

        internal static string MT_Encoding
        {
            get { return ResourceManager.GetString("MT_Encoding", resourceCulture); }
        }

        internal static string MT_DatePattern
        {
            get { return ResourceManager.GetString("MT_DatePattern", resourceCulture); }
        }

        internal static string NL_Encoding
        {
            get { return ResourceManager.GetString("NL_Encoding", resourceCulture); }
        }

        internal static string NL_DatePattern
        {
            get { return ResourceManager.GetString("NL_DatePattern", resourceCulture); }
        }

        internal static string NL_ReceiptPattern
        {
            get { return ResourceManager.GetString("NL_ReceiptPattern", resourceCulture); }
        }

        internal static string PL_Encoding
        {
            get { return ResourceManager.GetString("PL_Encoding", resourceCulture); }
        }

        internal static string PL_DatePattern
        {
            get { return ResourceManager.GetString("PL_DatePattern", resourceCulture); }
        }

        internal static string PL_ReceiptPattern
        {
            get { return ResourceManager.GetString("PL_ReceiptPattern", resourceCulture); }
        }

        internal static string PL_ReceiptNumberLength
        {
            get { return ResourceManager.GetString("PL_ReceiptNumberLength", resourceCulture); }
        }

        internal static string PL_FiscalLogo
        {
            get { return ResourceManager.GetString("PL_FiscalLogo", resourceCulture); }
        }

        internal static string CH_Encoding
        {
            get { return ResourceManager.GetString("CH_Encoding", resourceCulture); }
        }

        internal static string CH_DatePattern
        {
            get { return ResourceManager.GetString("CH_DatePattern", resourceCulture); }
        }

        internal static string CH_ReceiptPattern
        {
            get { return ResourceManager.GetString("CH_ReceiptPattern", resourceCulture); }
        }

        internal static System.Drawing.Bitmap shell32_4_31
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("shell32_4_31", resourceCulture); }
        }

        internal static System.Drawing.Bitmap ecr48x48
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ecr48x48", resourceCulture); }
        }

        internal static System.Drawing.Bitmap gardaren9000
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("gardaren9000", resourceCulture); }
        }
    }
}
