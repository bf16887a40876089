/*
 * Holds one business dictionary entry: a kind and its description, an ordering number, an invalid
 * flag, an integer key and a string key, and a long value and a string value. The type is marked
 * serializable, can make a shallow copy of itself, and can print a one-line summary.
 */
namespace TorsaRen.BizStruts.BizDict {
	
	[System.Serializable()]
	public class EnBizDict {
		
		private long autoId;
		
		private string kind;
		
		private string kindDescription;
		
		private bool isInvalid;
		
		private int sequence;
		
		private int keyInt32;
		
		private string keyString;
		
		private long valueInt64;
		
		private string valueString;
		
		private string valueDescription;
		
		public long AutoId {
			
			get {
				return autoId;
			}
			set {
				autoId = value;
			}
		}
		
		public string Kind {
			
			get {
				return kind;
			}
			set {
				kind = value;
			}
		}
		
		public string KindDescription {
			
			get {
				return kindDescription;
			}
			set {
				kindDescription = value;
			}
		}
		
		public bool IsInvalid {
			
			get {
				return isInvalid;
			}
			set {
				isInvalid = value;
			}
		}
		
		public int Sequence {
			
			get {
				return sequence;
			}
			set {
				sequence = value;
			}
		}
		
		public int KeyInt32 {
			
			get {
				return keyInt32;
			}
			set {
				keyInt32 = value;
			}
		}
		
		public string KeyString {
			
			get {
				return keyString;
			}
			set {
				keyString = value;
			}
		}
		
		public long ValueInt64 {
			
			get {
				return valueInt64;
			}
			set {
				valueInt64 = value;
			}
		}
		
		public string ValueString {
			
			get {
				return valueString;
			}
			set {
				valueString = value;
			}
		}
		
		public string ValueDescription {
			
			get {
				return valueDescription;
			}
			set {
				valueDescription = value;
			}
		}
		
		/// <summary>
		/// The summary leaves out AutoId, Sequence and both descriptions. String concatenation
		/// turns a null string into empty text.
		/// </summary>
		public override string ToString() {
			return ("Kind:" + Kind 
						+ " IsInvalid:" + IsInvalid 
						+ "   KeyInt32:" + KeyInt32 
						+ " KeyString:" + KeyString 
						+ "   ValueInt64:" + ValueInt64 
						+ " ValueString:" + ValueString);
		}
		
		/// <summary>
		/// MemberwiseClone copies every field. Each field is a value type or an immutable string,
		/// so changing the copy never alters the source.
		/// </summary>
		public EnBizDict Clone() {
			return (this.MemberwiseClone() as EnBizDict);
		}
	}
}
