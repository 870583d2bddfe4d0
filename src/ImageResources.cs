using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

[DebuggerNonUserCode]
[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
internal sealed class ImageResources
{
	private static ResourceManager resourceMan;

	private static CultureInfo resourceCulture;

	internal ImageResources()
	{
	}

	internal static ResourceManager GetResourceManager()
	{
		if (object.ReferenceEquals(resourceMan, null))
		{
			ResourceManager resourceManager = new ResourceManager("miniMrp.ci", typeof(ImageResources).Assembly);
			resourceMan = resourceManager;
		}
		return resourceMan;
	}

	internal static CultureInfo GetCulture()
	{
		return resourceCulture;
	}

	internal static void SetCulture(CultureInfo value)
	{
		resourceCulture = value;
	}

	internal static Bitmap GetBitmap001()
	{
		object @object = GetResourceManager().GetObject("addmate", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap002()
	{
		object @object = GetResourceManager().GetObject("arrow_off", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap003()
	{
		object @object = GetResourceManager().GetObject("arrow_on", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap004()
	{
		object @object = GetResourceManager().GetObject("arrow_up", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap005()
	{
		object @object = GetResourceManager().GetObject("arrow", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap006()
	{
		object @object = GetResourceManager().GetObject("aswThree", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap007()
	{
		object @object = GetResourceManager().GetObject("AswUpdate", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap008()
	{
		object @object = GetResourceManager().GetObject("CabinetsA", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap009()
	{
		object @object = GetResourceManager().GetObject("CabinetsB", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap010()
	{
		object @object = GetResourceManager().GetObject("ChartC", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap011()
	{
		object @object = GetResourceManager().GetObject("ChartIndicator_Beige", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap012()
	{
		object @object = GetResourceManager().GetObject("ChartS", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap013()
	{
		object @object = GetResourceManager().GetObject("ChartsIndicator_Blue", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap014()
	{
		object @object = GetResourceManager().GetObject("ChartSimA", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap015()
	{
		object @object = GetResourceManager().GetObject("CompanySimple", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap016()
	{
		object @object = GetResourceManager().GetObject("Connection", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap017()
	{
		object @object = GetResourceManager().GetObject("CreditCard_Visa", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap018()
	{
		object @object = GetResourceManager().GetObject("EditA", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap019()
	{
		object @object = GetResourceManager().GetObject("EditB", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap020()
	{
		object @object = GetResourceManager().GetObject("EditC", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap021()
	{
		object @object = GetResourceManager().GetObject("ExcelReport_Beige", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap022()
	{
		object @object = GetResourceManager().GetObject("Human", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap023()
	{
		object @object = GetResourceManager().GetObject("HumanDetails", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap024()
	{
		object @object = GetResourceManager().GetObject("HumanSettings", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap025()
	{
		object @object = GetResourceManager().GetObject("HumanSimple", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap026()
	{
		object @object = GetResourceManager().GetObject("Note", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap027()
	{
		object @object = GetResourceManager().GetObject("PictureA", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap028()
	{
		object @object = GetResourceManager().GetObject("PictureAAA", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap029()
	{
		object @object = GetResourceManager().GetObject("PictureB", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap030()
	{
		object @object = GetResourceManager().GetObject("Pulldown_Off", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap031()
	{
		object @object = GetResourceManager().GetObject("Pulldown_Scratch", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap032()
	{
		object @object = GetResourceManager().GetObject("Pulldown_Style", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap033()
	{
		object @object = GetResourceManager().GetObject("Pulldown_Touch", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap034()
	{
		object @object = GetResourceManager().GetObject("Pulldown", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap035()
	{
		object @object = GetResourceManager().GetObject("PulldownA", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap036()
	{
		object @object = GetResourceManager().GetObject("PulldownB", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap037()
	{
		object @object = GetResourceManager().GetObject("PulldownC", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap038()
	{
		object @object = GetResourceManager().GetObject("PulldownD", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap039()
	{
		object @object = GetResourceManager().GetObject("PulldownE", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap040()
	{
		object @object = GetResourceManager().GetObject("PulldownF", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap041()
	{
		object @object = GetResourceManager().GetObject("RegistrationB", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap042()
	{
		object @object = GetResourceManager().GetObject("Registration_Cross", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap043()
	{
		object @object = GetResourceManager().GetObject("RegistrationC", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap044()
	{
		object @object = GetResourceManager().GetObject("RegistrationD", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap045()
	{
		object @object = GetResourceManager().GetObject("RegistrationE", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap046()
	{
		object @object = GetResourceManager().GetObject("RegistrationA", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap047()
	{
		object @object = GetResourceManager().GetObject("Reshelve", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap048()
	{
		object @object = GetResourceManager().GetObject("Scale", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap049()
	{
		object @object = GetResourceManager().GetObject("Search", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap050()
	{
		object @object = GetResourceManager().GetObject("ServerA", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap051()
	{
		object @object = GetResourceManager().GetObject("ServerB", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap052()
	{
		object @object = GetResourceManager().GetObject("Setting", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap053()
	{
		object @object = GetResourceManager().GetObject("ShoppingCart", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap054()
	{
		object @object = GetResourceManager().GetObject("Star_Off", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap055()
	{
		object @object = GetResourceManager().GetObject("Star_On", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap056()
	{
		object @object = GetResourceManager().GetObject("Star", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap057()
	{
		object @object = GetResourceManager().GetObject("vehicle", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap058()
	{
		object @object = GetResourceManager().GetObject("Voice", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap059()
	{
		object @object = GetResourceManager().GetObject("pulldown_RecycleBin", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap060()
	{
		object @object = GetResourceManager().GetObject("pulldown_RecycleBin2", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap061()
	{
		object @object = GetResourceManager().GetObject("pulldown_Report3", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap062()
	{
		object @object = GetResourceManager().GetObject("Pulldown_Sun", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap063()
	{
		object @object = GetResourceManager().GetObject("Pulldown_Touch2", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap064()
	{
		object @object = GetResourceManager().GetObject("pulldown_Touch3", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap065()
	{
		object @object = GetResourceManager().GetObject("RegistrationB2", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap066()
	{
		object @object = GetResourceManager().GetObject("font", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap067()
	{
		object @object = GetResourceManager().GetObject("contt", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap068()
	{
		object @object = GetResourceManager().GetObject("exit", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap069()
	{
		object @object = GetResourceManager().GetObject("exiting", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap070()
	{
		object @object = GetResourceManager().GetObject("menu", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap071()
	{
		object @object = GetResourceManager().GetObject("home", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap072()
	{
		object @object = GetResourceManager().GetObject("back_on", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap073()
	{
		object @object = GetResourceManager().GetObject("moveright", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap074()
	{
		object @object = GetResourceManager().GetObject("moveldown", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap075()
	{
		object @object = GetResourceManager().GetObject("moveleft", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap076()
	{
		object @object = GetResourceManager().GetObject("moveup", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap077()
	{
		object @object = GetResourceManager().GetObject("update", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap078()
	{
		object @object = GetResourceManager().GetObject("save", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap079()
	{
		object @object = GetResourceManager().GetObject("add", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap080()
	{
		object @object = GetResourceManager().GetObject("del", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap081()
	{
		object @object = GetResourceManager().GetObject("upd", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap082()
	{
		object @object = GetResourceManager().GetObject("cameno", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap083()
	{
		object @object = GetResourceManager().GetObject("car", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap084()
	{
		object @object = GetResourceManager().GetObject("house", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap085()
	{
		object @object = GetResourceManager().GetObject("tumbler", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap086()
	{
		object @object = GetResourceManager().GetObject("printer", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap087()
	{
		object @object = GetResourceManager().GetObject("up", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap088()
	{
		object @object = GetResourceManager().GetObject("down", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap089()
	{
		object @object = GetResourceManager().GetObject("wrench", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap090()
	{
		object @object = GetResourceManager().GetObject("bookmarks", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap091()
	{
		object @object = GetResourceManager().GetObject("add_32", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap092()
	{
		object @object = GetResourceManager().GetObject("update_32", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap093()
	{
		object @object = GetResourceManager().GetObject("del_32", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap094()
	{
		object @object = GetResourceManager().GetObject("printer_32", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap095()
	{
		object @object = GetResourceManager().GetObject("arrow01", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap096()
	{
		object @object = GetResourceManager().GetObject("spin01", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap097()
	{
		object @object = GetResourceManager().GetObject("faq", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap098()
	{
		object @object = GetResourceManager().GetObject("dvd", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap099()
	{
		object @object = GetResourceManager().GetObject("add_a", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap100()
	{
		object @object = GetResourceManager().GetObject("update_a", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap101()
	{
		object @object = GetResourceManager().GetObject("del_a", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap102()
	{
		object @object = GetResourceManager().GetObject("copy_a", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap103()
	{
		object @object = GetResourceManager().GetObject("printer_a", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap104()
	{
		object @object = GetResourceManager().GetObject("arrow01_a", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap105()
	{
		object @object = GetResourceManager().GetObject("spin01_a", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap106()
	{
		object @object = GetResourceManager().GetObject("faq_a", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap107()
	{
		object @object = GetResourceManager().GetObject("dvd_a", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap108()
	{
		object @object = GetResourceManager().GetObject("book", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap109()
	{
		object @object = GetResourceManager().GetObject("fitting_99", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap110()
	{
		object @object = GetResourceManager().GetObject("ms_excel", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap111()
	{
		object @object = GetResourceManager().GetObject("ms_word", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap112()
	{
		object @object = GetResourceManager().GetObject("alcxml", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBitmap113()
	{
		object @object = GetResourceManager().GetObject("desktop", resourceCulture);
		return (Bitmap)@object;
	}
}
