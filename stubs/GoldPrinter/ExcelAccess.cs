// Stand-in for the GoldPrinter Excel helper: the type the code names. Its members come with the
// Excel export screens.
namespace GoldPrinter
{
	public class ExcelAccess
	{
	}
}
