// Stand-in for the SHDocVw COM library: only the ready-state enum the web browser stand-in reports.
namespace SHDocVw
{
	public enum tagREADYSTATE { READYSTATE_COMPLETE = 4 }
}
