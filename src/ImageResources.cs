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
		return (Bitmap)GetResourceManager().GetObject("addmate", resourceCulture);
	}

	internal static Bitmap GetArrowOff()
	{
		return (Bitmap)GetResourceManager().GetObject("arrow_off", resourceCulture);
	}

	internal static Bitmap GetArrowOn()
	{
		return (Bitmap)GetResourceManager().GetObject("arrow_on", resourceCulture);
	}

	internal static Bitmap GetArrowUp()
	{
		return (Bitmap)GetResourceManager().GetObject("arrow_up", resourceCulture);
	}

	internal static Bitmap GetArrow()
	{
		return (Bitmap)GetResourceManager().GetObject("arrow", resourceCulture);
	}

	internal static Bitmap GetAswThree()
	{
		return (Bitmap)GetResourceManager().GetObject("aswThree", resourceCulture);
	}

	internal static Bitmap GetAswUpdate()
	{
		return (Bitmap)GetResourceManager().GetObject("AswUpdate", resourceCulture);
	}

	internal static Bitmap GetCabinetsA()
	{
		return (Bitmap)GetResourceManager().GetObject("CabinetsA", resourceCulture);
	}

	internal static Bitmap GetCabinetsB()
	{
		return (Bitmap)GetResourceManager().GetObject("CabinetsB", resourceCulture);
	}

	internal static Bitmap GetChartC()
	{
		return (Bitmap)GetResourceManager().GetObject("ChartC", resourceCulture);
	}

	internal static Bitmap GetChartIndicatorBeige()
	{
		return (Bitmap)GetResourceManager().GetObject("ChartIndicator_Beige", resourceCulture);
	}

	internal static Bitmap GetChartS()
	{
		return (Bitmap)GetResourceManager().GetObject("ChartS", resourceCulture);
	}

	internal static Bitmap GetChartsIndicatorBlue()
	{
		return (Bitmap)GetResourceManager().GetObject("ChartsIndicator_Blue", resourceCulture);
	}

	internal static Bitmap GetChartSimA()
	{
		return (Bitmap)GetResourceManager().GetObject("ChartSimA", resourceCulture);
	}

	internal static Bitmap GetCompanySimple()
	{
		return (Bitmap)GetResourceManager().GetObject("CompanySimple", resourceCulture);
	}

	internal static Bitmap GetConnection()
	{
		return (Bitmap)GetResourceManager().GetObject("Connection", resourceCulture);
	}

	internal static Bitmap GetCreditCardVisa()
	{
		return (Bitmap)GetResourceManager().GetObject("CreditCard_Visa", resourceCulture);
	}

	internal static Bitmap GetEditA()
	{
		return (Bitmap)GetResourceManager().GetObject("EditA", resourceCulture);
	}

	internal static Bitmap GetEditB()
	{
		return (Bitmap)GetResourceManager().GetObject("EditB", resourceCulture);
	}

	internal static Bitmap GetEditC()
	{
		return (Bitmap)GetResourceManager().GetObject("EditC", resourceCulture);
	}

	internal static Bitmap GetExcelReportBeige()
	{
		return (Bitmap)GetResourceManager().GetObject("ExcelReport_Beige", resourceCulture);
	}

	internal static Bitmap GetHuman()
	{
		return (Bitmap)GetResourceManager().GetObject("Human", resourceCulture);
	}

	internal static Bitmap GetHumanDetails()
	{
		return (Bitmap)GetResourceManager().GetObject("HumanDetails", resourceCulture);
	}

	internal static Bitmap GetHumanSettings()
	{
		return (Bitmap)GetResourceManager().GetObject("HumanSettings", resourceCulture);
	}

	internal static Bitmap GetHumanSimple()
	{
		return (Bitmap)GetResourceManager().GetObject("HumanSimple", resourceCulture);
	}

	internal static Bitmap GetNote()
	{
		return (Bitmap)GetResourceManager().GetObject("Note", resourceCulture);
	}

	internal static Bitmap GetPictureA()
	{
		return (Bitmap)GetResourceManager().GetObject("PictureA", resourceCulture);
	}

	internal static Bitmap GetPictureAAA()
	{
		return (Bitmap)GetResourceManager().GetObject("PictureAAA", resourceCulture);
	}

	internal static Bitmap GetPictureB()
	{
		return (Bitmap)GetResourceManager().GetObject("PictureB", resourceCulture);
	}

	internal static Bitmap GetPulldownOff()
	{
		return (Bitmap)GetResourceManager().GetObject("Pulldown_Off", resourceCulture);
	}

	internal static Bitmap GetPulldownScratch()
	{
		return (Bitmap)GetResourceManager().GetObject("Pulldown_Scratch", resourceCulture);
	}

	internal static Bitmap GetPulldownStyle()
	{
		return (Bitmap)GetResourceManager().GetObject("Pulldown_Style", resourceCulture);
	}

	internal static Bitmap GetPulldownTouch()
	{
		return (Bitmap)GetResourceManager().GetObject("Pulldown_Touch", resourceCulture);
	}

	internal static Bitmap GetPulldown()
	{
		return (Bitmap)GetResourceManager().GetObject("Pulldown", resourceCulture);
	}

	internal static Bitmap GetPulldownA()
	{
		return (Bitmap)GetResourceManager().GetObject("PulldownA", resourceCulture);
	}

	internal static Bitmap GetPulldownB()
	{
		return (Bitmap)GetResourceManager().GetObject("PulldownB", resourceCulture);
	}

	internal static Bitmap GetPulldownC()
	{
		return (Bitmap)GetResourceManager().GetObject("PulldownC", resourceCulture);
	}

	internal static Bitmap GetPulldownD()
	{
		return (Bitmap)GetResourceManager().GetObject("PulldownD", resourceCulture);
	}

	internal static Bitmap GetPulldownE()
	{
		return (Bitmap)GetResourceManager().GetObject("PulldownE", resourceCulture);
	}

	internal static Bitmap GetPulldownF()
	{
		return (Bitmap)GetResourceManager().GetObject("PulldownF", resourceCulture);
	}

	internal static Bitmap GetRegistrationB()
	{
		return (Bitmap)GetResourceManager().GetObject("RegistrationB", resourceCulture);
	}

	internal static Bitmap GetRegistrationCross()
	{
		return (Bitmap)GetResourceManager().GetObject("Registration_Cross", resourceCulture);
	}

	internal static Bitmap GetRegistrationC()
	{
		return (Bitmap)GetResourceManager().GetObject("RegistrationC", resourceCulture);
	}

	internal static Bitmap GetRegistrationD()
	{
		return (Bitmap)GetResourceManager().GetObject("RegistrationD", resourceCulture);
	}

	internal static Bitmap GetRegistrationE()
	{
		return (Bitmap)GetResourceManager().GetObject("RegistrationE", resourceCulture);
	}

	internal static Bitmap GetRegistrationA()
	{
		return (Bitmap)GetResourceManager().GetObject("RegistrationA", resourceCulture);
	}

	internal static Bitmap GetReshelve()
	{
		return (Bitmap)GetResourceManager().GetObject("Reshelve", resourceCulture);
	}

	internal static Bitmap GetScale()
	{
		return (Bitmap)GetResourceManager().GetObject("Scale", resourceCulture);
	}

	internal static Bitmap GetSearch()
	{
		return (Bitmap)GetResourceManager().GetObject("Search", resourceCulture);
	}

	internal static Bitmap GetServerA()
	{
		return (Bitmap)GetResourceManager().GetObject("ServerA", resourceCulture);
	}

	internal static Bitmap GetServerB()
	{
		return (Bitmap)GetResourceManager().GetObject("ServerB", resourceCulture);
	}

	internal static Bitmap GetSetting()
	{
		return (Bitmap)GetResourceManager().GetObject("Setting", resourceCulture);
	}

	internal static Bitmap GetShoppingCart()
	{
		return (Bitmap)GetResourceManager().GetObject("ShoppingCart", resourceCulture);
	}

	internal static Bitmap GetStarOff()
	{
		return (Bitmap)GetResourceManager().GetObject("Star_Off", resourceCulture);
	}

	internal static Bitmap GetStarOn()
	{
		return (Bitmap)GetResourceManager().GetObject("Star_On", resourceCulture);
	}

	internal static Bitmap GetStar()
	{
		return (Bitmap)GetResourceManager().GetObject("Star", resourceCulture);
	}

	internal static Bitmap GetVehicle()
	{
		return (Bitmap)GetResourceManager().GetObject("vehicle", resourceCulture);
	}

	internal static Bitmap GetVoice()
	{
		return (Bitmap)GetResourceManager().GetObject("Voice", resourceCulture);
	}

	internal static Bitmap GetPulldownRecycleBin()
	{
		return (Bitmap)GetResourceManager().GetObject("pulldown_RecycleBin", resourceCulture);
	}

	internal static Bitmap GetPulldownRecycleBin2()
	{
		return (Bitmap)GetResourceManager().GetObject("pulldown_RecycleBin2", resourceCulture);
	}

	internal static Bitmap GetPulldownReport3()
	{
		return (Bitmap)GetResourceManager().GetObject("pulldown_Report3", resourceCulture);
	}

	internal static Bitmap GetPulldownSun()
	{
		return (Bitmap)GetResourceManager().GetObject("Pulldown_Sun", resourceCulture);
	}

	internal static Bitmap GetPulldownTouch2()
	{
		return (Bitmap)GetResourceManager().GetObject("Pulldown_Touch2", resourceCulture);
	}

	internal static Bitmap GetPulldownTouch3()
	{
		return (Bitmap)GetResourceManager().GetObject("pulldown_Touch3", resourceCulture);
	}

	internal static Bitmap GetRegistrationB2()
	{
		return (Bitmap)GetResourceManager().GetObject("RegistrationB2", resourceCulture);
	}

	internal static Bitmap GetFont()
	{
		return (Bitmap)GetResourceManager().GetObject("font", resourceCulture);
	}

	internal static Bitmap GetContt()
	{
		return (Bitmap)GetResourceManager().GetObject("contt", resourceCulture);
	}

	internal static Bitmap GetExit()
	{
		return (Bitmap)GetResourceManager().GetObject("exit", resourceCulture);
	}

	internal static Bitmap GetExiting()
	{
		return (Bitmap)GetResourceManager().GetObject("exiting", resourceCulture);
	}

	internal static Bitmap GetMenu()
	{
		return (Bitmap)GetResourceManager().GetObject("menu", resourceCulture);
	}

	internal static Bitmap GetHome()
	{
		return (Bitmap)GetResourceManager().GetObject("home", resourceCulture);
	}

	internal static Bitmap GetBackOn()
	{
		return (Bitmap)GetResourceManager().GetObject("back_on", resourceCulture);
	}

	internal static Bitmap GetMoveright()
	{
		return (Bitmap)GetResourceManager().GetObject("moveright", resourceCulture);
	}

	internal static Bitmap GetMoveldown()
	{
		return (Bitmap)GetResourceManager().GetObject("moveldown", resourceCulture);
	}

	internal static Bitmap GetMoveleft()
	{
		return (Bitmap)GetResourceManager().GetObject("moveleft", resourceCulture);
	}

	internal static Bitmap GetMoveup()
	{
		return (Bitmap)GetResourceManager().GetObject("moveup", resourceCulture);
	}

	internal static Bitmap GetUpdate()
	{
		return (Bitmap)GetResourceManager().GetObject("update", resourceCulture);
	}

	internal static Bitmap GetSave()
	{
		return (Bitmap)GetResourceManager().GetObject("save", resourceCulture);
	}

	internal static Bitmap GetAdd()
	{
		return (Bitmap)GetResourceManager().GetObject("add", resourceCulture);
	}

	internal static Bitmap GetDel()
	{
		return (Bitmap)GetResourceManager().GetObject("del", resourceCulture);
	}

	internal static Bitmap GetUpd()
	{
		return (Bitmap)GetResourceManager().GetObject("upd", resourceCulture);
	}

	internal static Bitmap GetCameno()
	{
		return (Bitmap)GetResourceManager().GetObject("cameno", resourceCulture);
	}

	internal static Bitmap GetCar()
	{
		return (Bitmap)GetResourceManager().GetObject("car", resourceCulture);
	}

	internal static Bitmap GetHouse()
	{
		return (Bitmap)GetResourceManager().GetObject("house", resourceCulture);
	}

	internal static Bitmap GetTumbler()
	{
		return (Bitmap)GetResourceManager().GetObject("tumbler", resourceCulture);
	}

	internal static Bitmap GetPrinter()
	{
		return (Bitmap)GetResourceManager().GetObject("printer", resourceCulture);
	}

	internal static Bitmap GetUp()
	{
		return (Bitmap)GetResourceManager().GetObject("up", resourceCulture);
	}

	internal static Bitmap GetDown()
	{
		return (Bitmap)GetResourceManager().GetObject("down", resourceCulture);
	}

	internal static Bitmap GetWrench()
	{
		return (Bitmap)GetResourceManager().GetObject("wrench", resourceCulture);
	}

	internal static Bitmap GetBookmarks()
	{
		return (Bitmap)GetResourceManager().GetObject("bookmarks", resourceCulture);
	}

	internal static Bitmap GetAdd32()
	{
		return (Bitmap)GetResourceManager().GetObject("add_32", resourceCulture);
	}

	internal static Bitmap GetUpdate32()
	{
		return (Bitmap)GetResourceManager().GetObject("update_32", resourceCulture);
	}

	internal static Bitmap GetDel32()
	{
		return (Bitmap)GetResourceManager().GetObject("del_32", resourceCulture);
	}

	internal static Bitmap GetPrinter32()
	{
		return (Bitmap)GetResourceManager().GetObject("printer_32", resourceCulture);
	}

	internal static Bitmap GetArrow01()
	{
		return (Bitmap)GetResourceManager().GetObject("arrow01", resourceCulture);
	}

	internal static Bitmap GetSpin01()
	{
		return (Bitmap)GetResourceManager().GetObject("spin01", resourceCulture);
	}

	internal static Bitmap GetFaq()
	{
		return (Bitmap)GetResourceManager().GetObject("faq", resourceCulture);
	}

	internal static Bitmap GetDvd()
	{
		return (Bitmap)GetResourceManager().GetObject("dvd", resourceCulture);
	}

	internal static Bitmap GetAddA()
	{
		return (Bitmap)GetResourceManager().GetObject("add_a", resourceCulture);
	}

	internal static Bitmap GetUpdateA()
	{
		return (Bitmap)GetResourceManager().GetObject("update_a", resourceCulture);
	}

	internal static Bitmap GetDelA()
	{
		return (Bitmap)GetResourceManager().GetObject("del_a", resourceCulture);
	}

	internal static Bitmap GetCopyA()
	{
		return (Bitmap)GetResourceManager().GetObject("copy_a", resourceCulture);
	}

	internal static Bitmap GetPrinterA()
	{
		return (Bitmap)GetResourceManager().GetObject("printer_a", resourceCulture);
	}

	internal static Bitmap GetArrow01A()
	{
		return (Bitmap)GetResourceManager().GetObject("arrow01_a", resourceCulture);
	}

	internal static Bitmap GetSpin01A()
	{
		return (Bitmap)GetResourceManager().GetObject("spin01_a", resourceCulture);
	}

	internal static Bitmap GetFaqA()
	{
		return (Bitmap)GetResourceManager().GetObject("faq_a", resourceCulture);
	}

	internal static Bitmap GetDvdA()
	{
		return (Bitmap)GetResourceManager().GetObject("dvd_a", resourceCulture);
	}

	internal static Bitmap GetBook()
	{
		return (Bitmap)GetResourceManager().GetObject("book", resourceCulture);
	}

	internal static Bitmap GetFitting99()
	{
		return (Bitmap)GetResourceManager().GetObject("fitting_99", resourceCulture);
	}

	internal static Bitmap GetMsExcel()
	{
		return (Bitmap)GetResourceManager().GetObject("ms_excel", resourceCulture);
	}

	internal static Bitmap GetMsWord()
	{
		return (Bitmap)GetResourceManager().GetObject("ms_word", resourceCulture);
	}

	internal static Bitmap GetAlcxml()
	{
		return (Bitmap)GetResourceManager().GetObject("alcxml", resourceCulture);
	}

	internal static Bitmap GetDesktop()
	{
		return (Bitmap)GetResourceManager().GetObject("desktop", resourceCulture);
	}
}
