namespace QuariTo.PolicyPatrol.Email.Update
{
	/// <summary>
	/// Base of a .NET update component: the update manager loads its subclass from a PP4_*.dll in
	/// ComponentUpdatePath and runs it through these members.
	/// </summary>
	public abstract class BaseUpdateClass
	{
		public abstract int DeleteAfterUpdate(out int nDelete);
		public abstract int GetEventInfo(out int nType, out int nCode);
		public abstract int ReloadAfterUpdate(out int nReload);
		public abstract int GetUpdateInterval(out int nInterval);
		public abstract int GetLastUpdated(out int nYear, out int nMonth, out int nDay, out int nHour, out int nMinute);
		public abstract int ComponentUpdate(string cParam1, string cParam2, string cParam3, string cParam4, string cParam5,
			int nParam1, int nParam2, int nParam3, int nParam4, int nParam5);
		public abstract int RunApplicationAfterUpdate(out string Filename);
		public abstract int PostUpdate();
	}
}
