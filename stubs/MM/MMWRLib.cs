// Stand-in for MM.MMWRLib, the MM subsystem's helpers that FormACEXCEL calls: the grid reset and
// a service call.
using EF;
using EI;

namespace MM
{
	public static class MMWRLib
	{
		// Empties the grid down to its header row.
		public static void Init_efGrid(EFGrid grid)
		{
			grid.Rows.Count = grid.Rows.Fixed;
		}

		public static EIInfo CallService_1(string serviceName, EIInfo input)
		{
			return EITuxedo.CallService(serviceName, input);
		}
	}
}
