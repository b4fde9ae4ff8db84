/*
 * Checks SendMail, which mails one HTML promotion to four addresses and replies with a summary of
 * sent and failed counts. The hosted service leaves each message as a numbered file in Folder, so
 * the first test reads only the files added during its own call. The second test builds
 * GetFirstMenu inside the test process, so the configuration of that process applies.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;
using static WelmeTra.Tests.Service;

namespace WelmeTra.Tests
{
    public class MailTests
    {
        const string Folder = "/tmp/welmetra-mail";

        /// <summary>
        /// Decodes a UTF-8 Q-encoded header word: each =XX becomes that byte, and any other
        /// character becomes its own byte.
        /// </summary>
        static string Decoded(string encodedWord)
        {
            var q = Regex.Match(encodedWord, @"=\?utf-8\?Q\?(.*)\?=", RegexOptions.IgnoreCase).Groups[1].Value;
            var bytes = Regex.Matches(q, "=([0-9A-F]{2})|(.)").Cast<Match>()
                .Select(m => m.Groups[1].Success ? Convert.ToByte(m.Groups[1].Value, 16) : (byte)m.Groups[2].Value[0]);
            return Encoding.UTF8.GetString(bytes.ToArray());
        }

        [Fact]
        public void SendMailSendsThePromotionToEachAddress()
        {
            // Files left by earlier runs are counted and skipped, and sorting by the numeric file
            // name keeps the order of sending.
            int before = Directory.Exists(Folder) ? Directory.GetFiles(Folder).Length : 0;
            Assert.StartsWith("发送成功【4】----发送失败【0】", (string)Get("SendMail"));

            var sent = Directory.GetFiles(Folder).OrderBy(f => int.Parse(Path.GetFileNameWithoutExtension(f))).Skip(before).Select(File.ReadAllText).ToList();
            Assert.Equal(new[] { "user1@mail.example", "user2@mail.example", "user3@mail.example", "user4@mail.example" },
                sent.Select(m => Regex.Match(m, @"^X-Envelope-To: (.*?)\r?$", RegexOptions.Multiline).Groups[1].Value));
            foreach (string message in sent)
            {
                Assert.Equal("加州生活你还没有它？", Decoded(Regex.Match(message, @"^Subject: (.*?)\r?$", RegexOptions.Multiline).Groups[1].Value));
                Assert.Contains("text/html", message);
                // The body starts after the first blank line and is UTF-8 text encoded as base64.
                string body = Encoding.UTF8.GetString(Convert.FromBase64String(message.Substring(message.IndexOf("\r\n\r\n") + 4).Trim()));
                Assert.Contains("中文手机搜索软件“海搜”", body);
            }
        }

        [Fact]
        public void SendMailCountsEveryFailedSend()
        {
            // In this process SmtpHost (App.config) names a host that does not exist.
            Assert.StartsWith("发送成功【0】----发送失败【4】", new GetFirstMenu().SendMail());
        }
    }
}
