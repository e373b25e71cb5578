// Stand-in for the GoogleFu plug-in's row interface: only the member the game calls through it.
namespace GoogleFu
{
	public interface IGoogleFuRow
	{
		string GetStringData(string colID);
	}
}
