/*
 * Checks library parts one at a time: how HSMessageStruct splits its pipe-separated Sign into id,
 * type and quantity, how HSXmlCrypto reads XML files and rewrites them gzip-compressed, how HSLog
 * puts entries into a dated file some time after Write returns, and what the MD5 and AES helpers
 * produce.
 */
using System;
using System.IO;
using GarriRel.library;
using GarriRel.message;
using Xunit;

namespace GarriRel.Tests
{
    public class HSMessageStructTests
    {
        [Fact]
        public void SignGivesIdTypeAndQuantity()
        {
            // The fields map in order: 11040 is the id, 2 gives enHSMessageType.Response and 7 is
            // the quantity.
            var msg = new HSMessageStruct { Sign = "11040|2|7" };
            Assert.Equal(11040, msg.MsgId);
            Assert.Equal(enHSMessageType.Response, msg.MsgType);
            Assert.Equal(7, msg.MsgQuantity);
            Assert.Equal("11040|2|7", msg.oMessageDocument.Sign);
            // The document carries the struct itself as Annex, which is how a receiver gets the
            // whole struct back from a document.
            Assert.Same(msg, msg.oMessageDocument.Annex);
        }

        [Fact]
        public void ShortOrBadSignFallsBack()
        {
            // With only one field, the id still parses while type and quantity fall back to
            // Unknown and -1.
            var shortSign = new HSMessageStruct { Sign = "11040" };
            Assert.Equal(11040, shortSign.MsgId);
            Assert.Equal(enHSMessageType.Unknown, shortSign.MsgType);
            Assert.Equal(-1, shortSign.MsgQuantity);

            // Each field falls back on its own: "x" and "y" give -1, and 99 gives Unknown.
            var bad = new HSMessageStruct { Sign = "x|99|y" };
            Assert.Equal(-1, bad.MsgId);
            Assert.Equal(enHSMessageType.Unknown, bad.MsgType);
            Assert.Equal(-1, bad.MsgQuantity);
        }
    }

    public class HSXmlCryptoTests
    {
        [Fact]
        public void PlainFileIsReadAndRewrittenAsGzip()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "<holysky><system><customname>风控</customname></system></holysky>");

            // The first load reads plain text. The bytes read between the loads begin with the
            // gzip header 1f 8b, so the file has been rewritten, and the second load still yields
            // the same text.
            string first = HSXmlCrypto.Instance().LoadXmlFile(path);
            byte[] bytes = File.ReadAllBytes(path);
            string second = HSXmlCrypto.Instance().LoadXmlFile(path);

            Assert.Contains("<customname>风控</customname>", first);
            Assert.Equal(new byte[] { 0x1f, 0x8b }, new[] { bytes[0], bytes[1] });
            Assert.Equal(first, second);

            // Text that is not XML is refused before the file is touched.
            Assert.ThrowsAny<System.Xml.XmlException>(() => HSXmlCrypto.Instance().SaveXmlFile(path, "<holysky><system>"));
            Assert.Equal(first, HSXmlCrypto.Instance().LoadXmlFile(path));
            File.Delete(path);
        }

        [Fact]
        public void MissingFileGivesEmpty()
        {
            // A file named after a new Guid does not exist, and loading it returns an empty string
            // rather than throwing.
            Assert.Equal("", HSXmlCrypto.Instance().LoadXmlFile(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml")));
        }
    }

    public class HSLogTests
    {
        [Fact]
        public void WrittenExceptionLandsInTodaysFile()
        {
            // The log is expected at log/yyyy/MM/dd.txt under the base directory.
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log",
                DateTime.Now.ToString("yyyy"), DateTime.Now.ToString("MM"), DateTime.Now.ToString("dd") + ".txt");
            string text = "log test " + Guid.NewGuid();
            using (var log = new HSLog())
            {
                log.Write(new InvalidOperationException(text));
                // The entry is not written at once, so the test polls for up to 5 seconds; the
                // exception's line is asserted only after the log is disposed.
                Ui.WaitUntil(() => File.Exists(file) && Read(file).Contains(text), 5000);

                // A burst of messages is written within a pass or two, not one message per 200 ms.
                string[] burst = new string[20];
                for (int i = 0; i < burst.Length; i++)
                {
                    burst[i] = "[Other:][" + text + " #" + i + "]";
                    log.Write(new LogMsg { m_MessageText = text + " #" + i });
                }
                Ui.WaitUntil(() => Array.TrueForAll(burst, b => Read(file).Contains(b)), 1500);
                Assert.All(burst, b => Assert.Contains(b, Read(file)));
            }
            Assert.Contains("[Err:][" + text + "]", Read(file));
        }

        private static string Read(string file)
        {
            // FileShare.ReadWrite lets this read open the file even while the log still has it
            // open for writing.
            using (var stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }
    }

    public class CryptoTests
    {
        [Fact]
        public void Md5GivesKnownDigest()
        {
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", HSMD5.Instance().GetMD5("abc"));
            // The second argument repeats the hashing: two rounds hash the hex digest of "abc"
            // again, so the result equals GetMD5 of that digest string.
            Assert.Equal(HSMD5.Instance().GetMD5("900150983cd24fb0d6963f7d28e17f72"), HSMD5.Instance().GetMD5("abc", 2));
        }

        [Fact]
        public void AesRoundTrip()
        {
            byte[] key = HSMD5.Instance().GetBytesMD5("key");
            string secret = HSAESCrypto.Instance().EncryptAsString("强平 12211", key);
            Assert.NotEqual("强平 12211", secret);
            Assert.Equal("强平 12211", HSAESCrypto.Instance().DecryptAsString(secret, key));
        }
    }
}
