/*
 * Declares managed bindings to a native email library for sending over SMTP, retrieving over POP3,
 * and building or reading messages and their MIME parts. Sessions, messages and MIME entities
 * exist only as opaque IntPtr handles. Callers receive a handle through a ref IntPtr parameter of
 * a create, allocate, load or get call, then pass it by value to the other functions. Every import
 * returns an int status, and the constants give names to positive outcomes, negative errors and
 * option flags. None of the imports set CharSet, so string parameters and StringBuilder buffers
 * use the default ANSI marshaling.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;		

namespace BraraFen
{
	/// <summary>
	/// Holds only nested types, constants and static extern methods, so every call goes straight to
	/// the native library with no managed state or wrapping in between.
	/// </summary>
	public class Lteml
	{
		/// <summary>
		/// The private constructor blocks instances, because nothing here works on instance data.
		/// </summary>
		private Lteml()
		{
		}
		#region Type Declaration
		/// <summary>
		/// Native code may call this delegate and the two below during an operation. The delegate
		/// instance must therefore stay referenced in managed code for as long as native code may
		/// still invoke it, or the garbage collector can reclaim it.
		/// </summary>
		public delegate int LTWAINSOURCECALLBACK( IntPtr hSession, ref IntPtr pSource, IntPtr pUserData );
		/// <summary>
		/// Passed to the SMTP send functions below. The int return goes back to native code, and
		/// the two counts let a caller compute progress, e.g. 2048 of 8192 bytes is 25 percent.
		/// </summary>
		public delegate int SMTPSTATUSCALLBACK( IntPtr hSmtpSession, int uBytesSent, int uTotalSize, IntPtr pUserData );
		/// <summary>
		/// Unlike the SMTP callback it reports no total, so progress is a running byte count only;
		/// POP3 message sizes come from the size queries below.
		/// </summary>
		public delegate int POP3STATUSCALLBACK( IntPtr hPop3Session, int uBytesReceived, IntPtr pUserData );
		//Structure
		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct MESSAGEID
		{
			/// <summary>
			/// Pack=1 with sequential layout places this int and the inline array back to back with
			/// no padding, so the struct occupies 4 + 71 = 75 bytes.
			/// </summary>
			public int uMsgNumber;
			/// <summary>
			/// ByValArray embeds 71 bytes directly in the struct instead of storing a pointer, so
			/// the array must hold exactly 71 elements when the struct is marshaled.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray,SizeConst=71)]
			public byte[] szMsgID;
			/// <summary>
			/// C# structs of this style cannot declare a parameterless constructor, so an unused
			/// int parameter selects this one; the default value would leave szMsgID null.
			/// </summary>
			public MESSAGEID(int dummy)
			{
				uMsgNumber = 0;
				// Allocates the array at the exact SizeConst length that the marshaler expects for
				// the inline field.
				szMsgID = new byte[71];
			}
		};
		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct MESSAGESIZE
		{
			/// <summary>
			/// A message number paired with its size, laid out as two consecutive ints (8 bytes
			/// with Pack=1).
			/// </summary>
			public int uMsgNumber;
			public int uMsgSize;
			/// <summary>
			/// The dummy argument only picks this constructor; both fields start at zero, just as
			/// default(MESSAGESIZE) would.
			/// </summary>
			public MESSAGESIZE(int dummy)
			{
				uMsgNumber=0;
				uMsgSize = 0;
			}
		};
		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct MAILBOX
		{
			/// <summary>
			/// The strings are held as raw pointers rather than string, so whoever fills these
			/// fields owns the memory they point to and must keep it valid for the whole native
			/// call.
			/// </summary>
			public IntPtr pszEmailAddress;
			public IntPtr pszDisplayName;
			/// <summary>
			/// Produces a mailbox with both pointers zero, the same as default(MAILBOX).
			/// </summary>
			public MAILBOX(int dummy)
			{
				pszEmailAddress=IntPtr.Zero;
				pszDisplayName=IntPtr.Zero;
			}
		};
		[StructLayout(LayoutKind.Sequential, Pack=1)]
		public struct MIMEENTITY
		{
			/// <summary>
			/// Mixes pointer and int fields with Pack=1, so offsets follow declaration order with
			/// no alignment gaps; reordering or retyping a field changes what native code reads.
			/// </summary>
			public IntPtr pszEntityBody;
			/// <summary>
			/// Holds one of the BODY_FORMAT_* values, while pszFormat beside it is a separate
			/// string pointer.
			/// </summary>
			public int uFormat;
			public IntPtr pszFormat;
			public IntPtr pszCharSet;
			/// <summary>
			/// Holds one of the ENCODING_* values.
			/// </summary>
			public int uEncoding;
			public IntPtr pszDisplayName;
			public IntPtr pszDescription;
			/// <summary>
			/// Zeroes every pointer and both ints, leaving the caller to set the fields before
			/// passing the struct by ref to L_EmailAddMimeEntity.
			/// </summary>
			public MIMEENTITY(int dummy)
			{
				pszEntityBody=IntPtr.Zero;
				uFormat=0;
				pszFormat=IntPtr.Zero;
				pszCharSet=IntPtr.Zero;
				uEncoding=0;
				pszDisplayName=IntPtr.Zero;
				pszDescription=IntPtr.Zero;
			}
		};
		#endregion
		#region Constant Defined
		//Email Operation Error Code
		public const int EMAIL_VIEWDLG_CLOSED					= 8;
		public const int EMAIL_VIEWDLG_FORWARD					= 7;
		public const int EMAIL_VIEWDLG_REPLYALL					= 6;
		public const int EMAIL_VIEWDLG_REPLY					= 5;
		public const int EMAIL_COMPDLG_CANCELED					= 4;
		public const int EMAIL_COMPDLG_MESSAGE_UPDATED			= 3;
		public const int EMAIL_COMPDLG_MESSAGE_SENT				= 2;
		/// <summary>
		/// Non-error results are positive. 1 is plain success, and 2 through 8 name dialog
		/// outcomes, so a caller checks for a negative value to detect failure.
		/// </summary>
		public const int EMAIL_SUCCESS							= 1;

		/// <summary>
		/// Errors run from -1 to -21. A separate block starts at -100, so the codes are not one
		/// contiguous range.
		/// </summary>
		public const int EMAIL_ERR_ALLOC_MEMORY_FAILED			= -1;
		public const int EMAIL_ERR_SOCKET_ERROR					= -2;
		public const int EMAIL_ERR_RESOLVE_HOST_FAILED			= -3;
		public const int EMAIL_ERR_TIMEOUT						= -4;
		public const int EMAIL_ERR_FAILED						= -5;
		public const int EMAIL_ERR_CONNECTION_CLOSED			= -6;
		public const int EMAIL_ERR_UNEXPECTED_SERVER_RESPONSE	= -7;
		public const int EMAIL_ERR_AUTHENTICATION_FAILED		= -8;
		public const int EMAIL_ERR_NO_AUTHORS_SPECIFIED			= -9;
		public const int EMAIL_ERR_MUST_SPECIFY_SENDER			= -10;
		public const int EMAIL_ERR_NO_RECIPIENTS_SPECIFIED		= -11;
		public const int EMAIL_ERR_INVALID_DISPLAY_NAME			= -12;
		public const int EMAIL_ERR_INVALID_EMAIL_ADDRESS		= -13;
		public const int EMAIL_ERR_INVALID_PARAMETER			= -14;
		public const int EMAIL_ERR_INVALID_HEADER_FIELD_BODY	= -15;
		public const int EMAIL_ERR_INVALID_HEADER_FIELD_NAME	= -16;
		public const int EMAIL_ERR_MUST_ENCODE_BODY				= -17;
		public const int EMAIL_ERR_INVALID_FORMAT				= -18;
		public const int EMAIL_ERR_INVALID_CHARSET				= -19;
		public const int EMAIL_ERR_ADDING_ATTACHMENT_FAILED		= -20;
		public const int EMAIL_ERR_OPERATION_CANCELLED			= -21;
		/// <summary>
		/// Kept apart from the -1 to -21 range; the names cover handle, socket initialisation,
		/// window handle and dialog creation failures.
		/// </summary>
		public const int EMAIL_ERR_INVALID_HANDLE				= -100;
		public const int EMAIL_ERR_SOCK_INIT_FAILED				= -101;
		public const int EMAIL_ERR_INVALID_WND_HANDLE			= -102;
		public const int EMAIL_ERR_CREATE_DLG_FAILED			= -103;

		/// <summary>
		/// Values for the uType argument of L_EmailAddRecipient and L_EmailAddRecipientsGroup.
		/// </summary>
		public const int RECIPIENT_TO							= 1;
		public const int RECIPIENT_CC							= 2;
		public const int RECIPIENT_BCC							= 3;

		/// <summary>
		/// Values for the uFormat arguments of the SetBody overloads and for the uPreferredFormat
		/// arguments of the body getters.
		/// </summary>
		public const int BODY_FORMAT_PLAIN						= 1;
		public const int BODY_FORMAT_HTML						= 2;
		public const int BODY_FORMAT_ENRICHED					= 3;
		public const int BODY_FORMAT_OTHER						= 4;

		/// <summary>
		/// Values for the uEncoding arguments of L_EmailSetBody, L_EmailAddAttachment and
		/// MIMEENTITY.
		/// </summary>
		public const int ENCODING_7BIT							= 1;
		public const int ENCODING_BASE64						= 2;
		public const int ENCODING_QUOTEDPRINTABLE				= 3;
		public const int ENCODING_OTHER							= 4;

		public const int MESSAGE_HEADER_ONLY					= 1;

		public const int COMPDLG_ENABLE_UPDATE					= 1;

		/// <summary>
		/// Single-bit flags that are combined with bitwise OR for uOptions, e.g. REPLY | FORWARD is
		/// 1 | 4 = 5.
		/// </summary>
		public const int VIEWDLG_ENABLE_REPLY					= 1;
		public const int VIEWDLG_ENABLE_REPLYALL				= 2;
		public const int VIEWDLG_ENABLE_FORWARD					= 4;
		public const int VIEWDLG_ENABLE_SAVEAS					= 8;

		/// <summary>
		/// Single-bit flags for the uType argument of L_EmailClearMessageContents, combined with
		/// bitwise OR.
		/// </summary>
		public const int MESSAGE_CLEAR_AUTHORS					= 1;
		public const int MESSAGE_CLEAR_REPLYTO					= 2;
		public const int MESSAGE_CLEAR_RECIPIENTS				= 4;
		public const int MESSAGE_CLEAR_HEADERS					= 8;
		public const int MESSAGE_CLEAR_ATTACHMENTS				= 16;
		public const int MESSAGE_CLEAR_MESSAGES					= 32;
		public const int MESSAGE_CLEAR_ENTITIES					= 64;
		/// <summary>
		/// Equals the OR of all seven flags above: 1+2+4+8+16+32+64 = 127. Adding another flag
		/// means updating this value to match.
		/// </summary>
		public const int MESSAGE_CLEAR_ALL						= 127;

		/// <summary>
		/// Sequential values, not bit flags, for the uType argument of the mailbox count and lookup
		/// functions, so only one category is passed per call.
		/// </summary>
		public const int MAILBOX_AUTHORS						= 1;
		public const int MAILBOX_SENDER							= 2;
		public const int MAILBOX_REPLYTOS						= 3;
		public const int MAILBOX_RECIPIENTS_TO					= 4;
		public const int MAILBOX_RECIPIENTS_CC					= 5;
		public const int MAILBOX_RECIPIENTS_BCC					= 6;

		/// <summary>
		/// Bit flags for the uOptions argument of L_EmailGetDate, e.g. DATE_SECONDS | DATE_TIMEZONE
		/// is 8 | 16 = 24.
		/// </summary>
		public const int DATE_NOTIME							= 1;
		public const int DATE_LONGDAYNAME						= 2;
		public const int DATE_LONGMONTHNAME						= 4;
		public const int DATE_SECONDS							= 8;
		public const int DATE_TIMEZONE							= 16;

		/// <summary>
		/// Option flag for the uOptions argument of the save functions below.
		/// </summary>
		public const int SAVE_OVERWRITE_FILE					= 1;
		#endregion
		#region Function Declaration
		// Email SMTP 
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailCreateSmtpSession(ref IntPtr phSmtpSession,String pszSmtpServerAddress,short uPort);
		/// <summary>
		/// Takes the handle by ref, so the native side can update the caller's variable. The port
		/// is a signed 16-bit short: 25 or 587 fit, but a port above 32767 such as 50000 needs
		/// unchecked((short)50000).
		/// </summary>
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailDestroySmtpSession(ref IntPtr phSmtpSession);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailSmtpSetTimeout(IntPtr hSmtpSession,int uTimeout);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailSmtpConnect(IntPtr hSmtpSession);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailSmtpDisconnect(IntPtr hSmtpSession);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailSmtpSetAuthInfo(IntPtr hSmtpSession,String pszUserName,String pszPassword);
		/// <summary>
		/// Only an int option is passed here; the credentials themselves come from
		/// L_EmailSmtpSetAuthInfo, so that call comes first on the same session handle.
		/// </summary>
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailSmtpLogin(IntPtr hSmtpSession,int uOptions);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailSmtpSendCommand(IntPtr hSmtpSession,String pszCommand);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailSmtpGetLastServerResponse(IntPtr hSmtpSession,IntPtr pszBuffer, ref int puBufferSize);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailSmtpGetLastServerResponse(IntPtr hSmtpSession,StringBuilder pszBuffer, ref int puBufferSize);
		/// <summary>
		/// The callback may be null. Any delegate passed here must stay referenced until the call
		/// returns.
		/// </summary>
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailSmtpSendMessage(IntPtr hSmtpSession,IntPtr hMsg,int uOptions,SMTPSTATUSCALLBACK pfnStatusCallback,IntPtr pUserData);
		/// <summary>
		/// Same as L_EmailSmtpSendMessage plus a parent window handle and caption for a native
		/// dialog, so it must be called where a window handle is available.
		/// </summary>
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailSmtpShowSendDialog(IntPtr hSmtpSession,IntPtr hMsg,IntPtr hWndParent,string pszCaption,int uOptions,SMTPSTATUSCALLBACK pfnStatusCallback,IntPtr pUserData);

		// Email Message Object
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailAllocateMessage(ref IntPtr phMessage);
		/// <summary>
		/// Takes the message handle by ref, matching the create/destroy pattern used for sessions.
		/// </summary>
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailFreeMessage(ref IntPtr phMessage);
		/// <summary>
		/// uType accepts an OR of the MESSAGE_CLEAR_* flags, e.g. MESSAGE_CLEAR_RECIPIENTS |
		/// MESSAGE_CLEAR_ATTACHMENTS = 20.
		/// </summary>
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailClearMessageContents(IntPtr hMsg,int uType);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailAddAuthor(IntPtr hMsg,ref MAILBOX pAuthorMailbox);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailSetSender(IntPtr hMsg,ref MAILBOX pSenderMailbox);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailAddReplyTo(IntPtr hMsg,ref MAILBOX pReplyToMailbox);
		/// <summary>
		/// pMailboxes is a single ref MAILBOX, and uMailboxesCount is passed separately. bDisclose
		/// is a plain int, so it is passed unchanged with no bool marshaling.
		/// </summary>
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailAddReplyToGroup(IntPtr hMsg,string pszGroupName,ref MAILBOX pMailboxes,int uMailboxesCount, int bDisclose);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailAddRecipient(IntPtr hMsg,ref MAILBOX pRecipientMailbox,int uType);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailAddRecipientsGroup(IntPtr hMsg,string pszGroupName,ref MAILBOX pMailboxes,int uMailboxesCount,int uType,int bDisclose);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailSetSubject(IntPtr hMsg,String pszSubject);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailAddHeader(IntPtr hMsg,String pszFieldName,String pszFieldBody);
		/// <summary>
		/// The string overload marshals managed strings as ANSI. The IntPtr overload below takes
		/// pre-allocated unmanaged strings or IntPtr.Zero for arguments the caller leaves out.
		/// </summary>
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailSetBody(IntPtr hMsg,String pszBody,int uFormat,String pszFormat,String pszCharSet,int uEncoding);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailSetBody(IntPtr hMsg,IntPtr pszBody,int uFormat,IntPtr pszFormat,IntPtr pszCharSet,int uEncoding);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailAddAttachment(IntPtr hMsg,String pszPath,int uEncoding,String pszDisplayName,String pszDescription);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailAddEncapsulatedMessage(IntPtr hMsg,IntPtr hEncapsulatedMsg,int uOptions);
		/// <summary>
		/// bAlternative is an int flag passed unchanged. The MIMEENTITY fields are pointers, so the
		/// strings they reference must stay allocated for the duration of the call.
		/// </summary>
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailAddMimeEntity(IntPtr hMsg,ref MIMEENTITY pEntity,int bAlternative);
		/// <summary>
		/// Addresses an existing entity by index; L_EmailGetMimeEntitiesCount reports how many
		/// entities exist, which bounds the valid indexes.
		/// </summary>
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailAddMimeEntityHeader(IntPtr hMsg,int uEntityIndex,String pszFieldName,String pszFieldBody);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetMimeEntitiesCount(IntPtr hMsg,ref int puCount);


		// Email POP3
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailCreatePop3Session(ref IntPtr phPop3Session,String pszPop3ServerAddress,short uPort);
		/// <summary>
		/// Mirrors the SMTP session lifecycle: a POP3 handle is created with a ref IntPtr and
		/// released through this ref call.
		/// </summary>
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailDestroyPop3Session(ref IntPtr phPop3Session);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailPop3SetTimeout(IntPtr hPop3Session,int uTimeout);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailPop3Connect(IntPtr hPop3Session);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailPop3Disconnect(IntPtr hPop3Session);
		/// <summary>
		/// Unlike SMTP, POP3 takes the user name and password directly in the login call.
		/// </summary>
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailPop3Login(IntPtr hPop3Session,String pszUserName,String pszPassword,int uOptions);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailPop3SendNoop(IntPtr hPop3Session);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailPop3GetDropListing(IntPtr hPop3Session,ref int puCount,ref int puSize);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailPop3GetMessageSize(IntPtr hPop3Session,int uMsgNumber,ref int puSize);
		/// <summary>
		/// puCount is returned by ref alongside the list, and the list is released with
		/// L_EmailPop3FreeMessageSizeList.
		/// </summary>
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailPop3GetMessageSizeList(IntPtr hPop3Session, ref MESSAGESIZE ppMsgSizeList, ref int puCount);

		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailPop3FreeMessageSizeList(ref MESSAGESIZE ppMsgSizeList);

		/// <summary>
		/// Passes a MESSAGEID by ref; initialise it with new MESSAGEID(0) so the inline 71-byte
		/// array exists before marshaling.
		/// </summary>
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailPop3GetMessageID(IntPtr hPop3Session,ref MESSAGEID pMsgID);

		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailPop3GetMessageIDList(IntPtr hPop3Session,ref MESSAGEID ppMsgIDList,ref int puCount);

		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailPop3FreeMessageIDList(ref MESSAGEID ppMsgIDList);

		/// <summary>
		/// Fills phMessage with a new message handle and reports progress through the optional
		/// callback; the result is an ordinary message handle usable with the getters below.
		/// </summary>
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailPop3GetMessage(IntPtr hPop3Session,ref IntPtr phMessage,int uMsgNumber,int uOptions,POP3STATUSCALLBACK pfnStatusCallback,IntPtr pUserData);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailPop3MarkForDelete(IntPtr hPop3Session,int uMsgNumber);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailPop3UnMarkAll(IntPtr hPop3Session);
		/// <summary>
		/// uType takes a MAILBOX_* value and bIncludeGroups is an int flag; the count returned
		/// bounds uIndex in L_EmailGetMailbox.
		/// </summary>
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetMailboxesCount(IntPtr hMsg,int uType,int bIncludeGroups,ref int puCount);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetMailbox(IntPtr hMsg,int uType,int bIncludeGroups,int uIndex,ref MAILBOX ppMailbox);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetMailboxesGroupsCount(IntPtr hMsg,int uType,ref int puCount);
		/// <summary>
		/// Only an IntPtr buffer overload exists here, so the caller supplies and later reads
		/// unmanaged memory sized through puBufferSize.
		/// </summary>
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetMailboxesGroupName(IntPtr hMsg,int uType,int uIndex,IntPtr pszBuffer,ref int puBufferSize);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetMailboxesGroup(IntPtr hMsg,int uType,int uIndex,ref MAILBOX ppMailboxes,ref int puCount);
		/// <summary>
		/// Paired with L_EmailGetMailboxesGroup, which returns puCount; the same count is passed
		/// back here.
		/// </summary>
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailFreeMailboxes(ref MAILBOX ppMailboxes,int uCount);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetDate(IntPtr hMsg,IntPtr pszBuffer,ref int puBufferSize,int uOptions);
		/// <summary>
		/// uOptions accepts an OR of the DATE_* flags.
		/// </summary>
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetDate(IntPtr hMsg,StringBuilder pszBuffer,ref int puBufferSize,int uOptions);

		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetSubject(IntPtr hMsg,IntPtr pszBuffer,ref int puBufferSize);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetSubject(IntPtr hMsg,StringBuilder pszBuffer,ref int puBufferSize);
		/// <summary>
		/// Four overloads cover each pairing of buffer type (IntPtr or StringBuilder) with
		/// preferred-format type (string or IntPtr). The IntPtr forms allow IntPtr.Zero, and the
		/// same scheme repeats for the body format and charset getters.
		/// </summary>
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetBody(IntPtr hMsg,IntPtr pszBuffer,ref int puBufferSize,int uPreferredFormat,String pszPreferredFormat);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetBody(IntPtr hMsg,StringBuilder pszBuffer,ref int puBufferSize,int uPreferredFormat,String pszPreferredFormat);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetBody(IntPtr hMsg,IntPtr pszBuffer,ref int puBufferSize,int uPreferredFormat,IntPtr pszPreferredFormat);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetBody(IntPtr hMsg,StringBuilder pszBuffer,ref int puBufferSize,int uPreferredFormat,IntPtr pszPreferredFormat);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetBodyFormat(IntPtr hMsg,IntPtr pszBuffer,ref int puBufferSize,int uPreferredFormat,String pszPreferredFormat);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetBodyFormat(IntPtr hMsg,StringBuilder pszBuffer,ref int puBufferSize,int uPreferredFormat,String pszPreferredFormat);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetBodyFormat(IntPtr hMsg,IntPtr pszBuffer,ref int puBufferSize,int uPreferredFormat,IntPtr pszPreferredFormat);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetBodyFormat(IntPtr hMsg,StringBuilder pszBuffer,ref int puBufferSize,int uPreferredFormat,IntPtr pszPreferredFormat);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetBodyCharSet(IntPtr hMsg,IntPtr pszBuffer,ref int puBufferSize,int uPreferredFormat,String pszPreferredFormat);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetBodyCharSet(IntPtr hMsg,StringBuilder pszBuffer,ref int puBufferSize,int uPreferredFormat,String pszPreferredFormat);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetBodyCharSet(IntPtr hMsg,IntPtr pszBuffer,ref int puBufferSize,int uPreferredFormat,IntPtr pszPreferredFormat);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetBodyCharSet(IntPtr hMsg,StringBuilder pszBuffer,ref int puBufferSize,int uPreferredFormat,IntPtr pszPreferredFormat);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetAttachmentsCount(IntPtr hMsg,ref int puCount);
		/// <summary>
		/// Returns a MIME entity handle through ref IntPtr; that handle, not the message handle, is
		/// what the filename, save and header functions take.
		/// </summary>
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetAttachment(IntPtr hMsg,ref IntPtr phMimeEntity,int uIndex);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetAttachmentFilename(IntPtr hMimeEntity,IntPtr pszBuffer,ref int puBufferSize);
		/// <summary>
		/// uOptions takes SAVE_OVERWRITE_FILE or 0.
		/// </summary>
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailSaveAttachment(IntPtr hMimeEntity,String pszFilename,int uOptions);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetEncapsulatedMessagesCount(IntPtr hMsg,ref int puCount);
		/// <summary>
		/// Returns a nested message as a handle, so it can be read with the same message functions
		/// as a top-level one.
		/// </summary>
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetEncapsulatedMessage(IntPtr hMsg,ref IntPtr phEncapsulatedMsg, int uIndex);

		/// <summary>
		/// Returns an int status; the EMAIL_VIEWDLG_* values and VIEWDLG_ENABLE_* flags above are
		/// declared alongside this dialog call.
		/// </summary>
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailShowViewDialog(IntPtr hMsg,IntPtr hWndParent,String pszCaption,int uOptions);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailSaveMessage(IntPtr hMsg,String pszFilename,int uOptions);
		/// <summary>
		/// Allocates the message handle itself through the ref parameter instead of filling one
		/// obtained from L_EmailAllocateMessage.
		/// </summary>
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailLoadMessage(ref IntPtr phMessage,String pszFilename);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetMimeEntity(IntPtr hMsg,ref IntPtr phMimeEntity,int uIndex);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetHeadersCount(IntPtr hMimeEntity,ref int puCount);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetHeaderByName(IntPtr hMimeEntity,String pszFieldName,IntPtr pszBuffer,ref int puBufferSize,int uInstance);
		/// <summary>
		/// Three overloads differ only in how the name and body buffers are passed: by ref IntPtr
		/// (native side can write a pointer back), by IntPtr value, or as StringBuilder buffers.
		/// Each size is a separate ref int.
		/// </summary>
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetHeaderByIndex(IntPtr hMimeEntity, int uIndex, ref IntPtr pszFieldName, ref int puSize1, ref IntPtr pszFieldBody, ref int puSize2, int uInstance);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetHeaderByIndex(IntPtr hMimeEntity, int uIndex, IntPtr pszFieldName, ref int puSize1, IntPtr pszFieldBody, ref int puSize2, int uInstance);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetHeaderByIndex(IntPtr hMimeEntity, int uIndex, StringBuilder pszFieldName, ref int puSize1, StringBuilder pszFieldBody, ref int puSize2, int uInstance);

		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetContentType(IntPtr hMimeEntity,IntPtr pszBuffer,ref int puBufferSize);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetContentType(IntPtr hMimeEntity,StringBuilder pszBuffer,ref int puBufferSize);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetContentSubtype(IntPtr hMimeEntity,IntPtr pszBuffer,ref int puBufferSize);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetContentSubtype(IntPtr hMimeEntity,StringBuilder pszBuffer,ref int puBufferSize);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetContentParameter(IntPtr hMimeEntity,String pszParamName,IntPtr pszBuffer,ref int puBufferSize);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetContentParameter(IntPtr hMimeEntity, String pszParamName,StringBuilder pszBuffer, ref int puBufferSize);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetDescription(IntPtr hMimeEntity,IntPtr pszBuffer,ref int puBufferSize);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetDescription(IntPtr hMimeEntity,StringBuilder pszBuffer,ref int puBufferSize);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetEncoding(IntPtr hMimeEntity,IntPtr pszBuffer,ref int puBufferSize);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetEncoding(IntPtr hMimeEntity,StringBuilder pszBuffer,ref int puBufferSize);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetDispositionType(IntPtr hMimeEntity,IntPtr pszBuffer,ref int puBufferSize);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetDispositionType(IntPtr hMimeEntity,StringBuilder pszBuffer,ref int puBufferSize);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetDispositionParameter(IntPtr hMimeEntity,String pszParamName,IntPtr pszBuffer,ref int puBufferSize);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetDispositionParameter(IntPtr hMimeEntity, String pszParamName,StringBuilder pszBuffer, ref int puBufferSize);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetContentID(IntPtr hMimeEntity,IntPtr pszBuffer, ref int puBufferSize);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetContentID(IntPtr hMimeEntity,StringBuilder pszBuffer, ref int puBufferSize);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetRawMimeEntityBody(IntPtr hMimeEntity,IntPtr pszBuffer,ref int puBufferSize);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetRawMimeEntityBody(IntPtr hMimeEntity,StringBuilder pszBuffer,ref int puBufferSize);
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetDecodedMimeEntityBody(IntPtr hMimeEntity,IntPtr pbyBuffer,ref int puBufferSize);
		/// <summary>
		/// A byte array is used because a decoded body need not be text. [In, Out] makes the bytes
		/// written by the native side appear in the managed array after the call, and puBufferSize
		/// passes its capacity in.
		/// </summary>
		[DllImport("Lteml13n.dll")]
		public static extern int L_EmailGetDecodedMimeEntityBody(IntPtr hMimeEntity,[In, Out] byte[] pbyBuffer, ref int puBufferSize);

		#endregion
	}
}
