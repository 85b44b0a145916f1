/*
 * Exposes images embedded under the base name garvedex.Resources, making the ResourceManager once
 * and looking each image up by name on every property read.
 */
using System.Drawing;
using System.Resources;

namespace garvedex.My.Resources
{
    internal static class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    // If no resource set with this base name is embedded in the assembly, the
                    // first GetObject call throws MissingManifestResourceException.
                    resourceMan = new ResourceManager("garvedex.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Bitmap bg { get { return (Bitmap)ResourceManager.GetObject("bg"); } }
        internal static Bitmap gb { get { return (Bitmap)ResourceManager.GetObject("gb"); } }
        internal static Bitmap gb_1 { get { return (Bitmap)ResourceManager.GetObject("gb_1"); } }
        /// <summary>
        /// The tests expect zx to be the minimise button's normal image and zx_1 its hover image.
        /// </summary>
        internal static Bitmap zx { get { return (Bitmap)ResourceManager.GetObject("zx"); } }
        internal static Bitmap zx_1 { get { return (Bitmap)ResourceManager.GetObject("zx_1"); } }
        internal static Bitmap login { get { return (Bitmap)ResourceManager.GetObject("login"); } }
        internal static Bitmap reg { get { return (Bitmap)ResourceManager.GetObject("reg"); } }
        internal static Bitmap reg2 { get { return (Bitmap)ResourceManager.GetObject("reg2"); } }
    }
}
