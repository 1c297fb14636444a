/*
 * Keeps one XML chat log per Bluetooth device in a "Chats" folder beside the executable. Each log
 * holds a chat element whose message children are added newest first. PrepareLogFile builds the
 * log path from a unit's device address, creates the file if it is missing, and stores that path
 * in LogFilePath. AppendMessage then adds messages to that file. AppendAttachment computes the
 * path for whichever unit sent a file, writes an entry holding text taken from that file, and
 * raises LogChanged. Every method reloads or rebuilds the shared chat document, so nothing is
 * carried in memory between calls.
 */
using System;
using System.IO;
using System.Xml;
using System.Reflection;
using System.Windows.Forms;

namespace RenveRel.KeepBluechattin
{
	#region ChatLog [internal static class]
	
	/// <summary>
	/// Shared static state: LogFilePath points at the device last set by PrepareLogFile, and
	/// AppendMessage writes to it.
	/// </summary>
	internal static class ChatLog
	{
		/// <summary>
		/// The Chats folder path; AppendAttachment and PrepareLogFile recompute it on each call.
		/// </summary>
		static string path;
		static string chatFileName = "Chats";
		internal static string LogFilePath;

		private static GUnit currentUnit;
		
		/// <summary>
		/// Shared document replaced by each writer method; it only holds data during the call that
		/// loaded it.
		/// </summary>
		private static XmlDocument chat;

		public static event EventHandler LogChanged;

		// Xml Structute:
		//
		// <xml-stylesheet ... href="Style.xsl"/>
		// 
		// <chat>
		//   <message>
		//     <sender>Sender Name</sender>
		//     <text>Message Text</text>
		//     <format>Message Format</format>
		//     <date>Date</date>
		//     <attach>File Name</attach>
		//   </message>
		// </chat>
		
		// Add new message to chat file
		public static void AppendMessage( string who, string msg, string format )
		{
			// open chat file
			chat = new XmlDocument();
			
			// The file is reloaded on every call, so entries written in between by
			// AppendAttachment are kept rather than overwritten.
			try{ chat.Load( LogFilePath ); }
			catch( Exception ex ){ MessageBox.Show( ex.Message ); }

			// create new message
			XmlElement message = chat.CreateElement("message");
			
			// append it on the top
			chat.DocumentElement.PrependChild( message );

			// Unlike AppendAttachment, no attach element is written; the child order sender, text,
			// format, date follows the AppendChild order below.
			XmlElement sender = chat.CreateElement("sender");
			XmlElement text   = chat.CreateElement("text");
			XmlElement formatElement = chat.CreateElement("format");
			XmlElement date   = chat.CreateElement("date");
			
			XmlText senderText = chat.CreateTextNode( who );
			XmlText textText   = chat.CreateTextNode( msg );
			XmlText formatText = chat.CreateTextNode( format );
			// DateTime.ToString with no format uses the current culture, so the stored date text
			// depends on the machine's regional settings.
			XmlText dateText   = chat.CreateTextNode( DateTime.Now.ToString() );
			
			message.AppendChild( sender );
			message.AppendChild( text   );
			message.AppendChild( formatElement );
			message.AppendChild( date   );
			
			sender.AppendChild( senderText );
			text.AppendChild( textText     );
			formatElement.AppendChild( formatText );
			date.AppendChild( dateText     );
			
			chat.Save( LogFilePath );		

		}
		//end add message
		public static void OnLogChanged ( object sender, System.EventArgs e)
		{
			// With no subscribers the event delegate is null, and invoking it would throw.
			if (LogChanged != null)
			{
				LogChanged(sender,e);
			}
		}

		/// <summary>
		/// Returns the text to store for a received file, chosen by its extension; for example a
		/// .vnt line "BODY:hello" yields "hello".
		/// </summary>
		private static String ExtractCardInformation(String fileName)
		{
			//
			// This functions reads cards (*.vcf) and notes (*.vnt) from file and
			// takes attributes that we need
			//
			// NAME for cards
			// Body for Notes
			//

			string ext = Path.GetExtension(fileName).TrimStart('.');   // file extension without dot

			try
			{
				// The comparison is case-sensitive, so an extension such as "VCF" falls to the
				// default branch.
				switch (ext)
				{
					case "vcf":
						using (StreamReader reader = File.OpenText(fileName))
						{
							while (!reader.EndOfStream)
							{
								string UserName = reader.ReadLine();
								// The first line starting with "N:" wins; "N:a;b" yields "a;b".
								if (UserName.StartsWith("N:"))
								{
									return UserName.Substring(2);
								}
							}
						}
						// Reached only when no "N:" line exists, which leads to the "Unknown"
						// result at the end.
						break;
					case "vnt":
						using (StreamReader reader = File.OpenText(fileName))
						{
							while (!reader.EndOfStream)
							{
								string NoteData = reader.ReadLine();
								if (NoteData.StartsWith("BODY:"))
								{
									return NoteData.Substring(5);
								}
							}
						}
						break;
					// A file with no extension is read whole, like a .txt file.
					case "":
					case "txt":
						using (StreamReader reader = File.OpenText(fileName))
						{
							return reader.ReadToEnd();
						}
					default:
						return "Unknown: " + Path.GetFileName(fileName);
				}
			}
			catch (Exception ex)
			{
				// Read errors become the stored text instead of propagating, so the log entry is
				// still written.
				return "Error: " + ex.Message;
			} 
			return "Unknown: " + Path.GetFileName(fileName);
		}

