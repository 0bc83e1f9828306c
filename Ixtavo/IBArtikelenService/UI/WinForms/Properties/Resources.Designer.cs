namespace Ixtavo.IBArtikelenService.UI.WinForms.Properties;

using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

/// <summary>
///   A strongly-typed resource class, for looking up localized strings, etc.
/// </summary>
/// <summary>
///  Een sterk getypte resourceclass voor het opzoeken van gelokaliseerde tekenreeksen enz.
/// </summary>
/// <seealso cref="System.CodeDom.Compiler.GeneratedCodeAttribute"/>
/// <seealso cref="System.Diagnostics.DebuggerNonUserCodeAttribute"/>
[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
[DebuggerNonUserCode()]
internal class Resources
{
    private static ResourceManager resourceMan;

    private static CultureInfo resourceCulture;

    internal Resources()
    {
    }

    /// <remarks>
    ///  Toegang tot in de cache opgeslagen ResourceManager retourneren, die door deze klasse wordt gebruikt
    /// </remarks>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static ResourceManager ResourceManager
    {
        get
        {
            if (object.ReferenceEquals(resourceMan, null))
            {
                ResourceManager resources = new ResourceManager("Ixtavo.IBArtikelenService.UI.WinForms.Properties.Resources", typeof(Resources).Assembly);
                resourceMan = resources;
            }

            return resourceMan;
        }
    }

    /// <remarks>
    ///  Overschrijft de CurrentUICulture-eigendom van de huidige thread voor alle opzoekingen van resources 
    ///  met behulp van deze sterk getypte resourceklasse.
    /// </remarks>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static CultureInfo Culture
    {
        get
        {
            return resourceCulture;
        }

        set
        {
            resourceCulture = value;
        }
    }

    internal static string Article
    {
        get
        {
            return ResourceManager.GetString("Article", resourceCulture);
        }
    }

    internal static string ArtikelNietToegevoegd 
    {
        get
        {
            return ResourceManager.GetString("ArtikelNietToegevoegd", resourceCulture);
        }
    }

    internal static string Domain
    {
        get
        {
            return ResourceManager.GetString("Domain", resourceCulture);
        }
    }

    internal static string EindeActualiseren
    {
        get
        {
            return ResourceManager.GetString("EindeActualiseren", resourceCulture);
        }
    }

    internal static string ErrorHttpStatuscode
    {
        get
        {
            return ResourceManager.GetString("ErrorHttpStatuscode", resourceCulture);
        }
    }

    internal static string Forbidden
    {
        get
        {
            return ResourceManager.GetString("Forbidden", resourceCulture);
        }
    }

    internal static string FoutOpgetredenBijActualiseren 
    {
        get
        {
            return ResourceManager.GetString("FoutOpgetredenBijActualiseren", resourceCulture);
        }
    }

    internal static string GoBack 
    {
        get
        {
            return ResourceManager.GetString("GoBack", resourceCulture);
        }
    }

    internal static string GoBackToDefault 
    {
        get
        {
            return ResourceManager.GetString("GoBackToDefault", resourceCulture);
        }
    }

    internal static string HoeveelheidNul 
    {
        get
        {
            return ResourceManager.GetString("HoeveelheidNul", resourceCulture);
        }
    }

    internal static string IBArtikelenCaption 
    {
        get
        {
            return ResourceManager.GetString("IBArtikelenCaption", resourceCulture);
        }
    }

    internal static string IBCodeNietAanwezig
    {
        get
        {
            return ResourceManager.GetString("IBCodeNietAanwezig", resourceCulture);
        }
    }

    internal static string LeverancierGLNCodeNietAanwezig 
    {
        get
        {
            return ResourceManager.GetString("LeverancierGLNCodeNietAanwezig", resourceCulture);
        }
    }

    internal static string Message 
    {
        get
        {
            return ResourceManager.GetString("Message", resourceCulture);
        }
    }

    internal static string NotFound 
    {
        get
        {
            return ResourceManager.GetString("NotFound", resourceCulture);
        }
    }

    internal static string StartActualiseren 
    {
        get
        {
            return ResourceManager.GetString("StartActualiseren", resourceCulture);
        }
    }

    internal static string ToevoegenArtikel 
    {
        get
        {
            return ResourceManager.GetString("ToevoegenArtikel", resourceCulture);
        }
    }

    internal static string UnableToImportArtikel 
    {
        get
        {
            return ResourceManager.GetString("UnableToImportArtikel", resourceCulture);
        }
    }

    internal static string Unauthorized 
    {
        get
        {
            return ResourceManager.GetString("Unauthorized", resourceCulture);
        }
    }

    internal static string VervallenIBCodes 
    {
        get
        {
            return ResourceManager.GetString("VervallenIBCodes", resourceCulture);
        }
    }

    internal static string Webviewer2NotInstalled 
    {
        get
        {
            return ResourceManager.GetString("Webviewer2NotInstalled", resourceCulture);
        }
    }
}
