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

	internal static Bitmap GetAddmate()
	{
		object @object = GetResourceManager().GetObject("addmate", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetArrowOff()
	{
		object @object = GetResourceManager().GetObject("arrow_off", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetArrowOn()
	{
		object @object = GetResourceManager().GetObject("arrow_on", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetArrowUp()
	{
		object @object = GetResourceManager().GetObject("arrow_up", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetArrow()
	{
		object @object = GetResourceManager().GetObject("arrow", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetAswThree()
	{
		object @object = GetResourceManager().GetObject("aswThree", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetAswUpdate()
	{
		object @object = GetResourceManager().GetObject("AswUpdate", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetCabinetsA()
	{
		object @object = GetResourceManager().GetObject("CabinetsA", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetCabinetsB()
	{
		object @object = GetResourceManager().GetObject("CabinetsB", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetChartC()
	{
		object @object = GetResourceManager().GetObject("ChartC", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetChartIndicatorBeige()
	{
		object @object = GetResourceManager().GetObject("ChartIndicator_Beige", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetChartS()
	{
		object @object = GetResourceManager().GetObject("ChartS", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetChartsIndicatorBlue()
	{
		object @object = GetResourceManager().GetObject("ChartsIndicator_Blue", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetChartSimA()
	{
		object @object = GetResourceManager().GetObject("ChartSimA", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetCompanySimple()
	{
		object @object = GetResourceManager().GetObject("CompanySimple", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetConnection()
	{
		object @object = GetResourceManager().GetObject("Connection", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetCreditCardVisa()
	{
		object @object = GetResourceManager().GetObject("CreditCard_Visa", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetEditA()
	{
		object @object = GetResourceManager().GetObject("EditA", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetEditB()
	{
		object @object = GetResourceManager().GetObject("EditB", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetEditC()
	{
		object @object = GetResourceManager().GetObject("EditC", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetExcelReportBeige()
	{
		object @object = GetResourceManager().GetObject("ExcelReport_Beige", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetHuman()
	{
		object @object = GetResourceManager().GetObject("Human", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetHumanDetails()
	{
		object @object = GetResourceManager().GetObject("HumanDetails", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetHumanSettings()
	{
		object @object = GetResourceManager().GetObject("HumanSettings", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetHumanSimple()
	{
		object @object = GetResourceManager().GetObject("HumanSimple", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetNote()
	{
		object @object = GetResourceManager().GetObject("Note", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetPictureA()
	{
		object @object = GetResourceManager().GetObject("PictureA", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetPictureAAA()
	{
		object @object = GetResourceManager().GetObject("PictureAAA", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetPictureB()
	{
		object @object = GetResourceManager().GetObject("PictureB", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetPulldownOff()
	{
		object @object = GetResourceManager().GetObject("Pulldown_Off", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetPulldownScratch()
	{
		object @object = GetResourceManager().GetObject("Pulldown_Scratch", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetPulldownStyle()
	{
		object @object = GetResourceManager().GetObject("Pulldown_Style", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetPulldownTouch()
	{
		object @object = GetResourceManager().GetObject("Pulldown_Touch", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetPulldown()
	{
		object @object = GetResourceManager().GetObject("Pulldown", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetPulldownA()
	{
		object @object = GetResourceManager().GetObject("PulldownA", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetPulldownB()
	{
		object @object = GetResourceManager().GetObject("PulldownB", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetPulldownC()
	{
		object @object = GetResourceManager().GetObject("PulldownC", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetPulldownD()
	{
		object @object = GetResourceManager().GetObject("PulldownD", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetPulldownE()
	{
		object @object = GetResourceManager().GetObject("PulldownE", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetPulldownF()
	{
		object @object = GetResourceManager().GetObject("PulldownF", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetRegistrationB()
	{
		object @object = GetResourceManager().GetObject("RegistrationB", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetRegistrationCross()
	{
		object @object = GetResourceManager().GetObject("Registration_Cross", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetRegistrationC()
	{
		object @object = GetResourceManager().GetObject("RegistrationC", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetRegistrationD()
	{
		object @object = GetResourceManager().GetObject("RegistrationD", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetRegistrationE()
	{
		object @object = GetResourceManager().GetObject("RegistrationE", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetRegistrationA()
	{
		object @object = GetResourceManager().GetObject("RegistrationA", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetReshelve()
	{
		object @object = GetResourceManager().GetObject("Reshelve", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetScale()
	{
		object @object = GetResourceManager().GetObject("Scale", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetSearch()
	{
		object @object = GetResourceManager().GetObject("Search", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetServerA()
	{
		object @object = GetResourceManager().GetObject("ServerA", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetServerB()
	{
		object @object = GetResourceManager().GetObject("ServerB", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetSetting()
	{
		object @object = GetResourceManager().GetObject("Setting", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetShoppingCart()
	{
		object @object = GetResourceManager().GetObject("ShoppingCart", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetStarOff()
	{
		object @object = GetResourceManager().GetObject("Star_Off", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetStarOn()
	{
		object @object = GetResourceManager().GetObject("Star_On", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetStar()
	{
		object @object = GetResourceManager().GetObject("Star", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetVehicle()
	{
		object @object = GetResourceManager().GetObject("vehicle", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetVoice()
	{
		object @object = GetResourceManager().GetObject("Voice", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetPulldownRecycleBin()
	{
		object @object = GetResourceManager().GetObject("pulldown_RecycleBin", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetPulldownRecycleBin2()
	{
		object @object = GetResourceManager().GetObject("pulldown_RecycleBin2", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetPulldownReport3()
	{
		object @object = GetResourceManager().GetObject("pulldown_Report3", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetPulldownSun()
	{
		object @object = GetResourceManager().GetObject("Pulldown_Sun", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetPulldownTouch2()
	{
		object @object = GetResourceManager().GetObject("Pulldown_Touch2", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetPulldownTouch3()
	{
		object @object = GetResourceManager().GetObject("pulldown_Touch3", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetRegistrationB2()
	{
		object @object = GetResourceManager().GetObject("RegistrationB2", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetFont()
	{
		object @object = GetResourceManager().GetObject("font", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetContt()
	{
		object @object = GetResourceManager().GetObject("contt", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetExit()
	{
		object @object = GetResourceManager().GetObject("exit", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetExiting()
	{
		object @object = GetResourceManager().GetObject("exiting", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetMenu()
	{
		object @object = GetResourceManager().GetObject("menu", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetHome()
	{
		object @object = GetResourceManager().GetObject("home", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBackOn()
	{
		object @object = GetResourceManager().GetObject("back_on", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetMoveright()
	{
		object @object = GetResourceManager().GetObject("moveright", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetMoveldown()
	{
		object @object = GetResourceManager().GetObject("moveldown", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetMoveleft()
	{
		object @object = GetResourceManager().GetObject("moveleft", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetMoveup()
	{
		object @object = GetResourceManager().GetObject("moveup", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetUpdate()
	{
		object @object = GetResourceManager().GetObject("update", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetSave()
	{
		object @object = GetResourceManager().GetObject("save", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetAdd()
	{
		object @object = GetResourceManager().GetObject("add", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetDel()
	{
		object @object = GetResourceManager().GetObject("del", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetUpd()
	{
		object @object = GetResourceManager().GetObject("upd", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetCameno()
	{
		object @object = GetResourceManager().GetObject("cameno", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetCar()
	{
		object @object = GetResourceManager().GetObject("car", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetHouse()
	{
		object @object = GetResourceManager().GetObject("house", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetTumbler()
	{
		object @object = GetResourceManager().GetObject("tumbler", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetPrinter()
	{
		object @object = GetResourceManager().GetObject("printer", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetUp()
	{
		object @object = GetResourceManager().GetObject("up", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetDown()
	{
		object @object = GetResourceManager().GetObject("down", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetWrench()
	{
		object @object = GetResourceManager().GetObject("wrench", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBookmarks()
	{
		object @object = GetResourceManager().GetObject("bookmarks", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetAdd32()
	{
		object @object = GetResourceManager().GetObject("add_32", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetUpdate32()
	{
		object @object = GetResourceManager().GetObject("update_32", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetDel32()
	{
		object @object = GetResourceManager().GetObject("del_32", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetPrinter32()
	{
		object @object = GetResourceManager().GetObject("printer_32", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetArrow01()
	{
		object @object = GetResourceManager().GetObject("arrow01", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetSpin01()
	{
		object @object = GetResourceManager().GetObject("spin01", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetFaq()
	{
		object @object = GetResourceManager().GetObject("faq", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetDvd()
	{
		object @object = GetResourceManager().GetObject("dvd", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetAddA()
	{
		object @object = GetResourceManager().GetObject("add_a", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetUpdateA()
	{
		object @object = GetResourceManager().GetObject("update_a", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetDelA()
	{
		object @object = GetResourceManager().GetObject("del_a", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetCopyA()
	{
		object @object = GetResourceManager().GetObject("copy_a", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetPrinterA()
	{
		object @object = GetResourceManager().GetObject("printer_a", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetArrow01A()
	{
		object @object = GetResourceManager().GetObject("arrow01_a", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetSpin01A()
	{
		object @object = GetResourceManager().GetObject("spin01_a", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetFaqA()
	{
		object @object = GetResourceManager().GetObject("faq_a", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetDvdA()
	{
		object @object = GetResourceManager().GetObject("dvd_a", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetBook()
	{
		object @object = GetResourceManager().GetObject("book", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetFitting99()
	{
		object @object = GetResourceManager().GetObject("fitting_99", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetMsExcel()
	{
		object @object = GetResourceManager().GetObject("ms_excel", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetMsWord()
	{
		object @object = GetResourceManager().GetObject("ms_word", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetAlcxml()
	{
		object @object = GetResourceManager().GetObject("alcxml", resourceCulture);
		return (Bitmap)@object;
	}

	internal static Bitmap GetDesktop()
	{
		object @object = GetResourceManager().GetObject("desktop", resourceCulture);
		return (Bitmap)@object;
	}
}