		// Add inbox message to chat file
		public static void AppendAttachment(GUnit unit, string filePath)
		{
			// Writes to the sending unit's log without changing LogFilePath or currentUnit.
			path = Path.Combine( Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), chatFileName );
			if (!Directory.Exists(path))
			{
				Directory.CreateDirectory(path);
			}		


			// The name is the device address with colons removed, the same rule PrepareLogFile
			// uses, so both methods address the same file for a unit.
			string logFile = Path.Combine(path,
				unit.mDevice.DeviceAddress.ToString().Replace(":","") + ".xml" );
			
	
			chat = new XmlDocument();
			if (!File.Exists(logFile))
			{
				XmlDeclaration xmldecl = chat.CreateXmlDeclaration("1.0", "utf-8", null);
			
				// The href is relative to the Chats folder, so it points at Style.xsl in the
				// executable's folder.
				XmlProcessingInstruction xslt = 
					chat.CreateProcessingInstruction("xml-stylesheet", "type=\"text/xsl\" href=\"../Style.xsl\"");
			
				XmlElement chatNode = chat.CreateElement("chat");
				chatNode.SetAttribute("name", "Chat with " + unit.mName );
			
				// DocumentElement is still null, so InsertBefore appends; the declaration then
				// goes before the instruction, giving declaration, stylesheet, chat.
				chat.InsertBefore( xslt, chat.DocumentElement );
				chat.InsertBefore( xmldecl, xslt );
				chat.AppendChild( chatNode );
			}
			else
				// open chat file
			{
				chat.Load(logFile);
			}
			// create new message
			XmlElement message = chat.CreateElement("message");
			
			// append it on the top
			chat.DocumentElement.PrependChild( message );

			XmlElement sender = chat.CreateElement("sender");
			XmlElement text   = chat.CreateElement("text");
			XmlElement format = chat.CreateElement("format");
			XmlElement date   = chat.CreateElement("date");
			XmlElement attach = chat.CreateElement("attach");
			
			XmlText senderText = chat.CreateTextNode( unit.mName );
			XmlText textText   = chat.CreateTextNode( ExtractCardInformation(filePath) );
			// Stores the extension without its dot, e.g. "vcf".
			XmlText formatText = chat.CreateTextNode( Path.GetExtension(filePath).TrimStart('.') );
			XmlText dateText   = chat.CreateTextNode( DateTime.Now.ToString() );
			XmlText attachText = chat.CreateTextNode( Path.GetFileName(filePath) );
			
			message.AppendChild( sender );
			message.AppendChild( text   );
			message.AppendChild( format );
			message.AppendChild( date   );
			message.AppendChild( attach );
			
			sender.AppendChild( senderText );
			text.AppendChild( textText     );
			format.AppendChild( formatText );
			date.AppendChild( dateText     );
			attach.AppendChild( attachText );
			
			chat.Save( logFile );		
			// Listeners receive a new, unrelated object as the sender.
			OnLogChanged(new object(), new EventArgs());
		}

		/// <summary>
		/// Makes unit the target of later AppendMessage calls. AppendAttachment writes the
		/// sender's log without moving LogFilePath.
		/// </summary>
		public static void PrepareLogFile(GUnit unit)
		{
			// Sets the target used by later AppendMessage calls.
			currentUnit = unit;
			path = Path.Combine( Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), chatFileName );
			if (!Directory.Exists(path))
			{
				Directory.CreateDirectory(path);
			}		
			LogFilePath = Path.Combine(path,
				currentUnit.mDevice.DeviceAddress.ToString().Replace(":","") + ".xml" );
		
	
			chat = new XmlDocument();
			if (!File.Exists(LogFilePath))
			{
				XmlDeclaration xmldecl = chat.CreateXmlDeclaration("1.0", "utf-8", null);
			
				XmlProcessingInstruction xslt = 
					chat.CreateProcessingInstruction("xml-stylesheet", "type=\"text/xsl\" href=\"../Style.xsl\"");
			
				XmlElement chatNode = chat.CreateElement("chat");
				chatNode.SetAttribute("name", "Chat with " + unit.mName );
			
				chat.InsertBefore( xslt, chat.DocumentElement );
				chat.InsertBefore( xmldecl, xslt );
				chat.AppendChild( chatNode );

				// The file is only saved when it is new; an existing log is left as it is and is
				// not loaded here.
				chat.Save( LogFilePath );
			}
		}
	}
	
	#endregion
}
