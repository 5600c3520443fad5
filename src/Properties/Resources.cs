/*
 * Serves each named image as a new, empty 16 by 16 bitmap. Every static property forwards to the
 * one private factory, so no state is shared between reads and no resource stream is opened.
 * Reading a property twice gives two separate objects, and each caller owns the one it received.
 */
namespace MivaTo.Properties
{
    /// <summary>
    /// Strongly typed access to the program's images, in the form the resource designer writes.
    /// The artwork is missing, so every image is a blank 16x16 transparent placeholder.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        /// <summary>
        /// The constructor is empty and no member needs an instance, because every image is read
        /// through a static property.
        /// </summary>
        internal Resources()
        {
        }

        // A new bitmap on every call, as a resource lookup would return, so a control that
        // disposes its image never breaks another one.
        private static global::System.Drawing.Bitmap Blank()
        {
            // Format32bppArgb gives every pixel its own alpha byte. Each call allocates a new GDI+
            // bitmap, so code that reads images repeatedly pays that cost each time and should
            // dispose the bitmaps it no longer uses.
            return new global::System.Drawing.Bitmap(16, 16, global::System.Drawing.Imaging.PixelFormat.Format32bppArgb);
        }

        /// <summary>
        /// Like every property below, this is a getter with no backing field. Two reads compared by
        /// reference are never equal, because each read is a separate new object.
        /// </summary>
        internal static global::System.Drawing.Bitmap AdobePDF
        {
            get { return Blank(); }
        }

        internal static global::System.Drawing.Bitmap application_go
        {
            get { return Blank(); }
        }

        internal static global::System.Drawing.Bitmap arrow_refresh
        {
            get { return Blank(); }
        }

        internal static global::System.Drawing.Bitmap cluster
        {
            get { return Blank(); }
        }

        internal static global::System.Drawing.Bitmap console
        {
            get { return Blank(); }
        }

        internal static global::System.Drawing.Bitmap csv
        {
            get { return Blank(); }
        }

        internal static global::System.Drawing.Bitmap drive
        {
            get { return Blank(); }
        }

        internal static global::System.Drawing.Bitmap excel
        {
            get { return Blank(); }
        }

        internal static global::System.Drawing.Bitmap export
        {
            get { return Blank(); }
        }

        internal static global::System.Drawing.Bitmap filter
        {
            get { return Blank(); }
        }

        /// <summary>
        /// C# identifiers are case-sensitive, so callers must spell these names exactly as
        /// declared, with underscores and mixed case such as Health_Check, vCPU or partition1.
        /// </summary>
        internal static global::System.Drawing.Bitmap Health_Check
        {
            get { return Blank(); }
        }

        internal static global::System.Drawing.Bitmap Health_Properties
        {
            get { return Blank(); }
        }

        internal static global::System.Drawing.Bitmap license
        {
            get { return Blank(); }
        }

        internal static global::System.Drawing.Bitmap partition1
        {
            get { return Blank(); }
        }

        internal static global::System.Drawing.Bitmap Portgroup
        {
            get { return Blank(); }
        }

        internal static global::System.Drawing.Bitmap Preferences
        {
            get { return Blank(); }
        }

        internal static global::System.Drawing.Bitmap resourcePool
        {
            get { return Blank(); }
        }

        internal static global::System.Drawing.Bitmap snapshot
        {
            get { return Blank(); }
        }

        internal static global::System.Drawing.Bitmap twitter
        {
            get { return Blank(); }
        }

        internal static global::System.Drawing.Bitmap vCD
        {
            get { return Blank(); }
        }

        internal static global::System.Drawing.Bitmap vCPU
        {
            get { return Blank(); }
        }

        internal static global::System.Drawing.Bitmap vDatastore
        {
            get { return Blank(); }
        }

        internal static global::System.Drawing.Bitmap vHost
        {
            get { return Blank(); }
        }

        internal static global::System.Drawing.Bitmap vInfo
        {
            get { return Blank(); }
        }

        internal static global::System.Drawing.Bitmap vMemory
        {
            get { return Blank(); }
        }

        internal static global::System.Drawing.Bitmap vNic
        {
            get { return Blank(); }
        }

        internal static global::System.Drawing.Bitmap vSwitch
        {
            get { return Blank(); }
        }

        internal static global::System.Drawing.Bitmap vTools
        {
            get { return Blank(); }
        }

        internal static global::System.Drawing.Bitmap vUSB1
        {
            get { return Blank(); }
        }

        /// <summary>
        /// The last image. Another image would be one more property of this same shape, returning
        /// Blank().
        /// </summary>
        internal static global::System.Drawing.Bitmap world_go
        {
            get { return Blank(); }
        }
    }
}
