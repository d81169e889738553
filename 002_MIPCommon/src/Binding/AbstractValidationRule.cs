using System;

using System.Reflection;

namespace MIPCommon.Binding
{
	/// <summary>
	/// Abstract base class that implements concept of simple validation rule. The object
	/// may implement validation routines of its own which use these classes or, for
	/// simple operations may provide a static list of validation rules.
	/// </summary>
	public abstract class AbstractValidationRule
	{
		#region Data Members
		private string m_strPropertyName;
		private string m_strBrokenDescription;
		#endregion Data Members

		public abstract bool ValidateProperty(object o);

		#region Construction
		public AbstractValidationRule(string strPropertyName, string strBrokenDescription)
		{
			m_strPropertyName = strPropertyName;
			m_strBrokenDescription = strBrokenDescription;
		}
		#endregion Construction

		#region Public Properties
		public string PropertyName
		{
			get { return m_strPropertyName; }
			set { m_strPropertyName = value; }
		}

		public string Description
		{
			get { return m_strBrokenDescription; }
			set { m_strBrokenDescription = value; }
		}
		#endregion Public Properties

		public override string ToString()
		{
			return Description;
		}

		/// <summary>
		/// Looks up a public property by name through reflection.
		/// </summary>
		public virtual bool Validate(object o)
		{
			PropertyInfo pi = o.GetType().GetProperty(m_strPropertyName);

			if (pi == null)
			{
				// A rule whose property name is not found counts as passed.
				return true;
			}

			try
			{
				return ValidateProperty(pi.GetValue(o, null));
			}
			catch (Exception)
			{
				// Any exception from the getter or the check counts as a failure.
				return false;
			}
		}
	}
}
