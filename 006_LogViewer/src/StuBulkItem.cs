/*
 * Wraps one STUSlim as a row in a bulk-command list, adding a selection flag and the command's
 * response text and status. Only CommandResponse and CommandStatus raise PropertyChanged when set,
 * so bound views refresh just those two; changes to Selected or Stu go unannounced.
 */
using System;
using System.ComponentModel;
using MIPCommon.Domain;
using MIPCommon.RPCInterfaces.Processor;

namespace LogViewer
{
	public class StuBulkItem : INotifyPropertyChanged
	{
		private bool selected;

		private STUSlim stu;

		private string commandResponse;

		private EBulkCommandStatus commandStatus;

		private PropertyChangedEventHandler propertyChanged;

		public StuBulkItem(STUSlim stu)
		{
			this.stu = stu;
		}

		public bool Selected
		{
			get
			{
				return selected;
			}
			set
			{
				selected = value;
			}
		}

		public STUSlim Stu
		{
			get
			{
				return stu;
			}
			set
			{
				stu = value;
			}
		}

		/// <summary>
		/// Read from the current Stu on every access, so assigning Stu changes these values without
		/// raising PropertyChanged.
		/// </summary>
		public Guid StuID => Stu.ID;

		public string ClientCode => Stu.ClientCodeString;

		public string STUName => Stu.STUName;

		public string CommandResponse
		{
			get
			{
				return commandResponse;
			}
			set
			{
				commandResponse = value;
				RaisePropertyChanged("CommandResponse");
			}
		}

		public EBulkCommandStatus CommandStatus
		{
			get
			{
				return commandStatus;
			}
			set
			{
				commandStatus = value;
				RaisePropertyChanged("CommandStatus");
			}
		}

		public event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				PropertyChangedEventHandler current = this.propertyChanged;
				PropertyChangedEventHandler propertyChangedEventHandler;
				// Lock-free add: combine with the snapshot and publish only if the field still
				// holds it; otherwise CompareExchange returns the newer list and the loop retries,
				// so concurrent subscriptions are not lost.
				do
				{
					propertyChangedEventHandler = current;
					PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedEventHandler, value);
					current = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, value2, propertyChangedEventHandler);
				}
				while (current != propertyChangedEventHandler);
			}
			remove
			{
				PropertyChangedEventHandler current = this.propertyChanged;
				PropertyChangedEventHandler propertyChangedEventHandler;
				do
				{
					propertyChangedEventHandler = current;
					PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedEventHandler, value);
					current = System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, value2, propertyChangedEventHandler);
				}
				while (current != propertyChangedEventHandler);
			}
		}

		protected void RaisePropertyChanged(string propertyName)
		{
			PropertyChangedEventArgs e = new PropertyChangedEventArgs(propertyName);
			// The field is read once, so a concurrent removal cannot slip between the null check
			// and the call.
			this.propertyChanged?.Invoke(this, e);
		}
	}
}
