// Stand-in for the GoogleFu plug-in's table interface (the sheet importer is not to be had here):
// only the member the game calls through it.
namespace GoogleFu
{
	public interface IGoogleFuDB
	{
		IGoogleFuRow GetGenRow(string rowName);
	}
}
