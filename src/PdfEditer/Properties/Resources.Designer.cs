namespace PdfEditer.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// Typed access to Properties/Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("PdfEditer.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// The editor's picture while no page is open.
        /// </summary>
        internal static Bitmap Welcome
        {
            get { return (Bitmap)ResourceManager.GetObject("Welcome"); }
        }

        /// <summary>
        /// The page list's placeholder until a page's thumbnail is drawn.
        /// </summary>
        internal static Bitmap Page
        {
            get { return (Bitmap)ResourceManager.GetObject("Page"); }
        }
    }
}
