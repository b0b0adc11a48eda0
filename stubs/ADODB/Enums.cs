// Stand-in for ADODB (Microsoft ActiveX Data Objects): the enums the code passes, with ADO's values.
namespace ADODB
{
	/// <summary>
	/// Only some members appear; ADO also defines adOpenDynamic (2), adLockPessimistic (2) and
	/// adCmdStoredProc (4).
	/// </summary>
	public enum CursorTypeEnum { adOpenForwardOnly = 0, adOpenKeyset = 1, adOpenStatic = 3 }
	public enum LockTypeEnum { adLockReadOnly = 1, adLockOptimistic = 3 }
	public enum CommandTypeEnum { adCmdText = 1, adCmdTable = 2 }
	public enum DataTypeEnum { adBSTR = 8, adVarWChar = 202 }
	public enum StreamTypeEnum { adTypeBinary = 1, adTypeText = 2 }
	public enum StreamReadEnum { adReadAll = -1 }
	public enum StreamWriteEnum { adWriteChar = 0 }
	public enum SaveOptionsEnum { adSaveCreateOverWrite = 2 }
	public enum ConnectModeEnum { adModeUnknown = 0 }
	public enum StreamOpenOptionsEnum { adOpenStreamUnspecified = -1 }
	public enum FieldAttributeEnum { adFldUnspecified = -1 }
	public enum ParameterDirectionEnum { adParamInput = 1 }
	public enum ResyncEnum { adResyncAllValues = 2 }
	public enum ObjectStateEnum { adStateClosed = 0, adStateOpen = 1 }
	public enum EditModeEnum { adEditNone = 0, adEditAdd = 2 }
}
