// Stand-in for the Outlook interop assembly, which NuGet does not serve here: only the types and
// members that OutlookMailer calls, with no implementation. Outlook itself is not rebuilt.
namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType
    {
        olMailItem = 0
    }

    public enum OlAttachmentType
    {
        olByValue = 1
    }

    public interface Application
    {
        object CreateItem(OlItemType ItemType);
    }

    public interface Attachments
    {
        object Add(object Source, object Type, object Position, object DisplayName);
    }

    public interface MailItem
    {
        string To { get; set; }
        string Subject { get; set; }
        string Body { get; set; }
        Attachments Attachments { get; }
        void Display(object Modal);
    }
}
