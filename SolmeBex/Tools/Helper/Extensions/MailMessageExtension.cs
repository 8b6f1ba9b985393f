using System.Net.Mail;
using System.Reflection;
using SolmeBex.Tools.Helper.DataTypes.Emails;

namespace SolmeBex.Tools.Helper.Extensions
{
	/// <summary>
	/// Diese Klasse enthält Extensions für das MailMessage Objekt
	/// </summary>
	public static class MailMessageExtension
	{
		public static void Save(this MailMessage Message, string filePathName)
		{
			// MailWriter and the non-public SendAsync and Close are found by reflection; their names
			// and signatures belong to the framework's internals, and a member that is missing
			// gives a null and a NullReferenceException.
			Assembly assembly = typeof(SmtpClient).Assembly;
			System.Type _mailWriterType = assembly.GetType("System.Net.Mail.MailWriter");

			// FileMode.Create overwrites an existing file.
			using (var _fileStream = new System.IO.FileStream(filePathName, System.IO.FileMode.Create))
			{
				// Get reflection info for MailWriter contructor
				var _mailWriterConstructor = _mailWriterType.GetConstructor(
					BindingFlags.Instance | BindingFlags.NonPublic,
					null,
					new[] { typeof(System.IO.Stream), typeof(bool) },
					null);

				// Construct MailWriter object with our FileStream; no SMTP dot-stuffing in a file
				var _mailWriter = _mailWriterConstructor.Invoke(new object[] { _fileStream, false });
				
				// Get reflection info for SendAsync<SyncReadWriteAdapter>() method on MailMessage
				var _sendMethod = typeof(MailMessage).GetMethod(
					"SendAsync",
					BindingFlags.Instance | BindingFlags.NonPublic).MakeGenericMethod(assembly.GetType("System.Net.SyncReadWriteAdapter"));

				// Call method passing in MailWriter (sendEnvelope, allowUnicode), synchronously
				((System.Threading.Tasks.Task)_sendMethod.Invoke(
					Message,
					BindingFlags.Instance | BindingFlags.NonPublic,
					null,
					new object[] { _mailWriter, true, false, System.Threading.CancellationToken.None },
					null)).GetAwaiter().GetResult();

				// Finally get reflection info for Close() method on our MailWriter
				var _closeMethod = _mailWriter.GetType().GetMethod(
					"Close",
					BindingFlags.Instance | BindingFlags.NonPublic);

				// Call close method
				_closeMethod.Invoke(
					_mailWriter,
					BindingFlags.Instance | BindingFlags.NonPublic,
					null,
					new object[] { },
					null);
			}
		}

		/// <summary>
		/// Speichert die vollständige Mail als XML Datei
		/// </summary>
		/// <param name="message"></param>
		/// <param name="fileNamePath"></param>
		public static void SaveAsXml(this System.Net.Mail.MailMessage message, string fileNamePath)
		{
			TransferMailMessage tmm = new TransferMailMessage(message);
			string mo = tmm.ToXml();
			System.IO.File.WriteAllText(fileNamePath, mo);
		}

		/// <summary>
		/// Lädt eine XML-Datei als MailMessage
		/// </summary>
		/// <param name="message"></param>
		/// <param name="fileNamePath"></param>
		/// <returns></returns>
		public static System.Net.Mail.MailMessage LoadAsXml(this System.Net.Mail.MailMessage message, string fileNamePath)
		{
			string load = System.IO.File.ReadAllText(fileNamePath);
			// The message parameter is not read; the mail comes only from the file.
			TransferMailMessage tmm = load.ToObjectFromXml<TransferMailMessage>();

			return tmm.MailMessage;
		}
	}
}
