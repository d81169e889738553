using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace LogViewer
{
  /// <summary>
  /// UI control that displays data in columns using binding source that Implements IList interface
  /// </summary>
  public class SortableListView : ListView, IComparer
  {
    #region Private Fields
    /// <summary>
    /// Binding source container
    /// </summary>
    private BindingSource _dataSource;

    /// <summary>
    /// Current sort column index
    /// </summary>
    private int _sortColumn;
    #endregion Private Fields

    /// <summary>
    /// Initialize UI parameters
    /// </summary>
    public SortableListView()
    {
      View = View.Details;
      FullRowSelect = true;
      // This control is its own sorter. Compare reads DataSource, so sorting needs a bound source
      // with a property at _sortColumn.
      ListViewItemSorter = this;

      // Register for sort event
      ColumnClick += OnColumnClick;
    }

    /// <summary>
    /// Gets or sets the binding source that bind all the data to display in the UI
    /// </summary>
    [Category("Data")]
    [Description("Source of data for bound control")]
    [RefreshProperties(RefreshProperties.Repaint)]
    [AttributeProvider(typeof(IListSource))]
    [DefaultValue(null)]
    public BindingSource DataSource
    {
      get { return _dataSource; }
      set
      {
        if (_dataSource != null)
        {
          // Unregister for data change events
          _dataSource.ListChanged -= OnListChanged;
          // ListView.Clear removes all columns as well as all items. The new source therefore
          // starts with no columns.
          Clear();
        }
        // Update binding source
        _dataSource = value;
        if (value != null)
        {
          // Register for data change events
          _dataSource.ListChanged += OnListChanged;
          // Columns are built before rows, because each row's cells are placed by property
          // position.
          BindColumns();
          RefreshItems();
        }
      }
    }

    #region Private Methods

    /// <summary>
    /// This method is called when a binding source is set, and column names have changed.
    /// </summary>
    private void BindColumns()
    {
      try
      {
        SuspendLayout();
        // The finally blocks always pair ResumeBinding with this call, even if building fails.
        DataSource.SuspendBinding();

        // Begin from column 0
        _sortColumn = 0;

        // Initialize the columns
        CreateColumns();
      }
      finally
      {
        DataSource.ResumeBinding();
        ResumeLayout();
      }
    }

    /// <summary>
    /// When data in a list is changed, this refreshes the view
    /// </summary>
    private void RefreshItems()
    {
      try
      {
        SuspendLayout();
        DataSource.SuspendBinding();

        // Clear before filling rows
        Items.Clear();

        // Add the items
        PopulateRows();
      }
      finally
      {
        DataSource.ResumeBinding();
        ResumeLayout();
      }
    }

    /// <summary>
    /// Initialize the columns
    /// </summary>
    private void CreateColumns()
    {
      // Go through the properties once to create the columns
      foreach (PropertyDescriptor property in DataSource.GetItemProperties(null))
      {
        // The key check skips a property name that already has a column. Column order follows the
        // property descriptor order, which PopulateRows and Compare index by position.
        if (!Columns.ContainsKey(property.Name))
            {

            // "Name" is the internal key, "DisplayName" is the user-visible label.
            Columns.Add(property.Name, property.DisplayName);
            }
      }
    }

    /// <summary>
    /// Populate rows
    /// </summary>
    private void PopulateRows()
    {
      // Pick out the properties of interest
      PropertyDescriptorCollection properties = DataSource.GetItemProperties(null);

      // Go through the items to populate rows
      foreach (object item in DataSource.List)
      {
        // If item is a string, just add it simply
        if (item is string)
        {
          // A string item becomes a single-cell row with no Tag.
          Items.Add(((string)item));
          continue;
        }

        // Item is not a string so we need to use the property descriptors
        string[] texts = new String[properties.Count];
        // Go through each column
        for (int index = 0; index < texts.Length; index++)
        {
          // A null value becomes an empty cell. A row for { Name = null, Count = 3 } shows "" and
          // "3".
          object value = properties[index].GetValue(item);
          // If null, use empty string
          if (value == null) value = "";
          // Text is the value of the cell
          texts[index] = value.ToString();
        }

        // Create the item
        var listItem = Items.Add(new ListViewItem(texts));
        // The tag is the object being displayed in the row
        listItem.Tag = item;
      }
    }

    /// <summary>
    /// Compare two items
    /// </summary>
    public int Compare(object x, object y)
    {
      // _sortColumn indexes both the cells and the property descriptors, so the two must line up.
      string textX = ((ListViewItem) x).SubItems[_sortColumn].Text;
      string textY = ((ListViewItem) y).SubItems[_sortColumn].Text;

      // If column data type is datetime, then use it for comparison
      if (DataSource.GetItemProperties(null)[_sortColumn].PropertyType == typeof(DateTime))
      {
        // The dates are re-parsed from their displayed text with the current culture. A factor of
        // -1 reverses the order for Descending.
        return (Sorting == SortOrder.Descending ? -1 : 1)*DateTime.Compare(DateTime.Parse(textX),
                                                                           DateTime.Parse(textY));
      }
      else
        return (Sorting == SortOrder.Descending ? -1 : 1)*string.Compare(textX, textY);
    }

    #endregion Private Methods

    #region UI Event handlers

    /// <summary>
    /// Sort on column click 
    /// </summary>
    private void OnColumnClick(object sender, ColumnClickEventArgs e)
    {
      // Flip the sort order
      _sortColumn = e.Column;
      // The sort order always changes on a click, so the sort always runs again, even for a newly
      // chosen column. The first click from None gives Ascending. A different column keeps
      // flipping the direction instead of resetting it.
      Sorting = (Sorting == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending);
    }

    /// <summary>
    /// Event handler called when data changes on the binding source. We use this to update the data
    /// contained by the control.
    /// </summary>
    private void OnListChanged(object sender, ListChangedEventArgs e)
    {
      // Simplest to just reload the data entirely. We could look at the details in e.ListChangedType and decide whats the best way to deal with the event
      // ie update just the row that has changed, add/remove the row etc.
      RefreshItems();
    }

    #endregion UI Event handlers
  }
}
