// Stand-in for the ActiveDs COM library (ADSystemInfo): DomainShortName gives the logon domain the runtime reports.
namespace ActiveDs
{
	public interface ADSystemInfo { string DomainShortName { get; } }

	public class ADSystemInfoClass : ADSystemInfo
	{
		public string DomainShortName { get { return System.Environment.UserDomainName; } }
	}
}
