using System.Drawing;

namespace ExchangeRiskClient
{
    /// <summary>
    /// 按名称取窗口图标(嵌入的icon\*.ico)
    /// </summary>
    public class PictureManager
    {
        /// <summary>
        /// Loads the resource "ExchangeRiskClient.icon.&lt;name&gt;.ico". An unknown name makes the
        /// stream null, and the Icon constructor throws.
        /// </summary>
        public Icon GetIcon(string name)
        {
            return new Icon(typeof(PictureManager).Assembly.GetManifestResourceStream("ExchangeRiskClient.icon." + name + ".ico"));
        }
    }
}
