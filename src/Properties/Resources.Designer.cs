namespace BelnoTor.Properties
{
    /// <summary>
    /// Strongly typed access to Properties/Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("BelnoTor.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// The tools' dialog icon.
        /// </summary>
        internal static global::System.Drawing.Icon vd
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("vd"); }
        }
    }
}
