/*
 * Builds an Android email-compose Intent with recipients, subject and body, and optionally files
 * attached through content URIs. Each attachment's text is written to a private file in the app's
 * internal storage, and a FileProvider URI is created for that file. If every attachment is
 * written, the intent uses ACTION_SEND_MULTIPLE and grants read access to those URIs. If any write
 * fails, it falls back to a plain ACTION_SEND and appends the error message to the body.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Support.V4.Content;
using Android.Net;
using Android.OS;
using Java.IO;
using HoursTrackerApp.GAndroid.Common;
using Uri = Android.Net.Uri;
using Stream = System.IO.Stream;
using FileNotFoundException = System.IO.FileNotFoundException;
using IOException = System.IO.IOException;
using StreamWriter = System.IO.StreamWriter;

namespace HoursTrackerApp.GAndroid
{
    public class EmailIntentFactory
    {
        public EmailIntentFactory()
        {
        }

        public Intent Create(string[] emailAddresses, string subject, string body)
        {
            // Passing an empty array leaves attached false, so the result is a plain ACTION_SEND
            // with no attachment and no error text.
            return Create(emailAddresses, subject, body, new EmailAttachment[0]);
        }

        public Intent Create(string[] emailAddresses, string subject, string body, EmailAttachment[] attachments)
        {
            bool attached = false;
            List<Uri> uriList = new List<Uri>();
            string attachmentException = null;

            if (attachments != null)
            {
                if (attachments.Any())
                {
                    try
                    {
                        foreach (EmailAttachment attachment in attachments)
                        {

                            // FileIdentifer is used here and again in GetFileStreamPath, so the
                            // file that is written is the one that gets shared.
                            Stream stream = Application.Context.OpenFileOutput(attachment.FileIdentifer, FileCreationMode.Private);

                            using (stream)
                            using (StreamWriter writer = new StreamWriter(stream))
                            {
                                writer.Write(attachment.Contents);
                                writer.Close();
                            }

                            File file = Application.Context.GetFileStreamPath(attachment.FileIdentifer);

                            // A content URI from the FileProvider authority lets the receiving app
                            // read the private file once permission is granted.
                            uriList.Add(FileProvider.GetUriForFile(Application.Context, "app.hourstracker.fileprovider", file));
                        }

                        // This is reached only if every attachment succeeds. One exception
                        // discards the whole URI list, including URIs that were already built.
                        attached = true;
                    }
                    catch (Exception ex)
                    {
                        AndroidLog.Error("Failed to attace file to email.", "Exception: {0}", ex.Message);

                        // The message is kept so it can be appended to the email body further
                        // down.
                        attachmentException = ex.Message;
                        attached = false;
                    }
                }
            }

            Intent intent = new Intent(!attached ? Intent.ActionSend : Intent.ActionSendMultiple);
            intent.SetType("message/rfc822");
            intent.PutExtra(Intent.ExtraEmail, emailAddresses);
            intent.PutExtra(Android.Content.Intent.ExtraSubject, subject);

            if (attached)
            {
                intent.SetType("*/*");
                intent.PutParcelableArrayListExtra(Intent.ExtraStream, uriList.ToArray());
                intent.AddFlags(ActivityFlags.GrantReadUriPermission);

                // On API level 19 (KitKat) and below, read permission is also granted directly to
                // every package whose activity can handle the intent, for each URI.
                if ((int)Build.VERSION.SdkInt <= (int)BuildVersionCodes.Kitkat)
                {
                    var resolvedIntentActivities = Application.Context.PackageManager.QueryIntentActivities(intent, Android.Content.PM.PackageInfoFlags.MatchDefaultOnly);

                    foreach (var resolvedIntentInfo in resolvedIntentActivities)
                    {
                        var packageName = resolvedIntentInfo.ActivityInfo.PackageName;

                        foreach (var uri in uriList)
                        {
                            Application.Context.GrantUriPermission(packageName, uri, ActivityFlags.GrantReadUriPermission);
                        }
                    }
                }
            }
            else if (attachmentException != null)
            {
                // For example, a body "Hi" and an error "Disk full" become "Hi", two newlines,
                // then "Disk full".
                body += string.Format("{0}{0}{1}", System.Environment.NewLine, attachmentException);
            }

            // The body is set last so that any appended error text is included.
            intent.PutExtra(Intent.ExtraText, body);
            
            return intent;
        }
    }
}
