/*
 * Wraps a DevExpress checked list box so that it lists the members of one enum type, each shown by
 * its description text and holding the boxed enum value. PopulateItems must run first, because it
 * records the enum type in enumType, and GetCheckedValues and SetItemCheckState throw unless their
 * type argument matches it. Ctrl+A selects every row through the KeyDown handler that
 * InitializeComponent wires up.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace LogViewer
{
   
public class EnumCheckedListBox : DevExpress.XtraEditors.CheckedListBoxControl
    {
	
	public EnumCheckedListBox() {
		this.InitializeComponent();
	}
	
	public EnumCheckedListBox(IContainer container) {
		container.Add(this);
		this.InitializeComponent();
	}
	
	/// <summary>
	/// Set only by PopulateItems, so it is null until then and the typed methods throw for any
	/// TEnum.
	/// </summary>
	Type enumType;
	
	public void PopulateItems<TEnum>(CheckState checkState, params TEnum[] values) where TEnum : struct, IConvertible
        {

            // The struct and IConvertible constraints still admit non-enum types such as int, so
            // the enum check has to happen at run time.
            if (!typeof(TEnum).IsEnum)
            {
                throw new ArgumentException(StringTable.ReadString(59660));
            }

            enumType = typeof(TEnum);
            Items.Clear();

            // The values passed in are left out. For members A, B and C with values {B}, the list
            // holds A and C, both in checkState, and it replaces any earlier items.
            Items.AddRange(
            Enum.GetValues(enumType)
                   .Cast<TEnum>()
                   .Where(value => !values.Contains(value))
                   .Select(value => new DevExpress.XtraEditors.Controls.CheckedListBoxItem(value, 
                    MIPCommon.EnumDescriptionExtensions.GetDescription(value as Enum), 
                    checkState))
                    .ToArray());
        }


        public List<TEnum> GetCheckedValues<TEnum>()
        {
            if (enumType != typeof(TEnum))
            {
                throw new ArgumentException(StringTable.ReadString(59705));
            }


            List<TEnum> checkedValues =
                new List<TEnum>();


            // Only fully Checked items count, so Indeterminate items are skipped, and results keep
            // list order.
            foreach (var item in Items.Cast<DevExpress.XtraEditors.Controls.CheckedListBoxItem>().Where(listItem => listItem.CheckState == CheckState.Checked))
            {
                checkedValues.Add((TEnum)item.Value);
            }

            return checkedValues;
        }
	
	  void EnumCheckedListBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.A)
            {
                SelectAll();
            }
        }
	
	internal void SetItemCheckState<TEnum>(TEnum value,  CheckState checkState) where TEnum : struct, IConvertible, IComparable
        {

            if (enumType != typeof(TEnum))
            {
                throw new ArgumentException(StringTable.ReadString(59705));
            }


            // Equals compares the boxed item value by type and value, so only the item for the
            // matching member changes.
            foreach (var item in
                Items.Cast<DevExpress.XtraEditors.Controls.CheckedListBoxItem>().Where(listItem => value.Equals(listItem.Value)))
            {
                item.CheckState = checkState;
            }
        }
	
	
            protected override void Dispose(bool disposing) {
                if (disposing) {
                        if (components != null) {
                            components.Dispose();
                        }
                    }
                base.Dispose(disposing);
            }
	
	#region Windows Form Designer generated code

        	private void InitializeComponent() {
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// EnumCheckedListBox
			// 
			this.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EnumCheckedListBox_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

        }

        IContainer components;

        #endregion
    }
}
