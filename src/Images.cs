using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0"), DebuggerNonUserCode]
internal sealed class Images
{
	private static ResourceManager resourceManager;
	private static CultureInfo resourceCulture;
	internal Images()
	{
	}

	internal static ResourceManager GetResourceManager()
	{
		if (Images.resourceManager == null)
		{
			Images.resourceManager = new ResourceManager(Strings.Get(293722502), typeof(Images).Assembly);
		}
		return Images.resourceManager;
	}

	internal static CultureInfo GetCulture()
	{
		return Images.resourceCulture;
	}

	internal static void SetCulture(CultureInfo value)
	{
		Images.resourceCulture = value;
	}

	/// <summary>
	/// Blank placeholder: the icon's art is not in the repository.
	/// </summary>
	internal static Bitmap WLAN_transparent
	{
		get { return new Bitmap(24, 24); }
	}

	internal static Bitmap Image01()
	{
		return (Bitmap)Images.GetResourceManager().GetObject(Strings.Get(293722617), Images.resourceCulture);
	}

	internal static Bitmap Image02()
	{
		return (Bitmap)Images.GetResourceManager().GetObject(Strings.Get(293722603), Images.resourceCulture);
	}

	internal static Bitmap Image03()
	{
		return (Bitmap)Images.GetResourceManager().GetObject(Strings.Get(293722586), Images.resourceCulture);
	}

	internal static Bitmap Image04()
	{
		return (Bitmap)Images.GetResourceManager().GetObject(Strings.Get(293722561), Images.resourceCulture);
	}

	internal static Bitmap Image05()
	{
		return (Bitmap)Images.GetResourceManager().GetObject(Strings.Get(293722412), Images.resourceCulture);
	}

	internal static Bitmap Image06()
	{
		return (Bitmap)Images.GetResourceManager().GetObject(Strings.Get(293722398), Images.resourceCulture);
	}

	internal static Bitmap Image07()
	{
		return (Bitmap)Images.GetResourceManager().GetObject(Strings.Get(293722379), Images.resourceCulture);
	}

	internal static Bitmap Image08()
	{
		return (Bitmap)Images.GetResourceManager().GetObject(Strings.Get(293722491), Images.resourceCulture);
	}

	internal static Bitmap Image09()
	{
		return (Bitmap)Images.GetResourceManager().GetObject(Strings.Get(293722464), Images.resourceCulture);
	}

	internal static Bitmap Image10()
	{
		return (Bitmap)Images.GetResourceManager().GetObject(Strings.Get(293722451), Images.resourceCulture);
	}

	internal static Bitmap Image11()
	{
		return (Bitmap)Images.GetResourceManager().GetObject(Strings.Get(293722434), Images.resourceCulture);
	}

	internal static Bitmap Image12()
	{
		return (Bitmap)Images.GetResourceManager().GetObject(Strings.Get(293722281), Images.resourceCulture);
	}

	internal static Bitmap Image13()
	{
		return (Bitmap)Images.GetResourceManager().GetObject(Strings.Get(293722260), Images.resourceCulture);
	}

	internal static Bitmap Image14()
	{
		return (Bitmap)Images.GetResourceManager().GetObject(Strings.Get(293722249), Images.resourceCulture);
	}

	internal static Bitmap Image15()
	{
		return (Bitmap)Images.GetResourceManager().GetObject(Strings.Get(293722358), Images.resourceCulture);
	}

	internal static Bitmap Image16()
	{
		return (Bitmap)Images.GetResourceManager().GetObject(Strings.Get(293722343), Images.resourceCulture);
	}

	internal static Bitmap Image17()
	{
		return (Bitmap)Images.GetResourceManager().GetObject(Strings.Get(293722324), Images.resourceCulture);
	}
}
