/*
 * Credit caps Energy at 100 through Globals, while Premium, which has no base storage, is credited
 * in full.
 */
namespace BrataRen.MergeDragons
{
	public enum CurrencyID
	{
		Energy,
		Premium
	}
}
