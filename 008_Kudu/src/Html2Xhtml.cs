/*
 * Converts an HTML string into tidied markup text. HtmlAgilityPack parses the stored HTML with
 * tag-repairing options, then the document is saved to an in-memory stream and read back as a
 * string. Each Convert call parses the HTML again.
 */
using System;
using System.IO;
using HtmlAgilityPack;

namespace Kudu
{
    public class Html2Xhtml
    {
        private string _html = string.Empty;

        public Html2Xhtml(string html)
        {
            _html = html;
        }

        public string Convert()
        {
            return ReadToEnd(ParseHtml());
        }

        private HtmlDocument ParseHtml()
        {
            HtmlDocument doc = new HtmlDocument();

            // Empty elements are written in self-closed form, and unclosed or misnested tags get
            // closed while parsing.
            doc.OptionWriteEmptyNodes = true;
            doc.OptionAutoCloseOnEnd = true;
            doc.OptionFixNestedTags = true;
            doc.LoadHtml(_html);
            return doc;
        }

        private string ReadToEnd(HtmlDocument doc)
        {
            string xhtml = string.Empty;

            using (MemoryStream strm = new MemoryStream())
            {
                StreamWriter sw = new StreamWriter(strm);
                doc.Save(sw);
                sw.Flush();
                // Rewind after flushing, or the reader would start at the end and return nothing.
                strm.Position = 0;
                using (StreamReader sr = new StreamReader(strm))
                {
                    xhtml = sr.ReadToEnd();
                }
            }

            return xhtml;
        }
    }
}
