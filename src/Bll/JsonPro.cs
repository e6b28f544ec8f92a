using System.Text;

namespace LuckyDraw.Bll
{
    public static class JsonPro
    {
        /// <summary>
        /// The text escaped for a JSON string literal.
        /// </summary>
        public static string FilterString(string text)
        {
            StringBuilder sb = new StringBuilder();
            // A null text is read as empty, so the result is "" and not an exception.
            foreach (char c in text ?? string.Empty)
            {
                switch (c)
                {
                    case '"': sb.Append("\\\""); break;
                    case '\\': sb.Append("\\\\"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\t': sb.Append("\\t"); break;
                    default:
                        if (c < ' ')
                        {
                            sb.AppendFormat("\\u{0:x4}", (int)c);
                        }
                        else
                        {
                            sb.Append(c);
                        }
                        break;
                }
            }
            return sb.ToString();
        }
    }
}
