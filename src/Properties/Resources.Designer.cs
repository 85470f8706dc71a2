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

        internal static global::System.Drawing.Bitmap p
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("p"))); }
        }

        internal static global::System.Drawing.Bitmap m
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("m"))); }
        }

        internal static global::System.Drawing.Bitmap r
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("r"))); }
        }

        internal static global::System.Drawing.Bitmap f
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("f"))); }
        }
    }
}
