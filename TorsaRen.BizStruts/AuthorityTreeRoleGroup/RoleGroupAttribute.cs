/*
 * Defines an attribute that names a role group; it applies to classes and fields, can be repeated
 * on one target, and is inherited by subclasses.
 */
namespace TorsaRen.BizStruts.AuthorityTreeRoleGroup {
	
	[System.AttributeUsage((System.AttributeTargets.Class | System.AttributeTargets.Field),
		Inherited=true,
		AllowMultiple=true)]
	public class RoleGroupAttribute : System.Attribute {
		
		private string roleGroupName;
		
		public RoleGroupAttribute(string roleGroupName) {
			RoleGroupName = roleGroupName;
		}
		
		/// <summary>
		/// MemberwiseClone makes a shallow copy that carries the same name.
		/// </summary>
		public RoleGroupAttribute Clone() {
			return (this.MemberwiseClone() as RoleGroupAttribute);
		}
		
		public string RoleGroupName {
			
			get {
				return roleGroupName;
			}
			set {
				roleGroupName = value;
			}
		}
	}
}
