/*
 * Walks an Outlook folder tree recursively and saves each mail item as a .msg file in a local
 * directory that mirrors the folder path, split into one subdirectory per received year. For each
 * year it meets, it sends a WebDAV PROPFIND to the matching remote folder and year path and
 * collects the returned hrefs. A message is skipped when its file name matches one of those hrefs
 * or the file already exists locally. The listing (nl), the flag that says whether the listing is
 * usable (modifiedCheck) and the current year are shared across the messages of one folder.
 * Failures are appended to MailBackupLog.txt under filepath, and errors outside the inner handlers
 * also remove MailBackup.act and raise an error balloon on the tray icon.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Xml;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using System.Web;

namespace PrileLin
{
    public partial class Form1 : DevExpress.XtraEditors.XtraForm
    {
        //Funkcija koja se rekurzivno poziva da bi uzela sve emailove iz 
        //svih subfoldera
        private void recursiveMail(Folders folders, 
                                  string uploadPath,
                                  string szUsername,
                                  string szPassword)
        {
            // Catches anything the inner handlers do not, such as failures while enumerating
            // folders or items or creating directories, and this ends the rest of this folder
            // level. Each recursive call has its own try, so a failure deeper in the tree does not
            // stop the parent's loop.
            try
            {
                // Declared once and reused for every folder and message at this level, so nl and
                // modifiedCheck carry over from one message to the next until the year changes.
                Byte[] buffer = null;
                string xml = "";
                Stream responseStream = null;
                XmlNodeList nl = null;
                string subject = "";
                string sender = "";
                string path = "";
                // Holds "True" only while the last PROPFIND succeeded, and it gates any use of nl
                // further down.
                string modifiedCheck = "";
                string attachcheck = "";
                // The six-digit start value can never equal a received year, so each folder's
                // first message always triggers the year listing. A new listing is then fetched
                // only when the year differs from the previous message's.
                string mess_year = "500000";

                foreach (Microsoft.Office.Interop.Outlook.Folder sub in folders)
                {
                    // Skipping this folder also skips its whole subtree, because the recursive
                    // call sits inside this if.
                    if (sub.Name.CompareTo("All Public Folders") != 0)
                    {
                        // Resets the flag and year for each folder so that a listing fetched for a
                        // sibling folder is never matched against this folder's messages.
                        modifiedCheck = "True";
                        mess_year = "500000";
                        try
                        {
                            // Each recursion level appends one folder name, so the remote path
                            // follows the folder names from the starting uploadPath downward.
                            string sUploadUrl = uploadPath + "/" + sub.Name;
                            // Asks only for getlastmodified; the code reads just the hrefs of the
                            // returned entries, not the property values.
                            xml =
                              "<?xml version=\"1.0\" encoding=\"utf-8\" ?> " +
                              "  <D:propfind xmlns:D='DAV:'>" +
                              "     <D:prop><D:getlastmodified/></D:prop>" +
                              "  </D:propfind> ";

                            HttpWebRequest web = 
                                (HttpWebRequest)WebRequest.Create(sUploadUrl);
                            web.Credentials = 
                                new NetworkCredential(szUsername, szPassword);
                            web.Method = "PROPFIND";
                            buffer = System.Text.Encoding.UTF8.GetBytes(xml);
                            // The length is the UTF-8 byte count of the body that is written to
                            // the request stream just after.
                            web.ContentLength = buffer.Length;
                            web.ContentType = "application/xml; charset=\"utf-8\"";
                            Stream st = web.GetRequestStream();
                            st.Write(buffer, 0, buffer.Length);
                            st.Close();
                            // GetResponse throws on error statuses such as 404, and that sends
                            // control to the catch below.
                            HttpWebResponse res = 
                                (HttpWebResponse)web.GetResponse();
                            responseStream = res.GetResponseStream();
                            XmlDocument responseXmlDoc = new XmlDocument();
                            // With no resolver set, loading the response does not fetch external
                            // DTDs or entities.
                            responseXmlDoc.XmlResolver = null;
                            responseXmlDoc.Load(responseStream);
                            // The hrefs in the DAV namespace, whatever prefix the server gives it.
                            nl = 
                                responseXmlDoc.GetElementsByTagName("href", "DAV:");
                            responseStream.Close();
                            res.Close();
                        }
                        catch (System.Exception)
                        {
                            //folder ne postoji(vrati status 404) ili odgovor nije XML
                            modifiedCheck = "False";
                            // With the flag at "False" and nl null, messages are checked only
                            // against the local file system until a later PROPFIND succeeds.
                            nl = null;
                            using (StreamWriter SW =
                                            new StreamWriter(filepath +
                                                             "\\MailBackupLog.txt",
                                                             true))
                            {
                                SW.WriteLine("Ne postoji XML sa svojstvima " +
                                             "za folder " + sub.Name +
                                             " Kreiranje foldera: " +
                                             string.Format("{0:MM/dd/yyyy H:mm:ss ff}",
                                                            DateTime.Now));
                                SW.Flush();
                                SW.Dispose();
                            }
                        }

                        // The local tree mirrors Outlook's FolderPath under rootFilePath, not the
                        // remote URL path.
                        if (!Directory.Exists(rootFilePath +
                                              "\\" + sub.FolderPath))
                        {
                            Directory.CreateDirectory(rootFilePath +
                                                        "\\" +
                                                        sub.FolderPath);
                        }
                        // Items that are not MailItem objects, such as meetings or contacts, are
                        // passed over without any logging.
                        foreach (object MItem in sub.Items)
                        {
                            if (MItem is MailItem)
                            {
                                try
                                {
                                    MailItem item = MItem as MailItem;
                                        subject = item.Subject;
                                        // For senders of type "EX" the display name is used, and
                                        // for other types the e-mail address is used.
                                        if (item.SenderEmailType == "EX")
                                        {
                                            sender = item.SenderName;
                                        }
                                        else
                                        {
                                            sender = item.SenderEmailAddress;
                                        }

                                        //brise nezeljene karaktere
                                        foreach (char chr in Path.GetInvalidFileNameChars())
                                        {
                                            // The null-conditional keeps a null subject or sender
                                            // null instead of throwing; a null sender adds nothing
                                            // to the file name later.
                                            subject = subject?.Replace(chr, '_');
                                            sender = sender?.Replace(chr, '_');
                                        }

                                        //skladisti godinu poruke
                                        int mess_new =
                                            item.ReceivedTime.Year;
                                        // A PROPFIND is issued each time the year changes between
                                        // consecutive items. For example, items received in 2021,
                                        // 2021, 2022 and 2021 lead to three requests, because 2021
                                        // is fetched again after 2022.
                                        if (mess_new.ToString().CompareTo(mess_year)
                                            != 0)
                                        {
                                            mess_year =
                                                mess_new.ToString();
                                            try
                                            {
                                                // Year subfolder on the server, such as
                                                // uploadPath/Inbox/2021.
                                                string sUploadUrl1 =
                                                    uploadPath + "/" +
                                                    sub.Name + "/" + mess_year;
                                                xml =
                                                    "<?xml version=\"1.0\" encoding=\"utf-8\" ?> " +
                                                    "  <D:propfind xmlns:D='DAV:'>" +
                                                    "     <D:prop><D:getlastmodified/></D:prop>" +
                                                    "  </D:propfind> ";

                                                HttpWebRequest web1 =
                                                    (HttpWebRequest)WebRequest.Create(sUploadUrl1);
                                                web1.Credentials =
                                                    new NetworkCredential(szUsername, szPassword);
                                                web1.Method = "PROPFIND";
                                                buffer = System.Text.Encoding.UTF8.GetBytes(xml);
                                                web1.ContentLength = buffer.Length;
                                                web1.ContentType = "application/xml; charset=\"utf-8\"";
                                                Stream st1 = web1.GetRequestStream();
                                                st1.Write(buffer, 0, buffer.Length);
                                                st1.Close();
                                                HttpWebResponse res1 =
                                                    (HttpWebResponse)web1.GetResponse();
                                                responseStream = res1.GetResponseStream();
                                                XmlDocument responseXmlDoc1 = new XmlDocument();
                                                responseXmlDoc1.XmlResolver = null;
                                                responseXmlDoc1.Load(responseStream);
                                                nl =
                                                    responseXmlDoc1.GetElementsByTagName("href", "DAV:");
                                                responseStream.Close();
                                                res1.Close();
                                                // The flag is set only after the response has been
                                                // parsed, so a failure anywhere above leaves it at
                                                // "False".
                                                modifiedCheck = "True";
                                            }
                                            catch (System.Exception)
                                            {
                                                //folder ne postoji(vrati status 404) ili odgovor nije XML
                                                modifiedCheck = "False";
                                                nl = null;
                                                using (StreamWriter SW =
                                                                new StreamWriter(filepath +
                                                                                 "\\MailBackupLog.txt",
                                                                                 true))
                                                {
                                                    SW.WriteLine("Ne postoji XML sa svojstvima " +
                                                                 "za folder " + sub.Name +
                                                                 " Kreiranje foldera: " +
                                                                 string.Format("{0:MM/dd/yyyy H:mm:ss ff}",
                                                                                DateTime.Now));
                                                    SW.Flush();
                                                    SW.Dispose();
                                                }
                                            }
                                        }

                                        // The year directory is checked for every message but is
                                        // created only once per folder and year.
                                        if (!Directory.Exists(rootFilePath +
                                                                "\\" +
                                                                sub.FolderPath + "\\" +
                                                                mess_year))
                                    {
                                            Directory.CreateDirectory(rootFilePath +
                                                                        "\\" +
                                                                        sub.FolderPath + "\\" +
                                                                        mess_year);
                                        }

                                        path = rootFilePath + "\\" +
                                               sub.FolderPath + "\\" +
                                               mess_year + "\\" +
                                               item.ReceivedTime.ToString()
                                                    .Replace(" ", "_")
                                                    .Replace(".", "_")
                                                    .Replace(":", "_")
                                                    .Replace("/", "_") 
                                                    + "_" + sender;

                                        // The path is cut to 249 characters before the 4-character
                                        // extension is added. A 300-character path therefore ends
                                        // as 253 characters including ".msg".
                                        if (path.Length > 250)
                                        {
                                            path = path.Substring(0, 249);
                                        }
                                        path = path + ".msg";
                                    // Reset for each message; "True" means the file name was found
                                    // in the server listing.
                                    attachcheck = "False";
                                    // nl is read only when the last request succeeded, which is
                                    // when it was assigned a node list.
                                    if (modifiedCheck.CompareTo("True") == 0)
                                    {
                                        //pretrazuje xml i poredi da li postoji email sa istim imenom
                                        //file
                                        for (int i = 0; i < nl.Count; i++)
                                        {
                                            string href = nl[i].InnerText;
                                            href = HttpUtility.UrlDecode(href);
                                            href = href.Substring(href.LastIndexOf("/") + 1,
                                                                  href.Length - href.LastIndexOf("/") - 1);
                                            // The match is made against the file name with its
                                            // .msg extension, because that is the form the server
                                            // listing carries.
                                            if (href.CompareTo(Path.GetFileName(path)) == 0)
                                            {
                                                attachcheck = "True";
                                                break;
                                            }
                                        }
                                    }
                                    // A message is written only when it is absent from both the
                                    // server listing and the local disk, so a rerun saves only new
                                    // messages.
                                    if (attachcheck.CompareTo("False") == 0 && !File.Exists(path))
                                    {
                                        // Writes the item in Outlook's .msg format to the computed
                                        // path.
                                        item.SaveAs(path,
                                                    OlSaveAsType.olMSG);
                                        using (StreamWriter SW =
                                                        new StreamWriter(filepath +
                                                                         "\\MailBackupLog.txt",
                                                                         true))
                                        {
                                            SW.WriteLine("Snimanje fajla: " + path +
                                                         " Vreme: " + DateTime.Now);
                                            SW.Flush();
                                            SW.Dispose();
                                        }
                                    }
                                }
                                catch (System.Exception e5)
                                {
                                    using (StreamWriter SW =
                                                new StreamWriter(filepath +
                                                                 "\\MailBackupLog.txt",
                                                                 true))
                                    {
                                        SW.WriteLine("Greška: " + e5.Message +
                                                     " Vreme: " + DateTime.Now);
                                        SW.Flush();
                                        SW.Dispose();
                                    }
                                }


                            }
                        
                        }
                        // Recursion happens after all items of this folder are processed, and it
                        // passes the extended remote path. The local path needs no parameter
                        // because it comes from each subfolder's own FolderPath.
                        recursiveMail(sub.Folders,
                                        uploadPath + "/" + 
                                        sub.Name,
                                        szUsername,
                                        szPassword);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Removes the MailBackup.act file from filepath before logging and notifying.
                System.IO.File.Delete(filepath + "\\MailBackup.act");
                using (StreamWriter SW =
                       new StreamWriter(filepath +
                                        "\\MailBackupLog.txt",
                                        true))
                {
                    SW.WriteLine("Greška: " + ex.Message + 
                                 " Vreme: " + DateTime.Now);
                    SW.Flush();
                    SW.Dispose();
                }
                // Switches the tray icon to the error resource, requested at 40 by 40, and shows a
                // balloon with the error time.
                trayIcon.Icon = new Icon(PrileLin.Properties.Resources.Backup___Error,
                                                40, 40);
                trayIcon.BalloonTipTitle = "Prilelin";
                trayIcon.BalloonTipText = "Greška prilikom mail backupa." + Environment.NewLine + DateTime.Now;
                trayIcon.BalloonTipIcon = ToolTipIcon.Info;
                trayIcon.ShowBalloonTip(1000);
            }
        }


        /// <summary>
        /// Disposes the designer components container only on an explicit dispose, then hands off
        /// to the base form's Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
