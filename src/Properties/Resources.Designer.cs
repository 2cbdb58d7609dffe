namespace MiviVio.Properties
{
    using System;

    /// <summary>
    /// A strongly-typed resource class for looking up the images in Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("MiviVio.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        private static System.Drawing.Bitmap GetBitmap(string name)
        {
            return ((System.Drawing.Bitmap)(ResourceManager.GetObject(name)));
        }

        internal static System.Drawing.Bitmap app_set31 { get { return GetBitmap("app_set31"); } }
        internal static System.Drawing.Bitmap delete { get { return GetBitmap("delete"); } }
        internal static System.Drawing.Bitmap Devicadd1 { get { return GetBitmap("Devicadd1"); } }
        internal static System.Drawing.Bitmap dg2 { get { return GetBitmap("dg2"); } }
        internal static System.Drawing.Bitmap floppy_save { get { return GetBitmap("floppy_save"); } }
        internal static System.Drawing.Bitmap htm11 { get { return GetBitmap("htm11"); } }
        internal static System.Drawing.Bitmap overwrite_velvivia { get { return GetBitmap("overwrite_velvivia"); } }
        internal static System.Drawing.Bitmap savedata1 { get { return GetBitmap("savedata1"); } }
        internal static System.Drawing.Bitmap small_refresh2 { get { return GetBitmap("small_refresh2"); } }
    }
}
