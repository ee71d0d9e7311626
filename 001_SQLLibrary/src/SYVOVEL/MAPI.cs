/*
 * Collects recipients and attachment paths, then hands them to Simple MAPI as one message.
 * Recipients are stored as ready structs, while attachments are kept as paths and turned into file
 * descriptors at send time. SendMailPopup copies both lists into unmanaged arrays, calls
 * MAPISendMail and frees the arrays in a finally block. The lists are never cleared, so a second
 * SendMailPopup sends the same recipients and attachments again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace SYVOVEL
{
    /// <summary>
    /// Übergibt eine Mail mit Empfängern und Anhängen über Simple MAPI (MAPISendMail) an den Mail-Client,
    /// der sie dem Benutzer im eigenen Fenster zum Senden anzeigt.
    /// </summary>
    public class MAPI
    {
        /// <summary>
        /// Simple MAPI recipient class for a primary (To) recipient.
        /// </summary>
        private const uint MAPI_TO = 1;
        /// <summary>
        /// MAPI_LOGON_UI lets MAPI show a logon dialog if needed, and MAPI_DIALOG shows the message
        /// to the user before it is sent.
        /// </summary>
        private const uint MAPI_LOGON_UI = 0x00000001;
        private const uint MAPI_DIALOG = 0x00000008;

        /// <summary>
        /// Sequential ANSI layout matching the native structs; field order must not change, because
        /// the native side reads them by offset.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct MapiMessage
        {
            public uint ulReserved;
            public string lpszSubject;
            public string lpszNoteText;
            public string lpszMessageType;
            public string lpszDateReceived;
            public string lpszConversationID;
            public uint flFlags;
            public IntPtr lpOriginator;
            public uint nRecipCount;
            public IntPtr lpRecips;
            public uint nFileCount;
            public IntPtr lpFiles;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct MapiRecipDesc
        {
            public uint ulReserved;
            public uint ulRecipClass;
            public string lpszName;
            public string lpszAddress;
            public uint ulEIDSize;
            public IntPtr lpEntryID;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct MapiFileDesc
        {
            public uint ulReserved;
            public uint flFlags;
            public uint nPosition;
            public string lpszPathName;
            public string lpszFileName;
            public IntPtr lpFileType;
        }

        [DllImport("MAPI32.DLL", CharSet = CharSet.Ansi)]
        private static extern uint MAPISendMail(IntPtr lhSession, IntPtr ulUIParam, ref MapiMessage lpMessage, uint flFlags, uint ulReserved);

        private readonly List<MapiRecipDesc> m_recipients = new List<MapiRecipDesc>();
        private readonly List<string> m_attachments = new List<string>();

        public void AddAttachment(string strAttachmentFileName)
        {
            m_attachments.Add(strAttachmentFileName);
        }

        public void AddRecipientTo(string email)
        {
            MapiRecipDesc recipient = new MapiRecipDesc();
            recipient.ulRecipClass = MAPI_TO;
            recipient.lpszName = email;
            // The display name is the bare text, while the address gets the "SMTP:" prefix that
            // marks it as an SMTP address for MAPI.
            recipient.lpszAddress = "SMTP:" + email;
            m_recipients.Add(recipient);
        }

        /// <summary>
        /// Zeigt die Mail im Fenster des Mail-Clients; liefert den MAPI-Rückgabewert (0 = gesendet, 1 = vom Benutzer abgebrochen).
        /// </summary>
        public int SendMailPopup(string strSubject, string strBody)
        {
            MapiMessage msg = new MapiMessage();
            msg.lpszSubject = strSubject;
            msg.lpszNoteText = strBody;
            msg.nRecipCount = (uint)m_recipients.Count;
            msg.lpRecips = ToArray(m_recipients);
            List<MapiFileDesc> files = new List<MapiFileDesc>();
            foreach (string pfad in m_attachments)
            {
                MapiFileDesc file = new MapiFileDesc();
                // 0xFFFFFFFF (-1) tells MAPI not to place the attachment at a position in the body
                // text.
                file.nPosition = 0xFFFFFFFF;
                file.lpszPathName = pfad;
                file.lpszFileName = Path.GetFileName(pfad);
                files.Add(file);
            }
            msg.nFileCount = (uint)files.Count;
            msg.lpFiles = ToArray(files);
            try
            {
                // Both handles are zero: there is no existing session and no parent window. The
                // unsigned MAPI result is cast to int.
                return (int)MAPISendMail(IntPtr.Zero, IntPtr.Zero, ref msg, MAPI_LOGON_UI | MAPI_DIALOG, 0);
            }
            finally
            {
                // The counts match those used in ToArray, and the finally block frees the memory
                // even if the call throws.
                FreeArray<MapiRecipDesc>(msg.lpRecips, m_recipients.Count);
                FreeArray<MapiFileDesc>(msg.lpFiles, files.Count);
            }
        }

        /// <summary>
        /// An empty list returns IntPtr.Zero, which together with a count of 0 means no array.
        /// </summary>
        private static IntPtr ToArray<T>(List<T> items)
        {
            if (items.Count == 0)
                return IntPtr.Zero;
            // On 64-bit, MapiRecipDesc is 40 bytes (two uints, two pointers, a uint plus 4 bytes
            // of padding, and a pointer). Three recipients therefore take 120 bytes, with element
            // i at ptr + i*40.
            int size = Marshal.SizeOf(typeof(T));
            IntPtr ptr = Marshal.AllocHGlobal(size * items.Count);
            for (int i = 0; i < items.Count; i++)
                Marshal.StructureToPtr(items[i], new IntPtr(ptr.ToInt64() + i * size), false);
            return ptr;
        }

        /// <summary>
        /// DestroyStructure frees each element's string copies before FreeHGlobal releases the
        /// block itself.
        /// </summary>
        private static void FreeArray<T>(IntPtr ptr, int count)
        {
            if (ptr == IntPtr.Zero)
                return;
            int size = Marshal.SizeOf(typeof(T));
            for (int i = 0; i < count; i++)
                Marshal.DestroyStructure(new IntPtr(ptr.ToInt64() + i * size), typeof(T));
            Marshal.FreeHGlobal(ptr);
        }
    }
}
