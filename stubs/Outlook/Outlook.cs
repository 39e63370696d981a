// Stand-in for Microsoft.Office.Interop.Outlook (Outlook can't be had here): the members that
// Form1.recursiveMail uses, nothing more. Nothing in the program calls recursiveMail.
using System;
using System.Collections;

namespace Microsoft.Office.Interop.Outlook
{
    public interface Folders : IEnumerable
    {
    }

    public interface Items : IEnumerable
    {
    }

    public interface Folder
    {
        string Name { get; }
        string FolderPath { get; }
        Items Items { get; }
        Folders Folders { get; }
    }

    public interface MailItem
    {
        string Subject { get; }
        string SenderEmailType { get; }
        string SenderName { get; }
        string SenderEmailAddress { get; }
        DateTime ReceivedTime { get; }
        void SaveAs(string Path, object Type);
    }

    public enum OlSaveAsType
    {
        olMSG = 3
    }
}
