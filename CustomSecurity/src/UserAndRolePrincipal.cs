using System;
using System.Security.Principal;

namespace CustomSecurity
{
	#region CustomIdentity
	/// <summary>
	/// Represents the identity of an application user, implementing
	/// IIdentity.
	/// </summary>
	public sealed class CustomIdentity : System.Security.Principal.IIdentity
	{
		#region Properties
		private User _User;
		public User User 
		{
			get
			{
				return _User;
			}
			set
			{
				_User = value;
			}
		}
		#endregion

		#region Methods
		//
		// Summary:
		//     Creates a new CustomIdentity object for the given user.
		//
		// Parameters:
		//   user:
		//     The user on whose behalf the code is running.
		//
		// Exceptions:
		//   System.ArgumentNullException:
		//     user is null.
		public CustomIdentity(User user)
		{
			if (user == null) throw new ArgumentNullException("name", "Argument must not be null");

			_User = user;
		}
		#endregion

		#region IIdentity Members

		//
		// Summary:
		//     Gets a value indicating whether the user has been authenticated.
		//
		// Returns:
		//     true if the user was authenticated; otherwise, false.
		public bool IsAuthenticated
		{
			get
			{
				// Always true: whoever constructs this identity is taken as authenticated, with no
				// check made here.
				return true;
			}
		}

		//
		// Summary:
		//     Gets the type of authentication used.
		//
		// Returns:
		//     The type of authentication used to identify the user.
		public string AuthenticationType
		{
			get
			{
				return "Custom";
			}
		}

		//
		// Summary:
		//     Gets the name of the current user.
		//
		// Returns:
		//     The name of the user on whose behalf the code is being run.
		public String Name
		{
			get
			{
				// Name reads through the User property, so replacing User later changes the
				// reported name.
				return _User.UserName;
			}
		}
		#endregion
	}
	#endregion

	#region CustomPrincipal
	/// <summary>
	/// This type represents the principal that we are using in the application
	/// By associating a determined identity with the current principal,
	/// we can subsequently use the Thread.CurrentPrincipal for each permission checks.
	/// Note that the identity of the principal will allow us to create
	/// personalized greetings and enhance auditing features as well
	/// </summary>
	public sealed class CustomPrincipal : System.Security.Principal.IPrincipal
	{
		#region Properties and Variables
		private string[] _Roles;
		private string[] _Functions;
		private System.Security.Principal.IIdentity _Identity;
		//
		// Summary:
		//     Gets the identity of the current principal.
		//
		// Returns:
		//     A System.Security.Principal.IIdentity object representing the identity of
		//     the current principal.
		public System.Security.Principal.IIdentity Identity { 
			get 
			{
				return _Identity;
			}
		}
		#endregion

		#region Methods
		//
		// Summary:
		//     Initializes a new instance of the CustomPrincipal
		//     class using the specified identity and roles.
		//
		// Parameters:
		//   identity:
		//     The identity of the user represented by this principal.
		//
		//   roles:
		//     A list of role names to which the user represented by the identity parameter
		//     belongs.
		//
		// Exceptions:
		//   System.ArgumentNullException:
		//     identity is null.
		public CustomPrincipal(System.Security.Principal.IIdentity identity, string[] roles)
		{
			if (identity == null) throw new ArgumentNullException("identity", "Argument must not be null");
			_Identity = identity;
			
			_Roles = roles;
			_Functions = null;
		}

		/// <summary>
		/// Either array may be null; a null array makes the matching check return false for every
		/// name.
		/// </summary>
		public CustomPrincipal(System.Security.Principal.IIdentity identity, string[] roles, string[] functions)
		{
			if (identity == null) throw new ArgumentNullException("identity", "Argument must not be null");
			_Identity = identity;
			
			_Roles = roles;
			_Functions = functions;
		}

		/// <summary>
		/// Roles and functions both stay null here, so IsInRole and IsAuthorized always return
		/// false for a principal built this way.
		/// </summary>
		public CustomPrincipal(CustomIdentity identity)
		{
			if (identity == null) throw new ArgumentNullException("identity", "Argument must not be null");
			_Identity = identity;
		}

		//
		// Summary:
		//     Determines whether the current principal belongs to the specified role.
		//
		// Parameters:
		//   roleName:
		//     The name of the role for which to check membership.
		//
		// Returns:
		//     true if the current principal is a member of the specified role; otherwise,
		//     false.
		public bool IsInRole(string roleName)
		{
			if (_Roles == null)
			{
				return false;
			}
			// The match is exact and case-sensitive through object equality on strings; a null
			// roleName matches only a null entry in the array.
			return (Array.IndexOf(_Roles, roleName) >= 0);
		}

		/// <summary>
		/// Determines whether the current principal is authorized to access to the specified function.
		/// </summary>
		/// <param name="functionName">The name of the function for which to check the authorization.</param>
		/// <returns>
		/// true if the current principal has authorized to access to the specified function; otherwise, false.
		/// </returns>
		public bool IsAuthorized(string functionName)
		{
			if (_Functions == null)
			{
				return false;
			}
			// The match is exact and case-sensitive, like IsInRole.
			return (Array.IndexOf(_Functions, functionName) >= 0);
		}
		#endregion
	}
	#endregion
}
