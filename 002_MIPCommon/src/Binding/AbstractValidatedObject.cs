/*
 * Gives derived objects validation through a list of rules, each checking one property by name,
 * and reports the failing rules through IsValid and IDataErrorInfo. The list is built once, on the
 * first query, by CreateValidationRules. Every later query re-runs the matching rules against the
 * object's current state, so results always reflect the latest property values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.ComponentModel;
using System.Collections.ObjectModel;

namespace MIPCommon.Binding
{
	/// <summary>
	/// Abstract base class that implements logic for validation when subclassing
	/// </summary>
	[Serializable]
	public abstract class AbstractValidatedObject : INotifyPropertyChanged, IDataErrorInfo
	{
		#region Data Members
		/// <summary>
		/// Not serialized, so a deserialized object starts with a null list, and
		/// EnsureValidationRulesCollection rebuilds it on the next query.
		/// </summary>
		[NonSerialized()]
		private List<AbstractValidationRule> m_validationRuleSet;
		[field: NonSerialized()]
		public virtual event PropertyChangedEventHandler PropertyChanged;
		#endregion Data Members

		#region Construction
		public AbstractValidatedObject()
		{
			// do nothing
		}
		#endregion Construction

		#region Methods

		/// <summary>
		/// Override to supply the rules. It is called once per instance while the cached list stays
		/// non-null. The default empty list means no rule can fail, so IsValid is true.
		/// </summary>
		protected virtual List<AbstractValidationRule> CreateValidationRules()
		{
			return new List<AbstractValidationRule>();
		}

		public virtual ReadOnlyCollection<AbstractValidationRule> GetBrokenValidationRules()
		{
			EnsureValidationRulesCollection();
			return m_validationRuleSet.FindAll((AbstractValidationRule arov) => { return !arov.Validate(this); }).AsReadOnly();
		}

		private void EnsureValidationRulesCollection()
		{
			if (m_validationRuleSet == null)
			{
				m_validationRuleSet = CreateValidationRules();
			}
		}

		public virtual ReadOnlyCollection<AbstractValidationRule> GetBrokenValidationRules(string strPropertyName)
		{
			EnsureValidationRulesCollection();
			// Rules are chosen by case-sensitive string equality on PropertyName. A column name
			// that matches no rule gives an empty collection.
			return m_validationRuleSet.FindAll((AbstractValidationRule arov) => { return arov.PropertyName.Equals(strPropertyName) && !arov.Validate(this); }).AsReadOnly();
		}

		#region Validation Properties
		[Browsable(false)]
		public virtual bool IsValid
		{
			get
			{
				return GetBrokenValidationRules().Count == 0;
			}
		}
		#endregion Validation Properties

		#region INotifyPropertyChanged

		protected void RaisePropertyChanged(string strPropertyName)
		{
			PropertyChangedEventArgs e = new PropertyChangedEventArgs(strPropertyName);
			PropertyChangedEventHandler h = PropertyChanged;

			if (h != null)
			{
				h(this, e);
			}
		}

		#endregion INotifyPropertyChanged

		#region IDataErrorInfo (util)

		string IDataErrorInfo.Error
		{
			get
			{
				return GetErrorStringFromBrokenRulesCollection(GetBrokenValidationRules());
			}
		}

		string IDataErrorInfo.this[string columnName]
		{
			get
			{
				return GetErrorStringFromBrokenRulesCollection(GetBrokenValidationRules(columnName));
			}
		}

		/// <summary>
		/// Each broken rule contributes its Description followed by Environment.NewLine. For
		/// example, rules "A" and "B" give "A" + NewLine + "B" + NewLine. No broken rules gives an
		/// empty string, which IDataErrorInfo consumers treat as no error.
		/// </summary>
		private string GetErrorStringFromBrokenRulesCollection(ReadOnlyCollection<AbstractValidationRule> brokenRules)
		{
			StringBuilder sbReturn = new StringBuilder();

			foreach (AbstractValidationRule av in brokenRules)
			{
				sbReturn.Append(av.Description).Append(Environment.NewLine);
			}

			return sbReturn.ToString();
		}
		#endregion IDataErrorInfo
		#endregion Methods
	}
}
