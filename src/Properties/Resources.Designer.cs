namespace ecraninternet.Properties
{
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("ecraninternet.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap newTab
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("newTab"))); }
        }

        internal static global::System.Drawing.Bitmap closeTab
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("closeTab"))); }
        }

        internal static global::System.Drawing.Bitmap rotate
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("rotate"))); }
        }

        internal static global::System.Drawing.Bitmap menu
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("menu"))); }
        }
    }
}
