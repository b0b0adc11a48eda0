// Stand-in for the PP4_RedoLib COM message library: RedoMessage4 holds a CDO message and lists its attachments from the MIME parts;
// TNEF (winmail.dat) parts are found but not decoded (no TNEF decoder here), so their objects have no bodies.
using System.Collections.Generic;
using CDO;

namespace PP4_RedoLib
{
	public enum AttachmentTypeEnum { RA_TYPE_STREAM, RA_TYPE_TNEF }

	public interface IRedoAttachment4
	{
		string Name { get; }
		string DisplayName { get; }
		string Extension { get; }
		object Data { get; }
		AttachmentTypeEnum AttachmentType { get; }
	}

	public interface ITnefAttribute4 { object Value { get; } int ValueLength { get; } }
	public interface ITnefPropertyValue4 { object DecodedValue { get; } int DecodedValueLength { get; } }
	public interface ITnefPropertyValues4 { int Count { get; } ITnefPropertyValue4 this[int Index] { get; } }
	public interface ITnefProperty4 { ITnefPropertyValues4 Children { get; } }

	public interface ITnefObject4
	{
		List<ITnefProperty4> MessageBodies { get; }
		object BelongsTo { get; }
		bool BodiesDecoded { get; }
		void DecodeBodies();
	}

	public interface IRedoMessage4
	{
		IMessage CdoMessage { get; }
		List<IRedoAttachment4> Attachments { get; }
		bool HasTnef { get; }
		void CheckForTnef();
		void DecodeTnef();
		ITnefObject4 DecodeTnefEx(IBodyPart BodyPart);
		void CreateAttachmentStructure(bool Recursive, bool IncludeInline);
	}

	class RedoAttachment : IRedoAttachment4
	{
		public string Name { get; set; }
		public string DisplayName { get { return Name; } }
		public string Extension { get { return System.IO.Path.GetExtension(Name); } }
		public object Data { get; set; }
		public AttachmentTypeEnum AttachmentType { get { return AttachmentTypeEnum.RA_TYPE_STREAM; } }
	}

	class TnefObject : ITnefObject4
	{
		public List<ITnefProperty4> MessageBodies { get; } = new List<ITnefProperty4>();
		public object BelongsTo { get; set; }
		public bool BodiesDecoded { get { return true; } }
		public void DecodeBodies() { }
	}

	public class RedoMessage4Class : IRedoMessage4
	{
		public IMessage CdoMessage { get; } = new MessageClass();
		public List<IRedoAttachment4> Attachments { get; } = new List<IRedoAttachment4>();
		public bool HasTnef { get; private set; }

		public void CheckForTnef() { HasTnef = FindTnef(CdoMessage.BodyPart); }
		public void DecodeTnef() { }
		public ITnefObject4 DecodeTnefEx(IBodyPart BodyPart) { return new TnefObject { BelongsTo = BodyPart }; }

		// Every part with a file name is an attachment (its decoded content); with Recursive the other parts are searched too.
		public void CreateAttachmentStructure(bool Recursive, bool IncludeInline)
		{
			Attachments.Clear();
			Collect(CdoMessage.BodyPart, Recursive);
		}

		private void Collect(IBodyPart bp, bool recursive)
		{
			foreach (IBodyPart child in bp.BodyParts)
				if (child.FileName.Length > 0) Attachments.Add(new RedoAttachment { Name = child.FileName, Data = child.GetDecodedContentStream() });
				else if (recursive) Collect(child, true);
		}

		private static bool FindTnef(IBodyPart bp)
		{
			string type = bp.ContentMediaType.ToLower();
			if (type == "application/ms-tnef" || type == "application/x-pptnf" || bp.FileName.ToLower() == "winmail.dat") return true;
			foreach (IBodyPart child in bp.BodyParts) if (FindTnef(child)) return true;
			return false;
		}
	}
}
