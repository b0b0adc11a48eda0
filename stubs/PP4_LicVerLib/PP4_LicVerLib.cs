// Stand-in for the PP4_LicVerLib COM licence validator: it keeps the serials it is given and refuses every one, always.
using System.Collections;
using System.Runtime.InteropServices;

namespace PP4_LicVerLib
{
	[ComImport, Guid("5D1E0E10-6C1A-4C1B-9E0A-3F4B5C6D7E01")]
	public interface IPP4_Licenses
	{
		void AddSerial(string Serial);
		short Count { get; }
		string get_Serial(short Index);
	}

	[ComImport, Guid("5D1E0E10-6C1A-4C1B-9E0A-3F4B5C6D7E02"), CoClass(typeof(PP4_LicensesClass))]
	public interface PP4_Licenses : IPP4_Licenses {}

	public class PP4_LicensesClass : PP4_Licenses
	{
		private ArrayList serials = new ArrayList();
		public void AddSerial(string Serial) { serials.Add(Serial); }
		public short Count { get { return (short)serials.Count; } }
		public string get_Serial(short Index) { return (string)serials[Index]; }
	}

	[ComImport, Guid("5D1E0E10-6C1A-4C1B-9E0A-3F4B5C6D7E03")]
	public interface IValidator
	{
		void ValidateLicense(PP4_Licenses Licenses, short Index, out bool Valid, out string AppType, out short LicenseType, out int UserCount, out string Expiration, out bool Flag1, out bool Flag2);
		void AnyValidLicense(PP4_Licenses Licenses, out bool Valid, out string AppType, out int UserCount, out bool Flag1, out bool Flag2, out bool Flag3);
	}

	[ComImport, Guid("5D1E0E10-6C1A-4C1B-9E0A-3F4B5C6D7E04"), CoClass(typeof(ValidatorClass))]
	public interface Validator : IValidator {}

	public class ValidatorClass : Validator
	{
		public void ValidateLicense(PP4_Licenses Licenses, short Index, out bool Valid, out string AppType, out short LicenseType, out int UserCount, out string Expiration, out bool Flag1, out bool Flag2)
		{
			Valid = Flag1 = Flag2 = false; AppType = Expiration = ""; LicenseType = -1; UserCount = 0;
		}

		public void AnyValidLicense(PP4_Licenses Licenses, out bool Valid, out string AppType, out int UserCount, out bool Flag1, out bool Flag2, out bool Flag3)
		{
			Valid = Flag1 = Flag2 = Flag3 = false; AppType = ""; UserCount = 0;
		}
	}

	public class ValidatorConstants
	{
		public const string APPTYPE_PPA = "PPA", APPTYPE_PPD = "PPD", APPTYPE_PPS = "PPS", APPTYPE_PPZ = "PPZ", APPTYPE_PPE = "PPE";
		public enum ELicenseType { ELT_EVALUATION, ELT_PRODUCTION, ELT_ADDITIONAL_USERS, ELT_NOTFORRESALE, ELT_PROMOTION }
	}
}
