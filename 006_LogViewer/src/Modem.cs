using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LogViewer
{
    /// <summary>
    /// Console-like control hosting a RichTextBox. Allows user to enter text and type over anywhere on in the existing text
    /// except where the preceding string is >: (See prefix)
    /// Disables key input when a message is in the process of sending
    /// </summary>

	public class ConsolePanel : UserControl
    {
        private const string Prefix = ">:";

        public ConsolePanel()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates textBox.
            ResetPrompt();
        }

        #region Event Delegates        
        /// <summary>
        /// Occurs when a command has been recieved        
        /// </summary>
        public event EventHandler<MessageEventArgs2> MessageReceived;
        /// <summary>
        /// <see cref="MessageReceived"/>
        /// </summary>
        /// <param name="message"></param>
        private void OnMessageReceived(string message)
        {
            // The local copy keeps a handler removed after the null check from causing a null
            // call.
            EventHandler<MessageEventArgs2> handler = MessageReceived;
            if (handler != null)
                handler(this, new MessageEventArgs2(message));
        }

        private bool asynchronous = true;

        public bool Asynchronous
        {
            get { return asynchronous; }
            set { asynchronous = value; }
        }

        /// <summary>
        /// Occurs when the user presses the escape key.
        /// </summary>
        public event EventHandler EscapePressed;
        /// <summary>
        /// <see cref="EscapePressed"/>
        /// </summary>
        private void OnEscapePressed()
        {
            EventHandler handler = EscapePressed;
            if (handler != null)
                handler(this, new EventArgs());
        }

        #endregion Event Delegates

        /// <summary>
        /// Appends text to the control in a specific color
        /// </summary>
        /// <param name="strVal"></param>
        /// <param name="colorVal"></param>
        /// <returns></returns>
        public Int32 AppendLine(string strVal, Color colorVal)
        {
            if (InvokeRequired)
            {
                // Marshals to the UI thread. Any non-Int32 result is reported as -1.
                object returnValue = Invoke(new AppendLineDelegate(AppendLine), new object[] { strVal, colorVal });

                if (returnValue is Int32)
                    return (Int32)returnValue;
                else
                    return -1;
            }

            // store current selection
            var selectionStart = textBox.SelectionStart;

            // get last line address
            var lastLine = textBox.GetLineFromCharIndex(textBox.Text.Length);
            
            var lineIndex = Math.Max(0, lastLine);

            // set selection to last line
            textBox.Select(textBox.GetFirstCharIndexFromLine(lineIndex), 0);

            // set color for line to write onto
            textBox.SelectionColor = colorVal;

            // write last messages
            textBox.SelectedText = string.Format(StringTable.ReadString(81049), strVal);

            // Text goes in at the start of the last line, above the line being typed. The returned
            // index is the line where it started.
            return lineIndex;
        }

        #region Public Functions

        /// <summary>
        /// Clears the sending state and resets the typing field
        /// </summary>
        internal void ClearBusy()
        {
            // Needed to unlock input when Asynchronous is false.
            isSending = false;

            ResetPrompt();
        }

        #endregion Public Functions

        private bool isSending = false;

        #region Private Functions

        /// <summary>
        /// Writes the prompt on the last line and sets the cursor to the end
        /// of the control
        /// </summary>
        private void ResetPrompt()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(ResetPrompt));
                return;
            }

            // clear last type message and set a new one
            SetLastLine(StringTable.ReadString(81060));
        }

        /// <summary>
        /// Clears out the given line and replaces it with the passed text
        /// </summary>
        /// <param name="lineIndex"></param>
        /// <param name="strVal"></param>
        /// <param name="colorVal"></param>
        private void ReplaceLine(int lineIndex, string strVal, Color colorVal)
        {
            // min is 0
            lineIndex = Math.Max(0, lineIndex);

            // get line bounds
            var startIndex = textBox.GetFirstCharIndexFromLine(lineIndex);

            // GetFirstCharIndexFromLine returns -1 past the last line, giving -2 here, so the last
            // line runs to the end of the text.
            var endIndex = textBox.GetFirstCharIndexFromLine(lineIndex + 1) - 1;

            if (endIndex < 0)
                endIndex = textBox.Text.Length;

            //clear out last typing area
            var length = endIndex - startIndex;
            // The selection stops before the line's newline, so the line count does not change.
            textBox.Select(startIndex, length);
            textBox.SelectionColor = colorVal;
            textBox.SelectedText = strVal;

            // reset
            textBox.Select(textBox.Text.Length, 0);
            // Restores the default colour so that later typing is not drawn in colorVal.
            textBox.SelectionColor = textBox.ForeColor;
        }

        /// <summary>
        /// Sets the string to the last line in the text area
        /// </summary>
        /// <param name="strVal"></param>
        private void SetLastLine(string strVal)
        {
            ReplaceLine(textBox.GetLineFromCharIndex(textBox.Text.Length), strVal, textBox.ForeColor);
        }

        /// <summary>
        /// "Quarantines" the cursor to the > or >: region.
        /// Similar to a console window's non-editible text
        /// </summary>
        private void QuarantineCursor()
        {
            int column = textBox.SelectionStart - textBox.GetFirstCharIndexOfCurrentLine();
            int lastLineIndex = textBox.GetLineFromCharIndex(textBox.Text.Length);

            // Moves the caret to the end when it is on an earlier line or inside the leading
            // string, before the key acts.
            if ((textBox.GetLineFromCharIndex(textBox.SelectionStart) < lastLineIndex) || (column < StringTable.ReadString(81060).Length))
                textBox.SelectionStart = textBox.Text.Length;
        }

        /// <summary>
        /// Grabs the a line to parse when the return key is pressed. It also disables key input when a message is in the process of sending.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == KeyEscape)
                OnEscapePressed();

            // Escape is checked first, so EscapePressed is raised even while a command is sending.
            if (isSending)
            {
                e.Handled = true;
                return;
            }

            if (e.KeyChar == '\r')
            {
                // RichEdit has added the line break by now; Mono's text box adds it after KeyPress,
                // so it is added here instead.
                if (!textBox.Text.EndsWith("\n"))
                {
                    textBox.AppendText("\n");
                    e.Handled = true;
                }

                // get last complete command
                var command = textBox.Lines[textBox.Lines.Length - 2];

                if (command.StartsWith(StringTable.ReadString(81060)))
                    command = command.Remove(0, StringTable.ReadString(81060).Length);

                // write command
                ReplaceLine(textBox.GetLineFromCharIndex(textBox.Text.Length) - 1,
                    command,
                    Color.Green);

                // Lets the green line repaint before SendCommand, whose handler runs on the UI
                // thread when Asynchronous is false.
                Application.DoEvents();

                // send command
                SendCommand(command);
            }

            // Only reached when not sending. Drops the history position and clears the typed line.
            if (e.KeyChar == KeyEscape)
            {
                selectedNode = null;
                SetLastLine(StringTable.ReadString(81060));
            }
        }

        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (isSending)
            {
                e.Handled = true;
                return;
            }

			// Skipped while Control is held, so shortcuts such as Ctrl+C still work from earlier
			// lines.
			if (!e.Control)
            {
                if (IsCursorKey(e.KeyValue))
                    QuarantineCursor();
            }

            // move to end on return key press
            if (KeyReturn == e.KeyValue)
            {
                textBox.Select(textBox.Text.Length, 0);
                return;
            }
            else if (KeyUp == e.KeyValue)
            {
                // up arrow
                HistoryPrevious();
                e.Handled = true;
                return;
            }
            else if (KeyDown == e.KeyValue)
            {
                // down arrow key
                HistoryNext();
                e.Handled = true;
                return;
            }

            // if the user presses any of the following keys, check to see if they;re aiming
            // to type over a prefix
            if (IsEditKey(e.KeyValue))
            {
                var column = textBox.SelectionStart - textBox.GetFirstCharIndexOfCurrentLine();

                // if doing a left arrow or backspace operation, then don't allow move into the readonly zone
                if ((KeyLeft == e.KeyValue || KeyBack == e.KeyValue) && (column < (StringTable.ReadString(81060).Length + 1)))
                {
                    e.Handled = true;
                }
                else if ((KeyDelete == e.KeyValue) && (column < StringTable.ReadString(81060).Length))
                {
                    e.Handled = true;
                }
            }

            if (e.Control && e.KeyCode == Keys.V)
            {
                // This runs before the box handles Ctrl+V, so the paste sees only plain text. It
                // also replaces what other applications find on the clipboard.
                if (Clipboard.ContainsText(TextDataFormat.Html) || Clipboard.ContainsText(TextDataFormat.Rtf))
                    // quarantine the user from dumping undesirable text into the control
                    Clipboard.SetText(Clipboard.GetText(), TextDataFormat.Text);
            }
        }

        /// <summary>
        /// Helper routine to determine which keys are allow
        /// </summary>
        /// <param name="keyDataVal"></param>
        /// <returns></returns>
        private bool IsCursorKey(int keyDataVal)
        {
            return ((KeyBack == keyDataVal)
                || (KeyDelete == keyDataVal)
                || (KeyReturn == keyDataVal)
                || (KeyEscape == keyDataVal)
                || !char.IsControl((char)keyDataVal));
        }

        /// <summary>
        /// <see cref="IsCursorKey"/>
        /// </summary>
        /// <param name="keyDataVal"></param>
        /// <returns></returns>
        private bool IsEditKey(int keyDataVal)
        {
            return ((KeyLeft == keyDataVal) || (KeyBack == keyDataVal) || (KeyDelete == keyDataVal));
        }

        /// <summary>
        /// Records the command in the history and raises MessageReceived, asynchronously if enabled
        /// </summary>
        /// <param name="command"></param>
        private void SendCommand(string command)
        {
            // Empty commands are not stored, and history navigation is left where it was.
            if (command.Length > 0)
            {
                // reset selectednode
                selectedNode = null;

                // append command
                commandHistory.AddLast(new LinkedListNode<string>(command));
            }
            
            // Set even for an empty command. The asynchronous path clears it after the handler
            // returns. The synchronous path leaves it set until ClearBusy.
            isSending = true;

            if (asynchronous)
            {
                // send outbound message
                new MethodInvoker(delegate
                {
                    try
                    {
                        this.OnMessageReceived(command);
                    }
                    finally
                    {
                        isSending = false;
                        ResetPrompt();
                    }
                }).BeginInvoke(null, null);
            }
            else
            {
                OnMessageReceived(command);
            }
        }

        /// <summary>
        /// Starts at the oldest entry, then moves newer. Stepping past the newest gives null, which
        /// shows only the leading string, and the next press starts over.
        /// </summary>
        private void HistoryNext()
        {
            // check command buffer
            if (commandHistory.Count == 0)
                return;
            else if (selectedNode == null)
                selectedNode = commandHistory.First;
            else
                selectedNode = selectedNode.Next;

            SetLastLine(StringTable.ReadString(81060) +
                ((selectedNode != null) ? selectedNode.Value : ""));
        }

        /// <summary>
        /// Starts at the newest entry, then moves older. Past the oldest it behaves as HistoryNext
        /// does past the newest.
        /// </summary>
        private void HistoryPrevious()
        {
            // check command buffer
            if (commandHistory.Count == 0)
                return;
            else if (selectedNode == null)
                selectedNode = commandHistory.Last;
            else
                selectedNode = selectedNode.Previous;

            SetLastLine(StringTable.ReadString(81060) +
                ((selectedNode != null) ? selectedNode.Value : ""));
        }

        #endregion Private Functions

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // textBox
            // 
            this.textBox.BackColor = System.Drawing.Color.Black;
            this.textBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox.Font = new System.Drawing.Font(StringTable.ReadString(6173), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.textBox.ForeColor = System.Drawing.Color.LightGray;
            this.textBox.Location = new System.Drawing.Point(0, 0);
            this.textBox.Name = StringTable.ReadString(81065);
            this.textBox.Size = new System.Drawing.Size(560, 296);
            this.textBox.TabIndex = 0;
            this.textBox.Text = "";
            this.textBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
            this.textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // ConsolePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBox);
            this.Name = StringTable.ReadString(81090);
            this.Size = new System.Drawing.Size(560, 296);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.RichTextBox textBox;
        private System.ComponentModel.IContainer components;
        #endregion

        private LinkedList<string> commandHistory = new LinkedList<string>();
        private LinkedListNode<string> selectedNode = null;

        private const int KeyLeft = (int)Keys.Left;
        private const int KeyUp = (int)Keys.Up;
        private const int KeyDown = (int)Keys.Down;
        private const int KeyBack = (int)Keys.Back;
        private const int KeyDelete = (int)Keys.Delete;
        private const int KeyReturn = (int)Keys.Return;
        private const int KeyEscape = (int)Keys.Escape;
        private delegate int AppendLineDelegate(string strVal, Color colorVal);
    }

    /// <summary>
    /// .NET Version
    /// </summary>
    public class MessageEventArgs2 : EventArgs
    {
        private string message = string.Empty;

        public MessageEventArgs2(string message)
        {
            this.message = message;
        }

        public string Message
        {
            get { return message; }
        }
    }
}
