/*
 * Hands out the information, error and warning bitmaps embedded in the assembly, each looked up by
 * resource name through one shared ResourceManager. The manager is built on first use and reused
 * afterwards, and the culture set through SetCulture is passed to every lookup.
 */
using System.Drawing.Imaging;
using System.Reflection;

[global::System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCode]
internal sealed class ImageResources
{
    private static global::System.Resources.ResourceManager resourceMan;

    /// <summary>
    /// Stays null until SetCulture is called, and a null culture makes GetObject resolve against
    /// the thread's current UI culture.
    /// </summary>
    private static global::System.Globalization.CultureInfo resourceCulture;

    internal static global::System.Resources.ResourceManager ResourceManager()
    {
        if (object.ReferenceEquals(ImageResources.resourceMan, null))
        {
            // The base name and the assembly must match the embedded resource file, or every icon
            // lookup below fails.
            global::System.Resources.ResourceManager resourceManager = new global::System.Resources.ResourceManager(StringResources.Get(722666825), typeof(global::ImageResources).Assembly);
            ImageResources.resourceMan = resourceManager;
        }
        return ImageResources.resourceMan;
    }

    internal static global::System.Globalization.CultureInfo GetCulture()
    {
        return ImageResources.resourceCulture;
    }

    internal static void SetCulture(global::System.Globalization.CultureInfo culture)
    {
        ImageResources.resourceCulture = culture;
    }

    internal static global::System.Drawing.Bitmap WarningIcon()
    {
        // The cast assumes the stored object is a Bitmap; a name absent from the resources makes
        // GetObject return null, which the cast passes through.
        return (global::System.Drawing.Bitmap)ImageResources.ResourceManager().GetObject(StringResources.Get(722666654), ImageResources.resourceCulture);
    }

    internal static global::System.Drawing.Bitmap InformationIcon()
    {
        return (global::System.Drawing.Bitmap)ImageResources.ResourceManager().GetObject(StringResources.Get(722666642), ImageResources.resourceCulture);
    }

    internal static global::System.Drawing.Bitmap ErrorIcon()
    {
        return (global::System.Drawing.Bitmap)ImageResources.ResourceManager().GetObject(StringResources.Get(722666633), ImageResources.resourceCulture);
    }
}
