using System.Windows.Forms;

namespace LogViewer
{
	/// <summary>
	/// The password prompt for a remote ping from the bulk command panel.
	/// </summary>
	public class PasswordPromptForm2 : PasswordPromptForm3
	{
		/// <summary>
		/// Returns the password entered, or null when the prompt is cancelled.
		/// </summary>
		public static string ShowPrompt()
		{
			using (PasswordPromptForm2 prompt = new PasswordPromptForm2())
			{
				prompt.Message = "Enter the password for the remote ping.";
				return prompt.ShowDialog() == DialogResult.OK ? prompt.Password : null;
			}
		}
	}
}
