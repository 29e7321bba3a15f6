/*
 * Takes four command-line arguments, creates a COM automation object from a class ID, and opens a
 * new mail item filled with recipient, subject, body and any listed attachments found on disk. The
 * item is displayed, not sent. Exit codes are -1 for too few arguments, -2 for a null instance, -3
 * for COM errors, -4 for other exceptions and 0 otherwise.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Outlook;

namespace OutlookMailer
{
    class Program
    {
        static int Main(string[] args)
        {
            // Extra arguments beyond the fourth are ignored.
            if (args.Length < 4)
            {
                Console.WriteLine("Usage: OutlookMailer.exe <mailTo> <subject> <body> <attachmentsPaths>");
                return -1;
            }

            string mailTo = args[0];
            string subject = args[1];
            string body = args[2];
            string attachmentsPaths = args[3];

            try
            {
                Application outlookApp = (Application)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("0006F03A-0000-0000-C000-000000000046")));
                if (outlookApp == null)
                {
                    Console.WriteLine("Outlook is not installed.");
                    return -2;
                }

                Console.WriteLine("Outlook detected. Composing new email...");

                // If the created item is not a MailItem, nothing is composed and the program still
                // returns 0.
                MailItem mail = outlookApp.CreateItem(OlItemType.olMailItem) as MailItem;
                if (mail != null)
                {
                    mail.To = mailTo;
                    mail.Subject = subject;
                    mail.Body = body;

                    // Перевірка чи вказано файли-вкладення
                    string[] attachments = attachmentsPaths.Split(';');
                    // Paths are separated by semicolons, so "a.txt;b.pdf" gives two entries; an
                    // empty fourth argument gives one empty entry, which fails the existence check
                    // and only logs a message.
                    foreach (var attachment in attachments)
                    {
                        if (System.IO.File.Exists(attachment))  // Додаємо перевірку файлу перед додаванням вкладення
                        {
                            mail.Attachments.Add(attachment, OlAttachmentType.olByValue, Type.Missing, Type.Missing);
                            Console.WriteLine($"Attachment added: {System.IO.Path.GetFileName(attachment)}");
                        }
                        else
                        {
                            Console.WriteLine("Attachment directory not found.");
                        }
                    }

                    // Passing false shows the window without blocking, so the program returns
                    // while the draft stays open.
                    mail.Display(false);
                    Console.WriteLine("Email composed successfully.");
                }
            }
            catch (COMException)
            {
                Console.WriteLine("Outlook is not installed or failed to initialize.");
                return -3;
            }
            catch (System.Exception ex)
            {
                Console.WriteLine($"Error: {ex.Message}");
                return -4;
            }

            return 0;
        }
    }
}
